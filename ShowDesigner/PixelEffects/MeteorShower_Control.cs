/*
 * Binds a meteor shower effect's colour, quantity, size and tail length to four inputs. The
 * constructor that takes the effect copies its values in while isLoading is raised. After that,
 * every input leads to Values_Changed, which copies all four inputs back through Save and then
 * raises OnValuesChanged. The colour is held only in bnColour.BackColor, and changing it fires no
 * handler here, so the colour dialog writes it there and calls Values_Changed itself.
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
    /// Edits the meteor shower effect. Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class MeteorShower_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.MeteorShower effect = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bnColour;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.NumericUpDown nudTailLength;

        public MeteorShower_Control()
        {
            InitializeComponent();
        }

        public MeteorShower_Control(LorvoDex.Show.PixelEffects.MeteorShower effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            bnColour.BackColor = effect.Color;
            // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped
            // first: a Quantity of 250 shows as 100 and 0 shows as 1. The effect keeps 250 until
            // the next change or Save writes 100 back.
            nudQuantity.Value = Math.Max(nudQuantity.Minimum, Math.Min(nudQuantity.Maximum, effect.Quantity));
            nudSize.Value = Math.Max(nudSize.Minimum, Math.Min(nudSize.Maximum, effect.Size));
            nudTailLength.Value = Math.Max(nudTailLength.Minimum, Math.Min(nudTailLength.Maximum, effect.TailLength));
            this.isLoading = false;
        }

        /// <summary>
        /// Needs the effect from the constructor that takes it, because the parameterless one
        /// leaves effect null. The inputs have no decimal places, so the int casts lose nothing.
        /// </summary>
        public bool Save()
        {
            effect.Color = bnColour.BackColor;
            effect.Quantity = (int)nudQuantity.Value;
            effect.Size = (int)nudSize.Value;
            effect.TailLength = (int)nudTailLength.Value;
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
                // Listeners receive null rather than an EventArgs instance.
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
        /// Each ValueChanged handler is attached after Minimum is set. Raising Minimum from the
        /// default 0 to 1 moves Value and fires ValueChanged, which would otherwise reach Save
        /// while effect is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnColour = new System.Windows.Forms.Button();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.nudTailLength = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            DevComponents.DotNetBar.LabelX label0 = new DevComponents.DotNetBar.LabelX();
            label0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label0.Location = new System.Drawing.Point(3, 14);
            label0.Size = new System.Drawing.Size(90, 18);
            label0.Text = "Colour :";
            label0.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label0);
            // 
            // bnColour
            // 
            this.bnColour.Location = new System.Drawing.Point(99, 12);
            this.bnColour.Size = new System.Drawing.Size(61, 20);
            this.bnColour.UseVisualStyleBackColor = false;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            this.bnColour.Name = "bnColour";
            this.Controls.Add(this.bnColour);
            DevComponents.DotNetBar.LabelX label1 = new DevComponents.DotNetBar.LabelX();
            label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label1.Location = new System.Drawing.Point(3, 42);
            label1.Size = new System.Drawing.Size(90, 18);
            label1.Text = "Quantity :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // nudQuantity
            // 
            this.nudQuantity.Location = new System.Drawing.Point(99, 40);
            this.nudQuantity.Size = new System.Drawing.Size(70, 20);
            this.nudQuantity.Minimum = 1;
            this.nudQuantity.Maximum = 100;
            this.nudQuantity.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudQuantity.Name = "nudQuantity";
            this.Controls.Add(this.nudQuantity);
            DevComponents.DotNetBar.LabelX label2 = new DevComponents.DotNetBar.LabelX();
            label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label2.Location = new System.Drawing.Point(3, 70);
            label2.Size = new System.Drawing.Size(90, 18);
            label2.Text = "Size :";
            label2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label2);
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(99, 68);
            this.nudSize.Size = new System.Drawing.Size(70, 20);
            this.nudSize.Minimum = 1;
            this.nudSize.Maximum = 20;
            this.nudSize.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudSize.Name = "nudSize";
            this.Controls.Add(this.nudSize);
            DevComponents.DotNetBar.LabelX label3 = new DevComponents.DotNetBar.LabelX();
            label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label3.Location = new System.Drawing.Point(3, 98);
            label3.Size = new System.Drawing.Size(90, 18);
            label3.Text = "Tail length :";
            label3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label3);
            // 
            // nudTailLength
            // 
            this.nudTailLength.Location = new System.Drawing.Point(99, 96);
            this.nudTailLength.Size = new System.Drawing.Size(70, 20);
            this.nudTailLength.Minimum = 1;
            this.nudTailLength.Maximum = 100;
            this.nudTailLength.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudTailLength.Name = "nudTailLength";
            this.Controls.Add(this.nudTailLength);
            // 
            // MeteorShower_Control
            // 
            this.Name = "MeteorShower_Control";
            this.Size = new System.Drawing.Size(320, 134);
            this.ResumeLayout(false);
        }
    }
}
