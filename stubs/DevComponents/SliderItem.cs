// Stand-in for DevComponents DevComponents.DotNetBar.SliderItem (UI library not served by any registry): a slider item of a bar; drops down a track bar.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SliderItem : BaseItem
    {
        private readonly TrackBar trackBar = new TrackBar();

        public SliderItem()
        {
            trackBar.TickStyle = TickStyle.None;
            DropDownItems.Add(new ToolStripControlHost(trackBar));
            trackBar.ValueChanged += delegate
            {
                EventHandler handler = ValueChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// These are only stored: no label is drawn, whereas DotNetBar's SliderItem can show a
        /// label beside its slider.
        /// </summary>
        public eSliderLabelPosition LabelPosition { get; set; }
        public bool LabelVisible { get; set; }
        public int LabelWidth { get; set; }

        public int Minimum
        {
            get { return trackBar.Minimum; }
            set { trackBar.Minimum = value; }
        }

        public int Maximum
        {
            get { return trackBar.Maximum; }
            set { trackBar.Maximum = value; }
        }

        public int Value
        {
            get { return trackBar.Value; }
            set { trackBar.Value = Math.Max(trackBar.Minimum, Math.Min(trackBar.Maximum, value)); }
        }
    }
}
