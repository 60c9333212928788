// Stand-in for DevComponents DevComponents.Instrumentation.GaugeControl (UI library not served by any registry): draws its first linear scale as a bar; a click or drag sets the user-changeable pointer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.Instrumentation
{
    public class GaugeControl : Control, ISupportInitialize
    {
        public GaugeFrame Frame { get; } = new GaugeFrame();
        public List<GaugeLinearScale> LinearScales { get; } = new List<GaugeLinearScale>();
        public string LicenseKey { get; set; }
        public event EventHandler<PointerChangedEventArgs> PointerValueChanged;

        public GaugeControl() { DoubleBuffered = true; }

        public void BeginInit() { }
        public void EndInit() { foreach (var s in LinearScales) foreach (var p in s.Pointers) p.Scale = s; }

        private GaugePointer Find(string name)
        {
            return LinearScales.SelectMany(s => s.Pointers).FirstOrDefault(p => p.Name == name);
        }

        public double GetPointerValue(string name) { var p = Find(name); return p == null ? 0 : p.Value; }

        public void SetPointerValue(string name, double value)
        {
            var p = Find(name);
            if (p == null) return;
            double old = p.Value;
            p.Value = value;
            Invalidate();
            if (old != value && PointerValueChanged != null) PointerValueChanged(this, new PointerChangedEventArgs(p, old, value));
        }

        private RectangleF Bar
        {
            get { return new RectangleF(10, Height / 2f - 8, Math.Max(1, Width - 20), 16); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var s = LinearScales.FirstOrDefault();
            if (s == null) return;
            var bar = Bar;
            using (var b = new SolidBrush(Color.LightGray)) e.Graphics.FillRectangle(b, bar);
            e.Graphics.DrawRectangle(Pens.DimGray, bar.X, bar.Y, bar.Width, bar.Height);
            foreach (var p in s.Pointers)
            {
                float f = (float)((p.Value - s.MinValue) / (s.MaxValue - s.MinValue));
                using (var b = new SolidBrush(p.FillColor.Color1.IsEmpty ? Color.Red : p.FillColor.Color1))
                    e.Graphics.FillRectangle(b, bar.X, bar.Y, bar.Width * f, bar.Height);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Track(e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (e.Button == MouseButtons.Left) Track(e); }

        private void Track(MouseEventArgs e)
        {
            var s = LinearScales.FirstOrDefault();
            var p = s == null ? null : s.Pointers.FirstOrDefault(x => x.AllowUserChange);
            if (p == null) return;
            var bar = Bar;
            double f = Math.Max(0, Math.Min(1, (e.X - bar.X) / bar.Width));
            SetPointerValue(p.Name, Math.Round(s.MinValue + f * (s.MaxValue - s.MinValue)));
        }
    }
}
