/*
 * Keeps a countdown effect and a small panel of inputs in step. The effect constructor loads
 * colour, font, alignments and rotation into the inputs while isLoading is set. Combo, number and
 * dialog changes all go to Values_Changed, which writes every value back through Save and raises
 * OnValuesChanged. The colour is kept in the colour button's BackColor and the font in the font
 * field; Save reads both from there.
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
    /// Edits the countdown effect (time left of the effect). Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class Countdown_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Raised with this control as sender and null arguments after each live write-back.
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.CountdownEffect effect = null;
        /// <summary>
        /// The chosen font. bnFont only shows its name and size, so Save and the font dialog read
        /// it from this field.
        /// </summary>
        private Font font;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bnColour;
        private DevComponents.DotNetBar.ButtonX bnFont;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbHorzAlign;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVertAlign;
        private System.Windows.Forms.NumericUpDown nudRotate;

        public Countdown_Control()
        {
            InitializeComponent();
        }

        public Countdown_Control(LorvoDex.Show.PixelEffects.CountdownEffect effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            // The button's BackColor is the only place the colour is kept; Save and bnColour_Click
            // read it back from there.
            bnColour.BackColor = effect.Color;
            // (with no font of its own the effect takes the control's, named here)
            font = effect.Font ?? this.Font;
            // Shows, for example, a 12-point Arial as "Arial 12pt".
            bnFont.Text = font.Name + " " + font.SizeInPoints.ToString() + "pt";
            // The alignment combos are bound before their SelectedItem is set, so the effect's
            // value can be found in the list.
            cbHorzAlign.DataSource = Enum.GetValues(typeof(HorizontalAlignment));
            cbHorzAlign.SelectedItem = effect.HorizontalAlignment;
            cbVertAlign.DataSource = Enum.GetValues(typeof(VerticalAlignment));
            cbVertAlign.SelectedItem = effect.VerticalAlignment;
            // Rotation is clamped to 0..359 before loading, so 360 loads as 359 and -10 loads as
            // 0.
            nudRotate.Value = Math.Max(nudRotate.Minimum, Math.Min(nudRotate.Maximum, effect.RotateAngle));
            this.isLoading = false;
        }

        public bool Save()
        {
            effect.Color = bnColour.BackColor;
            // When the effect had no font, the first Save stores the control's font, so after that
            // effect.Font is no longer null.
            effect.Font = font;
            // Unboxes the selected enum value; the combo always has a selection once its
            // DataSource is bound.
            effect.HorizontalAlignment = (HorizontalAlignment)cbHorzAlign.SelectedItem;
            effect.VerticalAlignment = (VerticalAlignment)cbVertAlign.SelectedItem;
            effect.RotateAngle = (int)nudRotate.Value;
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
            // Only solid colours can be picked.
            diag.SolidColorOnly = true;
            diag.Color = bn.BackColor;
            // Cancel leaves the button colour and the effect unchanged, and no event is raised.
            if (diag.ShowDialog() == DialogResult.OK)
            {
                bn.BackColor = diag.Color;
                Values_Changed(sender, e);
            }
        }

        private void bnFont_Click(object sender, EventArgs e)
        {
            FontDialog diag = new FontDialog();
            // font is null only on an instance made with the parameterless constructor; the dialog
            // then opens with its default font.
            if (font != null)
                diag.Font = font;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                font = diag.Font;
                // The same name-and-points format the constructor uses.
                bnFont.Text = font.Name + " " + font.SizeInPoints.ToString() + "pt";
                // Writes all values back and notifies the preview only after the new font has been
                // stored.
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
        /// Lays out each label and its input and wires their change events to Values_Changed or to
        /// the dialog handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnColour = new System.Windows.Forms.Button();
            this.bnFont = new DevComponents.DotNetBar.ButtonX();
            this.cbHorzAlign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbVertAlign = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudRotate = new System.Windows.Forms.NumericUpDown();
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
            label1.Text = "Font :";
            label1.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label1);
            // 
            // bnFont
            // 
            this.bnFont.Location = new System.Drawing.Point(99, 40);
            this.bnFont.Size = new System.Drawing.Size(160, 23);
            this.bnFont.Click += new System.EventHandler(this.bnFont_Click);
            this.bnFont.Name = "bnFont";
            this.Controls.Add(this.bnFont);
            DevComponents.DotNetBar.LabelX label2 = new DevComponents.DotNetBar.LabelX();
            label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label2.Location = new System.Drawing.Point(3, 70);
            label2.Size = new System.Drawing.Size(90, 18);
            label2.Text = "Horizontal :";
            label2.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label2);
            // 
            // cbHorzAlign
            // 
            this.cbHorzAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHorzAlign.Location = new System.Drawing.Point(99, 68);
            this.cbHorzAlign.Size = new System.Drawing.Size(160, 21);
            this.cbHorzAlign.SelectedIndexChanged += new System.EventHandler(this.Values_Changed);
            this.cbHorzAlign.Name = "cbHorzAlign";
            this.Controls.Add(this.cbHorzAlign);
            DevComponents.DotNetBar.LabelX label3 = new DevComponents.DotNetBar.LabelX();
            label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label3.Location = new System.Drawing.Point(3, 99);
            label3.Size = new System.Drawing.Size(90, 18);
            label3.Text = "Vertical :";
            label3.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label3);
            // 
            // cbVertAlign
            // 
            this.cbVertAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVertAlign.Location = new System.Drawing.Point(99, 97);
            this.cbVertAlign.Size = new System.Drawing.Size(160, 21);
            this.cbVertAlign.SelectedIndexChanged += new System.EventHandler(this.Values_Changed);
            this.cbVertAlign.Name = "cbVertAlign";
            this.Controls.Add(this.cbVertAlign);
            DevComponents.DotNetBar.LabelX label4 = new DevComponents.DotNetBar.LabelX();
            label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label4.Location = new System.Drawing.Point(3, 128);
            label4.Size = new System.Drawing.Size(90, 18);
            label4.Text = "Rotate :";
            label4.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label4);
            // 
            // nudRotate
            // 
            this.nudRotate.Location = new System.Drawing.Point(99, 126);
            this.nudRotate.Size = new System.Drawing.Size(70, 20);
            this.nudRotate.Minimum = 0;
            this.nudRotate.Maximum = 359;
            this.nudRotate.ValueChanged += new System.EventHandler(this.Values_Changed);
            this.nudRotate.Name = "nudRotate";
            this.Controls.Add(this.nudRotate);
            // 
            // Countdown_Control
            // 
            this.Name = "Countdown_Control";
            this.Size = new System.Drawing.Size(320, 164);
            this.ResumeLayout(false);
        }
    }
}
