/*
 * Keeps a graphic equaliser effect and a panel of inputs in step. The effect constructor loads bar
 * count, gap, two colours, direction and the random-data flag while isLoading is set. Number,
 * combo and checkbox changes, and colours picked through the shared dialog handler, all reach
 * Values_Changed. It copies every value back onto the effect through Save and raises
 * OnValuesChanged.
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
    /// Edits the graphic equaliser effect (bars following the show's audio). Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class GraphicEqualiser_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Raised with this control as sender and null arguments after each live write-back.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.GraphicEqualiser effect = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nudBars;
        private System.Windows.Forms.NumericUpDown nudBarGap;
        /// <summary>
        /// Both colour buttons keep their colour in BackColor and share bnColour_Click; Save reads
        /// Color1 and Color2 from them.
        /// </summary>
        private System.Windows.Forms.Button bnColour1;
        private System.Windows.Forms.Button bnColour2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDirection;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxRandomData;

        public GraphicEqualiser_Control()
        {
            InitializeComponent();
        }

        public GraphicEqualiser_Control(LorvoDex.Show.PixelEffects.GraphicEqualiser effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            // Bars are clamped to 1..100 before loading, so an effect with 0 bars loads as 1 and
            // saves back as 1.
            nudBars.Value = Math.Max(nudBars.Minimum, Math.Min(nudBars.Maximum, effect.NumberOfBars));
            // The gap is clamped to 0..20, so a gap of 25 loads as 20.
            nudBarGap.Value = Math.Max(nudBarGap.Minimum, Math.Min(nudBarGap.Maximum, effect.BarGap));
            bnColour1.BackColor = effect.Color1;
            bnColour2.BackColor = effect.Color2;
            // The list is bound before SelectedItem is set, so the effect's direction can be found
            // in it.
            cbDirection.DataSource = Enum.GetValues(typeof(Direction));
            cbDirection.SelectedItem = effect.Direction;
            cbxRandomData.Checked = effect.RandomData;
            this.isLoading = false;
        }

        public bool Save()
        {
            effect.NumberOfBars = (int)nudBars.Value;
            effect.BarGap = (int)nudBarGap.Value;
            effect.Color1 = bnColour1.BackColor;
            effect.Color2 = bnColour2.BackColor;
            // Unboxes the selected direction; once bound, the combo always has a selection.
            effect.Direction = (Direction)cbDirection.SelectedItem;
            effect.RandomData = cbxRandomData.Checked;
            return true;
        }

        /// <summary>
        /// Shared by every input: all values go to the effect and the preview is told.
        /// </summary>
        private void Values_Changed(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                Save();
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void bnColour_Click(object sender, EventArgs e)
        {
            // sender tells which of the two colour buttons was clicked, so one handler serves
            // both.
            Button bn = (Button)sender;
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = bn.BackColor;
            // Cancel leaves the button and the effect unchanged.
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bn.BackColor = diag.Color;
                // Called only after the new BackColor is set, because Save reads the colour from
                // the button.
                Values_Changed(sender, e);
            }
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
        /// Lays out labels and inputs; bar count runs 1..100 and gap 0..20, and these ranges are
        /// the ones the constructor clamps to.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudBars = new System.Windows.Forms.NumericUpDown();
            this.nudBarGap = new System.Windows.Forms.NumericUpDown();
            this.bnColour1 = new System.Windows.Forms.Button();
            this.bnColour2 = new System.Windows.Forms.Button();
            this.cbDirection = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbxRandomData = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            DevComponents.DotNetBar.LabelX label0 = new DevComponents.DotNetBar.LabelX();
            label0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label0.Location = new System.Drawing.Point(3, 14);
            label0.Size = new System.Drawing.Size(90, 18);
            label0.Text = "Bars :";
            label0.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label0);
            // 
            // nudBars
            // 
            this.nudBars.Location = new System.Drawing.Point(99, 12);
            this.nudBars.Size = new System.Drawing.Size(70, 20);
            this.nudBars.Minimum = 1;
            this.nudBars.Maximum = 100;
            this.nudBars.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudBars.Name = "nudBars";
            this.Controls.Add(this.nudBars);
            DevComponents.DotNetBar.LabelX label1 = new DevComponents.DotNetBar.LabelX();
            label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label1.Location = new System.Drawing.Point(3, 42);
            label1.Size = new System.Drawing.Size(90, 18);
            label1.Text = "Bar gap :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // nudBarGap
            // 
            this.nudBarGap.Location = new System.Drawing.Point(99, 40);
            this.nudBarGap.Size = new System.Drawing.Size(70, 20);
            this.nudBarGap.Minimum = 0;
            this.nudBarGap.Maximum = 20;
            this.nudBarGap.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudBarGap.Name = "nudBarGap";
            this.Controls.Add(this.nudBarGap);
            DevComponents.DotNetBar.LabelX label2 = new DevComponents.DotNetBar.LabelX();
            label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label2.Location = new System.Drawing.Point(3, 70);
            label2.Size = new System.Drawing.Size(90, 18);
            label2.Text = "Colour 1 :";
            label2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label2);
            // 
            // bnColour1
            // 
            this.bnColour1.Location = new System.Drawing.Point(99, 68);
            this.bnColour1.Size = new System.Drawing.Size(61, 20);
            this.bnColour1.UseVisualStyleBackColor = false;
            this.bnColour1.Click += new System.EventHandler(this.bnColour_Click);
            this.bnColour1.Name = "bnColour1";
            this.Controls.Add(this.bnColour1);
            DevComponents.DotNetBar.LabelX label3 = new DevComponents.DotNetBar.LabelX();
            label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label3.Location = new System.Drawing.Point(3, 98);
            label3.Size = new System.Drawing.Size(90, 18);
            label3.Text = "Colour 2 :";
            label3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label3);
            // 
            // bnColour2
            // 
            this.bnColour2.Location = new System.Drawing.Point(99, 96);
            this.bnColour2.Size = new System.Drawing.Size(61, 20);
            this.bnColour2.UseVisualStyleBackColor = false;
            this.bnColour2.Click += new System.EventHandler(this.bnColour_Click);
            this.bnColour2.Name = "bnColour2";
            this.Controls.Add(this.bnColour2);
            DevComponents.DotNetBar.LabelX label4 = new DevComponents.DotNetBar.LabelX();
            label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label4.Location = new System.Drawing.Point(3, 126);
            label4.Size = new System.Drawing.Size(90, 18);
            label4.Text = "Direction :";
            label4.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label4);
            // 
            // cbDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.Location = new System.Drawing.Point(99, 124);
            this.cbDirection.Size = new System.Drawing.Size(160, 21);
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.Values_Changed);
            this.cbDirection.Name = "cbDirection";
            this.Controls.Add(this.cbDirection);
            // 
            // cbxRandomData
            // 
            this.cbxRandomData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxRandomData.Location = new System.Drawing.Point(99, 153);
            this.cbxRandomData.Size = new System.Drawing.Size(180, 20);
            this.cbxRandomData.Text = "Random data (no audio)";
            this.cbxRandomData.CheckedChanged += new System.EventHandler(this.Values_Changed);
            this.cbxRandomData.Name = "cbxRandomData";
            this.Controls.Add(this.cbxRandomData);
            // 
            // GraphicEqualiser_Control
            // 
            this.Name = "GraphicEqualiser_Control";
            this.Size = new System.Drawing.Size(320, 191);
            this.ResumeLayout(false);
        }
    }
}
