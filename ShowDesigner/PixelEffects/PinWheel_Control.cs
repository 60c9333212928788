/*
 * Binds a pin wheel effect's two colours, spoke count and advancement to four inputs. Loading
 * copies the effect's values in while isLoading is raised. After that, each input leads to
 * Values_Changed, which copies all four inputs back through Save and raises OnValuesChanged. Both
 * colour buttons share bnColour_Click, which works on whichever button sent the click, so each
 * button's BackColor is where its colour is kept.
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
    /// Edits the pin wheel effect. Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class PinWheel_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.PinWheel effect = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bnColour1;
        private System.Windows.Forms.Button bnColour2;
        private System.Windows.Forms.NumericUpDown nudSpokes;
        private System.Windows.Forms.NumericUpDown nudAdvancement;

        public PinWheel_Control()
        {
            InitializeComponent();
        }

        public PinWheel_Control(LorvoDex.Show.PixelEffects.PinWheel effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            bnColour1.BackColor = effect.Color1;
            bnColour2.BackColor = effect.Color2;
            // Clamped because NumericUpDown.Value throws out of range: 0 spokes shows as 1 and 80
            // shows as 64. The effect keeps its own value until the next write.
            nudSpokes.Value = Math.Max(nudSpokes.Minimum, Math.Min(nudSpokes.Maximum, effect.NumberOfSpokes));
            // Advancement may be negative, so the range runs both ways: -150 shows as -100.
            nudAdvancement.Value = Math.Max(nudAdvancement.Minimum, Math.Min(nudAdvancement.Maximum, effect.Advancement));
            this.isLoading = false;
        }

        /// <summary>
        /// Reads the colours from the buttons' BackColor. It needs effect, which only the
        /// constructor that takes it sets.
        /// </summary>
        public bool Save()
        {
            effect.Color1 = bnColour1.BackColor;
            effect.Color2 = bnColour2.BackColor;
            effect.NumberOfSpokes = (int)nudSpokes.Value;
            effect.Advancement = (int)nudAdvancement.Value;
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
            Button bn = (Button)sender;
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = bn.BackColor;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bn.BackColor = diag.Color;
                // BackColor changes raise no handler here, so the effect and listeners are updated
                // by hand. A cancelled dialog skips both.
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

        private void InitializeComponent()
        {
            this.bnColour1 = new System.Windows.Forms.Button();
            this.bnColour2 = new System.Windows.Forms.Button();
            this.nudSpokes = new System.Windows.Forms.NumericUpDown();
            this.nudAdvancement = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            DevComponents.DotNetBar.LabelX label0 = new DevComponents.DotNetBar.LabelX();
            label0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label0.Location = new System.Drawing.Point(3, 14);
            label0.Size = new System.Drawing.Size(90, 18);
            label0.Text = "Colour 1 :";
            label0.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label0);
            // 
            // bnColour1
            // 
            this.bnColour1.Location = new System.Drawing.Point(99, 12);
            this.bnColour1.Size = new System.Drawing.Size(61, 20);
            this.bnColour1.UseVisualStyleBackColor = false;
            this.bnColour1.Click += new System.EventHandler(this.bnColour_Click);
            this.bnColour1.Name = "bnColour1";
            this.Controls.Add(this.bnColour1);
            DevComponents.DotNetBar.LabelX label1 = new DevComponents.DotNetBar.LabelX();
            label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label1.Location = new System.Drawing.Point(3, 42);
            label1.Size = new System.Drawing.Size(90, 18);
            label1.Text = "Colour 2 :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // bnColour2
            // 
            this.bnColour2.Location = new System.Drawing.Point(99, 40);
            this.bnColour2.Size = new System.Drawing.Size(61, 20);
            this.bnColour2.UseVisualStyleBackColor = false;
            this.bnColour2.Click += new System.EventHandler(this.bnColour_Click);
            this.bnColour2.Name = "bnColour2";
            this.Controls.Add(this.bnColour2);
            DevComponents.DotNetBar.LabelX label2 = new DevComponents.DotNetBar.LabelX();
            label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label2.Location = new System.Drawing.Point(3, 70);
            label2.Size = new System.Drawing.Size(90, 18);
            label2.Text = "Spokes :";
            label2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label2);
            // 
            // nudSpokes
            // 
            this.nudSpokes.Location = new System.Drawing.Point(99, 68);
            this.nudSpokes.Size = new System.Drawing.Size(70, 20);
            this.nudSpokes.Minimum = 1;
            this.nudSpokes.Maximum = 64;
            this.nudSpokes.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudSpokes.Name = "nudSpokes";
            this.Controls.Add(this.nudSpokes);
            DevComponents.DotNetBar.LabelX label3 = new DevComponents.DotNetBar.LabelX();
            label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label3.Location = new System.Drawing.Point(3, 98);
            label3.Size = new System.Drawing.Size(90, 18);
            label3.Text = "Advancement :";
            label3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label3);
            // 
            // nudAdvancement
            // 
            this.nudAdvancement.Location = new System.Drawing.Point(99, 96);
            this.nudAdvancement.Size = new System.Drawing.Size(70, 20);
            this.nudAdvancement.Minimum = -100;
            this.nudAdvancement.Maximum = 100;
            this.nudAdvancement.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudAdvancement.Name = "nudAdvancement";
            this.Controls.Add(this.nudAdvancement);
            // 
            // PinWheel_Control
            // 
            this.Name = "PinWheel_Control";
            this.Size = new System.Drawing.Size(320, 134);
            this.ResumeLayout(false);
        }
    }
}
