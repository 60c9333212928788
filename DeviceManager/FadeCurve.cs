/*
 * An editable fade curve: a quadratic Bezier from the bottom-left corner to the top-right corner,
 * bent by a draggable FadeGrabHandle. Curve points are stored in control pixels with Y pointing
 * up. SetPoints fills them from a byte table, GetPoints resamples them back to bytes across the
 * width, and moving the handle rebuilds the curve and repaints it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace LorvoDex.DeviceManager
{
    public class FadeCurve : UserControl
    {
        #region MemberVars
        /// <summary>
        /// Polyline in pixel coordinates with X ascending; GetPoints and OnPaint both need it set,
        /// either by SetPoints or by OnLoad.
        /// </summary>
        PointF[] CurvePoints;
        FadeGrabHandle gh;
        #endregion
        private System.ComponentModel.IContainer components = null;

        public FadeCurve()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public byte[] GetPoints()
        {
            List<byte> result = new List<byte>();
            int pCount = 0;
            // Samples about 256 evenly spaced X positions from 0 up to Width.
            float xStep = (float)(this.Width / 256.0);
            float x = 0;
            while (x < this.Width)
            {
                // Moves to the first point whose X is at least x, or to the last point.
                while (pCount < CurvePoints.Length - 1 && CurvePoints[pCount].X < x)
                    pCount++;

                float X = CurvePoints[pCount].X;
                float Y = CurvePoints[pCount].Y;
                if (pCount > 0)
                {
                    X -= CurvePoints[pCount - 1].X;
                    Y -= CurvePoints[pCount - 1].Y;
                }
                // Interpolates linearly from that point back toward the previous one, e.g.
                // previous (10,20), current (20,40) and x=15 give xMod 0.5 and val 30.
                float xMod = X > 0 ? Math.Max(0f, Math.Min(1f, (CurvePoints[pCount].X - x) / X)) : 0f;
                float val = CurvePoints[pCount].Y - (Y * xMod);
                // Scales the height to a byte, e.g. val 124 with Height 248 gives 127.5, which the
                // cast truncates to 127.
                result.Add((byte)((val / (float)Height) * 255.0f));
                x += xStep;
            }
            return result.ToArray();
        }


        public void SetPoints(byte[] data)
        {
            List<PointF> points = new List<PointF>();
            // Spreads the data.Length samples evenly across the width; a byte of 255 maps to the
            // full Height.
            float xStep = (float)this.Width / (float)data.Length;
            for (int i = 0; i < data.Length; i++)
            {
                float x = xStep * i;
                float y = ((float)data[i] / 255.0f) * (float)Height;
                points.Add(new PointF(x,y));
            }
            CurvePoints = points.ToArray();
            this.Invalidate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            gh = new FadeGrabHandle(new Point(this.Width/2 , this.Height/2));
            // Builds the default curve only when SetPoints has not already supplied one.
            if (CurvePoints == null)
                CurvePoints = Beziercoordinates(new Point(0, 0), gh.Location, new Point(this.Width, this.Height));
            gh.LocationChanged += new EventHandler(gh_LocationChanged);
            this.Controls.Add(gh);
        }

        void gh_LocationChanged(object sender, EventArgs e)
        {
            // The handle's Location has Y pointing down, while the curve's Y points up, so Y is
            // mirrored before it becomes the Bezier control point.
            Point control = new Point(gh.Location.X, this.Height - gh.Location.Y);
            CurvePoints = Beziercoordinates(new Point(0, 0), control, new Point(this.Width, this.Height));
            this.Invalidate();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Flips Y and then shifts by the height, so a curve point at y=0 lands on the bottom
            // row and y=Height lands on the top.
            e.Graphics.ScaleTransform(1, -1);
            e.Graphics.TranslateTransform(0, -this.ClientRectangle.Height);
            e.Graphics.DrawLines(Pens.Red, CurvePoints);
        }
        private PointF[] Beziercoordinates(Point p0, Point p1, Point p2)
        {
            List<PointF> points = new List<PointF>();

            double P_x = 0.0;
            double P_y = 0.0;
            // The step of 1/256 is exact in binary, so t runs from 0 to 255/256 and gives exactly
            // 256 points; the end point p2 itself is not included.
            double t = 256;
            double step = (1 / t);
            double tStep = 0;

            while (tStep < 1)
            {
                // Quadratic Bezier formula; e.g. t=0.5 with X values 0, 190 and 381 gives 0 + 95 +
                // 95.25 = 190.25.
                P_x = (((1.0 - tStep) * (1.0 - tStep)) * p0.X) + ((2.0 * tStep) * (1.0 - tStep) * p1.X) + ((tStep * tStep) * p2.X);
                P_y = ((1.0 - tStep) * (1.0 - tStep)) * p0.Y + ((2.0 * tStep) * (1.0 - tStep) * p1.Y) + (tStep * tStep) * p2.Y;
                P_x = Math.Round(P_x, 3);
                P_y = Math.Round(P_y, 3);
                points.Add(new PointF((float)P_x, (float)P_y));
                tStep += step;
            }
            return points.ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FadeCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "FadeCurve";
            this.Size = new System.Drawing.Size(381, 248);
            this.ResumeLayout(false);
        }
    }
}
