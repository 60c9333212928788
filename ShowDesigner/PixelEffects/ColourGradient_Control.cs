/*
 * Keeps a colour gradient effect and a panel of inputs in step. The effect constructor copies each
 * effect value into its input, clamping numbers to the input's range, while isLoading is set.
 * After that, every input change, including colour list edits, goes to Values_Changed. It calls
 * Save, which copies all inputs back onto the effect, and then raises OnValuesChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;

namespace LorvoDex.Designer.PixelEffects
{
    /// <summary>
    /// Edits the colour gradient effect. Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class ColourGradient_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Raised after each live write-back with this control as sender and null arguments; it is
        /// not raised while loading.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        /// <summary>
        /// Set only by the effect constructor; Save dereferences it, so only an instance built that
        /// way may have its inputs changed or be saved.
        /// </summary>
        private LorvoDex.Show.PixelEffects.ColourGradient effect = null;
        private System.ComponentModel.IContainer components = null;
        private ColourListControl colourListControl1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStyle;
        private System.Windows.Forms.NumericUpDown nudSpeed;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.NumericUpDown nudSplits;
        private System.Windows.Forms.NumericUpDown nudRotate;
        private System.Windows.Forms.NumericUpDown nudFillSpeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxFillRepeat;

        public ColourGradient_Control()
        {
            InitializeComponent();
        }

        public ColourGradient_Control(LorvoDex.Show.PixelEffects.ColourGradient effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            // A null colour list on the effect becomes an empty array. ToArray hands the list
            // control its own copy, so the effect's list is replaced only when Save runs.
            colourListControl1.Colours = (effect.Colours ?? new List<Color>()).ToArray();
            // DataSource must come before SelectedItem, because the item has to be in the list to
            // be selected; binding the list also moves the selection, which isLoading keeps
            // silent.
            cbStyle.DataSource = Enum.GetValues(typeof(LorvoDex.Show.PixelEffects.ColourGradient.EStyle));
            cbStyle.SelectedItem = effect.Style;
            // NumericUpDown throws when Value is outside Minimum..Maximum, so the value is clamped
            // first: a Speed of 150 gives Min(100, 150) = 100, then Max(0, 100) = 100. The next
            // Save writes 100 back to the effect.
            nudSpeed.Value = Math.Max(nudSpeed.Minimum, Math.Min(nudSpeed.Maximum, effect.Speed));
            // Size starts at 1, so an effect Size of 0 loads as 1.
            nudSize.Value = Math.Max(nudSize.Minimum, Math.Min(nudSize.Maximum, effect.Size));
            nudSplits.Value = Math.Max(nudSplits.Minimum, Math.Min(nudSplits.Maximum, effect.Splits));
            nudRotate.Value = Math.Max(nudRotate.Minimum, Math.Min(nudRotate.Maximum, effect.RotateAngle));
            nudFillSpeed.Value = Math.Max(nudFillSpeed.Minimum, Math.Min(nudFillSpeed.Maximum, effect.FillSpeed));
            cbxFillRepeat.Checked = effect.FillRepeat;
            this.isLoading = false;
        }

        public bool Save()
        {
            // Every field is written on each call, not just the one that changed, so one edit also
            // stores any values that were clamped during load.
            effect.Colours = colourListControl1.Colours.ToList();
            effect.Style = (LorvoDex.Show.PixelEffects.ColourGradient.EStyle)cbStyle.SelectedItem;
            effect.Speed = (int)nudSpeed.Value;
            effect.Size = (int)nudSize.Value;
            effect.Splits = (int)nudSplits.Value;
            effect.RotateAngle = (int)nudRotate.Value;
            effect.FillSpeed = (int)nudFillSpeed.Value;
            effect.FillRepeat = cbxFillRepeat.Checked;
            // Always reports success; the inputs' own ranges are the only validation.
            return true;
        }

        /// <summary>
        /// Shared by every input: all values go to the effect and the preview is told.
        /// </summary>
        private void Values_Changed(object sender, EventArgs e)
        {
            // Skipped while the constructor fills the inputs, so the effect never gets a mix of
            // loaded and default values.
            if (!isLoading)
            {
                Save();
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void colourListControl1_OnColoursChanged(object sender, Color[] e)
        {
            // The colour array in the event is ignored, because Save reads the colours from the
            // list control itself.
            Values_Changed(sender, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ValueChanged is wired after Minimum and Maximum are set, so raising nudSize and
        /// nudSplits from 0 to their minimum of 1 here does not reach Values_Changed while effect
        /// is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.colourListControl1 = new ColourListControl();
            this.cbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.nudSplits = new System.Windows.Forms.NumericUpDown();
            this.nudRotate = new System.Windows.Forms.NumericUpDown();
            this.nudFillSpeed = new System.Windows.Forms.NumericUpDown();
            this.cbxFillRepeat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            DevComponents.DotNetBar.LabelX label0 = new DevComponents.DotNetBar.LabelX();
            label0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label0.Location = new System.Drawing.Point(3, 14);
            label0.Size = new System.Drawing.Size(90, 18);
            label0.Text = "Colours :";
            label0.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label0);
            // 
            // colourListControl1
            // 
            this.colourListControl1.Location = new System.Drawing.Point(95, 12);
            this.colourListControl1.Size = new System.Drawing.Size(299, 190);
            this.colourListControl1.OnColoursChanged += new System.EventHandler<System.Drawing.Color[]>(this.colourListControl1_OnColoursChanged);
            this.colourListControl1.Name = "colourListControl1";
            this.Controls.Add(this.colourListControl1);
            DevComponents.DotNetBar.LabelX label1 = new DevComponents.DotNetBar.LabelX();
            label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label1.Location = new System.Drawing.Point(3, 212);
            label1.Size = new System.Drawing.Size(90, 18);
            label1.Text = "Style :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // cbStyle
            // 
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.Location = new System.Drawing.Point(99, 210);
            this.cbStyle.Size = new System.Drawing.Size(160, 21);
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.Values_Changed);
            this.cbStyle.Name = "cbStyle";
            this.Controls.Add(this.cbStyle);
            DevComponents.DotNetBar.LabelX label2 = new DevComponents.DotNetBar.LabelX();
            label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label2.Location = new System.Drawing.Point(3, 241);
            label2.Size = new System.Drawing.Size(90, 18);
            label2.Text = "Speed :";
            label2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label2);
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new System.Drawing.Point(99, 239);
            this.nudSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudSpeed.Minimum = 0;
            this.nudSpeed.Maximum = 100;
            this.nudSpeed.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudSpeed.Name = "nudSpeed";
            this.Controls.Add(this.nudSpeed);
            DevComponents.DotNetBar.LabelX label3 = new DevComponents.DotNetBar.LabelX();
            label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label3.Location = new System.Drawing.Point(3, 269);
            label3.Size = new System.Drawing.Size(90, 18);
            label3.Text = "Size (%) :";
            label3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label3);
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(99, 267);
            this.nudSize.Size = new System.Drawing.Size(70, 20);
            this.nudSize.Minimum = 1;
            this.nudSize.Maximum = 1000;
            this.nudSize.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudSize.Name = "nudSize";
            this.Controls.Add(this.nudSize);
            DevComponents.DotNetBar.LabelX label4 = new DevComponents.DotNetBar.LabelX();
            label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label4.Location = new System.Drawing.Point(3, 297);
            label4.Size = new System.Drawing.Size(90, 18);
            label4.Text = "Splits :";
            label4.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label4);
            // 
            // nudSplits
            // 
            this.nudSplits.Location = new System.Drawing.Point(99, 295);
            this.nudSplits.Size = new System.Drawing.Size(70, 20);
            this.nudSplits.Minimum = 1;
            this.nudSplits.Maximum = 50;
            this.nudSplits.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudSplits.Name = "nudSplits";
            this.Controls.Add(this.nudSplits);
            DevComponents.DotNetBar.LabelX label5 = new DevComponents.DotNetBar.LabelX();
            label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label5.Location = new System.Drawing.Point(3, 325);
            label5.Size = new System.Drawing.Size(90, 18);
            label5.Text = "Rotate :";
            label5.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label5);
            // 
            // nudRotate
            // 
            this.nudRotate.Location = new System.Drawing.Point(99, 323);
            this.nudRotate.Size = new System.Drawing.Size(70, 20);
            this.nudRotate.Minimum = 0;
            this.nudRotate.Maximum = 359;
            this.nudRotate.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudRotate.Name = "nudRotate";
            this.Controls.Add(this.nudRotate);
            DevComponents.DotNetBar.LabelX label6 = new DevComponents.DotNetBar.LabelX();
            label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label6.Location = new System.Drawing.Point(3, 353);
            label6.Size = new System.Drawing.Size(90, 18);
            label6.Text = "Fill speed :";
            label6.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label6);
            // 
            // nudFillSpeed
            // 
            this.nudFillSpeed.Location = new System.Drawing.Point(99, 351);
            this.nudFillSpeed.Size = new System.Drawing.Size(70, 20);
            this.nudFillSpeed.Minimum = 0;
            this.nudFillSpeed.Maximum = 100;
            this.nudFillSpeed.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudFillSpeed.Name = "nudFillSpeed";
            this.Controls.Add(this.nudFillSpeed);
            // 
            // cbxFillRepeat
            // 
            this.cbxFillRepeat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxFillRepeat.Location = new System.Drawing.Point(99, 379);
            this.cbxFillRepeat.Size = new System.Drawing.Size(180, 20);
            this.cbxFillRepeat.Text = "Repeat fill";
            this.cbxFillRepeat.CheckedChanged += new System.EventHandler(this.Values_Changed);
            this.cbxFillRepeat.Name = "cbxFillRepeat";
            this.Controls.Add(this.cbxFillRepeat);
            // 
            // ColourGradient_Control
            // 
            this.Name = "ColourGradient_Control";
            this.Size = new System.Drawing.Size(410, 417);
            this.ResumeLayout(false);
        }
    }
}
