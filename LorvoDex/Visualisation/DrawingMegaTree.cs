using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Visualisation.Properties;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// A mega tree seen from the side: strings of lights from the top centre of its box down to a
    /// circle round the base, one string per segment of its display item (16 grey strings while
    /// it has none). RotateAngle (0 to 360) turns the tree about its trunk; at 180 the first
    /// segment's string faces the viewer. Strings at the back are drawn first.
    /// </summary>
    [Serializable]
    class DrawingMegaTree : DrawingBox
    {
        private int rotateAngle = 180;

        public int RotateAngle
        {
            get { return rotateAngle; }
            set { rotateAngle = value; NeedsRepaiting = true; }
        }

        public DrawingMegaTree(int x, int y, DrawingPanel parent)
            : base(x, y, 120, 200, parent)
        {
        }

        public override DrawingObject Clone()
        {
            return new DrawingMegaTree(AbsoluteRect.X, AbsoluteRect.Y, null);
        }

        private string[] GetStrings(DrawingPanel panel)
        {
            if (string.IsNullOrEmpty(DisplayItem))
                return new string[0];
            return panel.GetSegments(DisplayItem).Split(',').Where(s => s.Length > 0).ToArray();
        }

        /// <summary>
        /// Where string i of count meets the base, and how far it lies towards the viewer (-1 at
        /// the back, 1 at the front).
        /// </summary>
        private PointF BasePoint(int i, int count, out double depth)
        {
            Rectangle r = Normalised();
            float rx = r.Width / 2f;
            float ry = r.Width / 8f;
            double a = (rotateAngle + i * 360.0 / count) * Math.PI / 180;
            depth = -Math.Cos(a);
            return new PointF((float)(r.X + rx + rx * Math.Sin(a)), (float)(r.Bottom - ry + ry * depth));
        }

        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            lock (this)
            {
                needsRepainting = false;
            }
            Rectangle r = Normalised();
            string[] strings = GetStrings(panel);
            int count = strings.Length == 0 ? 16 : strings.Length;
            PointF top = new PointF(r.X + r.Width / 2f, r.Y);

            if (DrawingPanel.playing)
                e.Graphics.FillRectangle(Brushes.Black, r);

            double depth;
            foreach (int i in Enumerable.Range(0, count).OrderBy(i => { double d; BasePoint(i, count, out d); return d; }))
            {
                PointF bottom = BasePoint(i, count, out depth);
                List<Color> colours = new List<Color>();
                if (string.IsNullOrEmpty(DisplayItem))
                    colours.Add(Color.Red);
                else if (!DrawingPanel.playing)
                    colours.Add(strings.Length == 0 ? Color.Gray : Settings.Default.DesignerLightColor);
                else
                    colours = VisualisationForm.Instance().activeShow.GetColour(DisplayItem, strings[i]);
                using (Pen pen = CreatePen(colours, 3))
                {
                    pen.DashPattern = new float[] { 1, 1 };
                    e.Graphics.DrawLine(pen, top, bottom);
                }
            }
            PaintGrabHandles(e, panel);
        }

        /// <summary>
        /// Each segment's model position is where its string meets the base; z is its depth.
        /// </summary>
        public override void InitModelPosition()
        {
            VisualisationForm vForm = VisualisationForm.Instance();
            string[] strings = string.IsNullOrEmpty(DisplayItem) ? new string[0] : vForm.activeShow.GetSegments()
                .Where(k => k.Key == DisplayItem).SelectMany(k => k.Value.Split(',')).ToArray();
            double depth;
            for (int i = 0; i < strings.Length; i++)
            {
                IModel row = vForm.activeShow.GetRow(DisplayItem, strings[i]) as IModel;
                if (row == null)
                    continue;
                PointF p = BasePoint(i, strings.Length, out depth);
                row.ModelX = (int)p.X;
                row.ModelY = (int)p.Y;
                row.ModelZ = (int)(depth * AbsoluteRect.Width / 2);
            }
        }
    }
}
