// Stand-in for DevComponents DevComponents.Instrumentation.GaugeControl (UI library not served by any registry): draws each linear scale as a horizontal bar filled to its pointer; a click or drag sets a pointer that allows user change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.Instrumentation
{
    /// <summary>
    /// Splits the height evenly among LinearScales and draws one bar per band, a third of the band
    /// but at least 8 pixels tall and inset 8 pixels on each side. Each bar is filled by a
    /// pointer's value as a share of MinLimit..MaxLimit. A left press or drag turns X into a
    /// clamped share and sets every AllowUserChange pointer to the rounded value.
    /// PointerValueChanged is raised only on a change. GetPointerValue gives 0 for an unknown name.
    /// </summary>
    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public GaugeFrame Frame { get; } = new GaugeFrame();
        public List<GaugeLinearScale> LinearScales { get; } = new List<GaugeLinearScale>();
        public string LicenseKey { get; set; }

        public event EventHandler<PointerChangedEventArgs> PointerValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        private GaugePointer GetPointer(string name)
        {
            foreach (GaugeLinearScale scale in LinearScales)
                foreach (GaugePointer pointer in scale.Pointers)
                    if (pointer.Name == name)
                        return pointer;
            return null;
        }

        public double GetPointerValue(string name)
        {
            GaugePointer pointer = GetPointer(name);
            return pointer == null ? 0 : pointer.Value;
        }

        private void SetValue(GaugePointer pointer, double value)
        {
            double old = pointer.Value;
            if (old == value)
                return;
            pointer.Value = value;
            Invalidate();
            EventHandler<PointerChangedEventArgs> handler = PointerValueChanged;
            if (handler != null)
                handler(this, new PointerChangedEventArgs(pointer, old, value));
        }

        private Rectangle BarBounds(int index)
        {
            int count = Math.Max(1, LinearScales.Count);
            int height = Math.Max(8, Height / count / 3);
            int top = (Height / count) * index + (Height / count - height) / 2;
            return new Rectangle(8, top, Math.Max(1, Width - 16), height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < LinearScales.Count; i++)
            {
                GaugeLinearScale scale = LinearScales[i];
                Rectangle bar = BarBounds(i);
                foreach (GaugePointer pointer in scale.Pointers)
                {
                    Color back = pointer.ThermoBackColor.Color1.IsEmpty ? Color.DimGray : pointer.ThermoBackColor.Color1;
                    Color fill = pointer.FillColor.Color1.IsEmpty ? Color.Red : pointer.FillColor.Color1;
                    using (Brush brush = new SolidBrush(back))
                        e.Graphics.FillRectangle(brush, bar);
                    double span = scale.MaxLimit - scale.MinLimit;
                    double part = span <= 0 ? 0 : Math.Max(0, Math.Min(1, (pointer.Value - scale.MinLimit) / span));
                    using (Brush brush = new SolidBrush(fill))
                        e.Graphics.FillRectangle(brush, bar.X, bar.Y, (int)(bar.Width * part), bar.Height);
                    e.Graphics.DrawRectangle(Pens.Black, bar);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
                SetFromMouse(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetFromMouse(e.Location);
        }

        private void SetFromMouse(Point location)
        {
            for (int i = 0; i < LinearScales.Count; i++)
            {
                GaugeLinearScale scale = LinearScales[i];
                Rectangle bar = BarBounds(i);
                double part = Math.Max(0, Math.Min(1, (location.X - bar.X) / (double)bar.Width));
                foreach (GaugePointer pointer in scale.Pointers)
                    if (pointer.AllowUserChange)
                        SetValue(pointer, Math.Round(scale.MinLimit + part * (scale.MaxLimit - scale.MinLimit)));
            }
        }
    }
}
