/*
 * Edits a clock effect's two colours. Each colour lives only as the BackColor of its button until
 * Save copies both onto the effect. Both buttons share one click handler: it opens a colour dialog
 * seeded with the button's colour and, on OK, stores the pick and calls Values_Changed, which
 * saves and raises OnValuesChanged. Save needs the effect given to the second constructor.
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
    /// Edits the clock effect. Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class Clock_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.Clock effect = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bnColour;
        private System.Windows.Forms.Button bnBackColour;

        public Clock_Control()
        {
            InitializeComponent();
        }

        public Clock_Control(LorvoDex.Show.PixelEffects.Clock effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            // The buttons' BackColor is the only copy of each colour that this control keeps, and
            // Save reads it back from there.
            bnColour.BackColor = effect.Color;
            bnBackColour.BackColor = effect.BackColor;
            this.isLoading = false;
        }

        public bool Save()
        {
            effect.Color = bnColour.BackColor;
            effect.BackColor = bnBackColour.BackColor;
            // Nothing is checked, so this always reports success.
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
                // Subscribers get null rather than EventArgs.Empty as the event arguments.
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void bnColour_Click(object sender, EventArgs e)
        {
            // Both buttons are wired to this handler, so sender decides which colour is edited.
            Button bn = (Button)sender;
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = bn.BackColor;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bn.BackColor = diag.Color;
                // The dialog closing with Cancel leaves the button and the effect untouched.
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
            this.bnColour = new System.Windows.Forms.Button();
            this.bnBackColour = new System.Windows.Forms.Button();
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
            label1.Text = "Background :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // bnBackColour
            // 
            this.bnBackColour.Location = new System.Drawing.Point(99, 40);
            this.bnBackColour.Size = new System.Drawing.Size(61, 20);
            this.bnBackColour.UseVisualStyleBackColor = false;
            this.bnBackColour.Click += new System.EventHandler(this.bnColour_Click);
            this.bnBackColour.Name = "bnBackColour";
            this.Controls.Add(this.bnBackColour);
            // 
            // Clock_Control
            // 
            this.Name = "Clock_Control";
            this.Size = new System.Drawing.Size(320, 78);
            this.ResumeLayout(false);
        }
    }
}
