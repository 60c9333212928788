/*
 * Edits one Ripple effect through a panel of colour buttons, shape options, check boxes and size
 * inputs. The effect constructor copies the effect's values into the controls while isLoading is
 * set. After that, edits are written straight back to the effect: colour picks go through the
 * shared click handler, and every other control goes through the shared change handler. Both
 * handlers then raise OnValuesChanged. Save writes every value again in one pass, whether or not
 * anything changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Linq;
using System.Windows.Forms;

using LorvoDex.Generic;
using LorvoDex.RGB;
using LorvoDex.Show;

namespace LorvoDex.Designer.PixelEffects {
    /// <summary>
    /// This is the Control used to edit the Pixel Ripple Effect.
    /// </summary>
    public class Ripple_Control : UserControl, ISaveProperties, IValueChangeNotification {
        /// <summary>
        /// Effect that this Control is managing
        /// </summary>
        private LorvoDex.Show.PixelEffects.Ripple effect;

        /// <summary>
        /// Event to implement IValueChangeNotification
        /// </summary>
        public event EventHandler<EventArgs> OnValuesChanged;

        /// <summary>
        /// Keeps track of when the object is being loaded to stop save
        /// commands back to the object.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Empty constructor, for designer.
        /// </summary>
        public Ripple_Control() {
            // Builds the controls only, with no effect attached.
            InitializeComponent();
        }

        /// <summary>
        /// This is the actual constructor that we need, setup the control
        /// for a specific Effect.
        /// </summary>
        /// <param name="effect">Effect this contorl will control.</param>
        public Ripple_Control(LorvoDex.Show.PixelEffects.Ripple effect) {
            // Must come first: it creates every control that the following lines set, and it wires
            // their change handlers.
            InitializeComponent();
            // Setting the controls below fires the shared change handler. This flag stops those
            // events from writing half-loaded values back to the effect and from raising change
            // notifications.
            this.isLoading = true;

            this.effect = effect;

            // The buttons' BackColor is the only place the chosen colours are kept in the control,
            // since Save and the click handler read them back from there.
            this.bnColour.BackColor = effect.Color;
            this.bnBackColour.BackColor = effect.BackColor;

            // Any style other than Circle shows as Square, matching the else branches when values
            // are written back.
            if (effect.Style == LorvoDex.Show.PixelEffects.Ripple.RippleStyle.CIRCLE) {
                this.rbCircle.Checked = true;
            }
            else {
                this.rbSquare.Checked = true;
            }

            this.cbSizeToFit.Checked = effect.SizeToFit;
            this.cbFill.Checked = effect.ColorFill;

            // An exception from assigning a size is swallowed, so one rejected value (the inputs
            // accept 0 to 500) doesn't stop the panel opening.
            try { this.nudInnerSize.Value = effect.RippleInnerSize; }
            catch {}

            // Each size has its own try, so a rejected inner size still lets the outer size load.
            try { this.nudOuterSize.Value = effect.RippleOuterSize; }
            catch { }
            // Cleared only after every control is set, so that later user edits are committed.
            this.isLoading = false;
        }

        /// <summary>
        /// Perform Save
        /// </summary>
        /// <returns>True if sucessful.</returns>
        public bool Save() {
            // Writes every control back whatever changed. Always returns true.
            effect.Color = this.bnColour.BackColor;
            // These are the same writes the two handlers make, so calling Save after live edits
            // leaves the effect unchanged.
            effect.BackColor = this.bnBackColour.BackColor;

            // Square is saved whenever Circle is unchecked, including when neither option is
            // checked.
            if (rbCircle.Checked) {
                effect.Style = LorvoDex.Show.PixelEffects.Ripple.RippleStyle.CIRCLE;
            }
            else {
                effect.Style = LorvoDex.Show.PixelEffects.Ripple.RippleStyle.SQUARE;
            }

            effect.SizeToFit = this.cbSizeToFit.Checked;
            effect.ColorFill = this.cbFill.Checked;

            // Both sizes are always written together, and neither is checked against the other
            // here.
            effect.RippleInnerSize = this.nudInnerSize.Value;
            effect.RippleOuterSize = this.nudOuterSize.Value;

            return true;
        }

        /// <summary>
        /// Colour Changed, update effect.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Args from event</param>
        private void bnColour_Click(object sender, EventArgs e) {
            // Shared by the colour and background colour buttons. The sender decides which effect
            // colour is written.
            ColorDialog colorDialog = new ColorDialog();
            // Limits the dialog to solid colours.
            colorDialog.SolidColorOnly = true;
            // Opens the dialog on the button's current colour, which is the colour last loaded or
            // picked.
            colorDialog.Color = ((Button)sender).BackColor;
            // On Cancel, the button, the effect and any listeners are all left untouched.
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                ((Button)sender).BackColor = colorDialog.Color;

                // Any sender other than the background button is treated as the foreground colour
                // button.
                if(sender == this.bnBackColour) {
                    // Only the colour for this sender is written, unlike the change handler, which
                    // rewrites every non-colour value.
                    effect.BackColor = bnBackColour.BackColor;
                }
                else {
                    effect.Color = bnColour.BackColor;
                }

                // Raised with null event args, so handlers must not read from them.
                if (this.OnValuesChanged != null) {
                    this.OnValuesChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Value Changed, commit.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args.</param>
        private void nudOuterSize_ValueChanged(object sender, EventArgs e) {
            // This handles changes from both size inputs, both shape options and both check boxes,
            // so it rewrites all of those values rather than only the sender's. Colours are left
            // to the click handler.
            if (!this.isLoading) {
                // Only rbCircle is read. For example, with Circle unchecked and Square checked,
                // SQUARE is written.
                if (rbCircle.Checked) {
                    effect.Style = LorvoDex.Show.PixelEffects.Ripple.RippleStyle.CIRCLE;
                }
                else {
                    effect.Style = LorvoDex.Show.PixelEffects.Ripple.RippleStyle.SQUARE;
                }

                effect.SizeToFit = this.cbSizeToFit.Checked;
                effect.ColorFill = this.cbFill.Checked;

                // For example, raising the outer size to 120 also rewrites the inner size with its
                // current, unchanged value.
                effect.RippleInnerSize = this.nudInnerSize.Value;
                effect.RippleOuterSize = this.nudOuterSize.Value;

                if (this.OnValuesChanged != null) {
                    this.OnValuesChanged(this, null);
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit dispose call and only if it was
            // created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.bnColour = new System.Windows.Forms.Button();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.bnBackColour = new System.Windows.Forms.Button();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.nudInnerSize = new DevComponents.Editors.IntegerInput();
            this.nudOuterSize = new DevComponents.Editors.IntegerInput();
            this.cbFill = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbSquare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbCircle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSizeToFit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInnerSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOuterSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            // 
            // 
            // 
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(70, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Colour :";
            // 
            // bnColour
            // 
            this.bnColour.Location = new System.Drawing.Point(117, 62);
            this.bnColour.Name = "bnColour";
            this.bnColour.Size = new System.Drawing.Size(61, 22);
            this.bnColour.TabIndex = 11;
            this.bnColour.UseVisualStyleBackColor = true;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.panelEx1.Controls.Add(this.bnBackColour);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.nudInnerSize);
            this.panelEx1.Controls.Add(this.nudOuterSize);
            this.panelEx1.Controls.Add(this.cbFill);
            this.panelEx1.Controls.Add(this.rbSquare);
            this.panelEx1.Controls.Add(this.rbCircle);
            this.panelEx1.Controls.Add(this.cbSizeToFit);
            this.panelEx1.Controls.Add(this.bnColour);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 393);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 22;
            // 
            // bnBackColour
            // 
            this.bnBackColour.Location = new System.Drawing.Point(117, 34);
            this.bnBackColour.Name = "bnBackColour";
            this.bnBackColour.Size = new System.Drawing.Size(61, 22);
            this.bnBackColour.TabIndex = 23;
            this.bnBackColour.UseVisualStyleBackColor = true;
            this.bnBackColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(11, 38);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(103, 15);
            this.labelX3.TabIndex = 22;
            this.labelX3.Text = "Background Colour :";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(22, 284);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(89, 15);
            this.labelX2.TabIndex = 21;
            this.labelX2.Text = "Inner Ripple Size:";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(22, 258);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(92, 15);
            this.labelX1.TabIndex = 20;
            this.labelX1.Text = "Outer Ripple Size:";
            // 
            // nudInnerSize
            // 
            // 
            // 
            // 
            this.nudInnerSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudInnerSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudInnerSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudInnerSize.Location = new System.Drawing.Point(117, 281);
            this.nudInnerSize.MaxValue = 500;
            this.nudInnerSize.MinValue = 0;
            this.nudInnerSize.Name = "nudInnerSize";
            this.nudInnerSize.ShowUpDown = true;
            this.nudInnerSize.Size = new System.Drawing.Size(80, 20);
            this.nudInnerSize.TabIndex = 19;
            this.nudInnerSize.ValueChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // nudOuterSize
            // 
            // 
            // 
            // 
            this.nudOuterSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudOuterSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudOuterSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudOuterSize.Location = new System.Drawing.Point(117, 255);
            this.nudOuterSize.MaxValue = 500;
            this.nudOuterSize.MinValue = 0;
            this.nudOuterSize.Name = "nudOuterSize";
            this.nudOuterSize.ShowUpDown = true;
            this.nudOuterSize.Size = new System.Drawing.Size(80, 20);
            this.nudOuterSize.TabIndex = 18;
            this.nudOuterSize.ValueChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // cbFill
            // 
            // 
            // 
            // 
            this.cbFill.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFill.Location = new System.Drawing.Point(60, 209);
            this.cbFill.Name = "cbFill";
            this.cbFill.Size = new System.Drawing.Size(137, 23);
            this.cbFill.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.cbFill.TabIndex = 17;
            this.cbFill.Text = "Fill Shape with Colour";
            this.cbFill.CheckedChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // rbSquare
            // 
            // 
            // 
            // 
            this.rbSquare.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSquare.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbSquare.Location = new System.Drawing.Point(60, 136);
            this.rbSquare.Name = "rbSquare";
            this.rbSquare.Size = new System.Drawing.Size(100, 23);
            this.rbSquare.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.rbSquare.TabIndex = 16;
            this.rbSquare.Text = "Square";
            this.rbSquare.CheckedChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // rbCircle
            // 
            // 
            // 
            // 
            this.rbCircle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCircle.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbCircle.Location = new System.Drawing.Point(60, 107);
            this.rbCircle.Name = "rbCircle";
            this.rbCircle.Size = new System.Drawing.Size(100, 23);
            this.rbCircle.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.rbCircle.TabIndex = 15;
            this.rbCircle.Text = "Circle";
            this.rbCircle.CheckedChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // cbSizeToFit
            // 
            // 
            // 
            // 
            this.cbSizeToFit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSizeToFit.Location = new System.Drawing.Point(60, 180);
            this.cbSizeToFit.Name = "cbSizeToFit";
            this.cbSizeToFit.Size = new System.Drawing.Size(100, 23);
            this.cbSizeToFit.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012Light;
            this.cbSizeToFit.TabIndex = 14;
            this.cbSizeToFit.Text = "Size to Fit";
            this.cbSizeToFit.CheckedChanged += new System.EventHandler(this.nudOuterSize_ValueChanged);
            // 
            // Ripple_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Ripple_Control";
            this.Size = new System.Drawing.Size(308, 393);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInnerSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOuterSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label4;
        private System.Windows.Forms.Button bnColour;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        /// <summary>
        /// Radio-style check boxes. The code never reads rbSquare; its state matters only through
        /// rbCircle being unchecked.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rbSquare;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbCircle;
        /// <summary>
        /// Copied directly to SizeToFit on load, in Save and in the change handler.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSizeToFit;
        /// <summary>
        /// Copied directly to ColorFill on load, in Save and in the change handler.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFill;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// Limited to 0 to 500 by InitializeComponent, and wired to the shared change handler.
        /// </summary>
        private DevComponents.Editors.IntegerInput nudInnerSize;
        private DevComponents.Editors.IntegerInput nudOuterSize;
        /// <summary>
        /// The click handler compares its sender to this field to decide that BackColor is the
        /// value being set.
        /// </summary>
        private System.Windows.Forms.Button bnBackColour;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
