/*
 * Edits a Mosaic effect through a panel of sliders, combo boxes, check boxes and a colour list.
 * The effect-taking constructor fills every control from the effect while isLoading is set. After
 * that, each control's handler writes its own value straight into the effect and raises
 * OnValuesChanged. The outline combo is bound to one of two colour lists by BindColoursCombo, and
 * the Show All box rebinds it while isLoading is raised so the rebinding writes nothing back. Save
 * copies the control values to the effect again and returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using LorvoDex.Show.PixelEffects;
using System.Collections.Concurrent;
using LorvoDex.Protocols;
using LorvoDex.Generic;

namespace LorvoDex.Designer.PixelEffects
{
    /// <summary>
    /// Settings panel for a Mosaic effect. Each edit is written to the effect at once and raises
    /// OnValuesChanged; Save writes the values again.
    /// </summary>
    public class Mosaic_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>Call back, when the value of the effect changes (but not applies yet)</summary>
        public event EventHandler<EventArgs> OnValuesChanged;
        /// <summary>
        /// Builds the controls only: no effect is bound and the outline combo has no list yet.
        /// </summary>
        public Mosaic_Control()
        {
            InitializeComponent();
        }

        public Mosaic_Control(Mosaic effect)
        {
            // Set before InitializeComponent so that handlers fired while the controls are filled
            // neither write to the effect nor raise OnValuesChanged.
            isLoading = true;
            InitializeComponent();
            // Binds the short list before anything else, so the Contains check below has entries
            // to search.
            BindColoursCombo(true);
            // Wired here rather than in InitializeComponent; this handler has no isLoading check,
            // unlike the others.
            colourListControl1.OnColoursChanged += new EventHandler<Color[]>(ColourListControl1_OnColoursChanged);

            this.effect = effect;

            // The items are the boxed enum values, so the effect's value can be selected directly
            // on the next line.
            cbShape.DataSource = Enum.GetValues(typeof(Mosaic.EMosaicShape));
            cbShape.SelectedItem = effect.Shape;

            cbStyle.DataSource = Enum.GetValues(typeof(Mosaic.EMosaicStyle));
            cbStyle.SelectedItem = effect.Style;

            cbAutoSize.Checked = effect.AutoSize;
            // ToArray gives the control a new array, so later colour edits reach the effect only
            // through the handler below.
            colourListControl1.Colours = effect.Colours.ToArray();

            // Start with the short list. Switch to the full list only when it lacks the effect's
            // outline colour.
            if (colorComboBox1.Items.Contains(effect.OutlineColor))
            {
                // Contains and SelectedItem use Color equality, which compares named state as well
                // as ARGB, so Color.FromArgb(255, 0, 0) does not match the Red entry.
                colorComboBox1.SelectedItem = effect.OutlineColor;

            }
            else
            {
                // The CheckedChanged handler is skipped while loading, so the full list is bound
                // by hand on the next line.
                cbAllColours.Checked = true;
                BindColoursCombo(false);
                colorComboBox1.SelectedItem = effect.OutlineColor;
            }

            // If the assignment throws, for example because the value is outside the slider's
            // range (size from 2, speed 1 to 50), the slider keeps its current value and loading
            // goes on.
            try
            {

                slSize.Value = effect.Size;
            }
            catch { }
            try
            {

                slSpeed.Value = effect.Speed;
            }
            catch { }
            isLoading = false;
        }

        private void ColourListControl1_OnColoursChanged(object sender, Color[] e)
        {
            // Reads the control's Colours property rather than the event argument and stores a new
            // list in the effect.
            effect.Colours = colourListControl1.Colours.ToList();
            if (OnValuesChanged != null)
                OnValuesChanged(this, null);
        }

        /// <summary>
        /// Saves the properties to the proper effect.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool Save()
        {
            // The combo is bound to the enum values, so SelectedValue is the enum item itself.
            effect.Shape = (Mosaic.EMosaicShape)cbShape.SelectedValue;
            effect.Style = (Mosaic.EMosaicStyle)cbStyle.SelectedValue;
            effect.Size = (int)slSize.Value;
            effect.Speed = (int)slSpeed.Value;
            // ToList builds a new list, so the effect and the colour control never share one
            // collection.
            effect.Colours = colourListControl1.Colours.ToList();
            effect.AutoSize = cbAutoSize.Checked;
            // Always reports success.
            return true;
        }

        /// <summary>
        /// Set only by the effect-taking constructor; every handler and Save write to this object.
        /// </summary>
        Mosaic effect;

        private void ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            // Both sliders share this handler, so both values are written whatever slider moved.
            effect.Size = (int)slSize.Value;
            // Example: moving Size to 10 while Speed reads 5 writes Size 10 and Speed 5 again.
            effect.Speed = (int)slSpeed.Value;
            if (OnValuesChanged != null)
                OnValuesChanged(this, null);
        }
        /// <summary>
        /// Raised while the constructor fills the controls and while the outline list is rebound.
        /// Every handler that writes to the effect, except the colour list handler, skips its write
        /// while it is set.
        /// </summary>
        bool isLoading = false;

        private void cbShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                effect.Shape = (Mosaic.EMosaicShape)cbShape.SelectedValue;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                effect.Style = (Mosaic.EMosaicStyle)cbStyle.SelectedValue;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Builds a fresh list on each call and makes it the combo's DataSource. A new DataSource
        /// can raise SelectedIndexChanged, so callers raise isLoading and reselect the effect's
        /// colour afterwards.
        /// </summary>
        private void BindColoursCombo(bool basic)
        {

            // Color.Empty is always the first entry in both lists.
            List<Color> acceptedColours = new List<Color>() { Color.Empty };
            if (basic)
            {
                // The short list has ten entries: Empty followed by these nine.
                acceptedColours.AddRange(new Color[] { Color.Red, Color.Green, Color.Blue, Color.Black, Color.Cyan, Color.Magenta, Color.Yellow, Color.Orange, Color.White });
                colorComboBox1.DataSource = acceptedColours;
            }
            else
            {

                Type colors = typeof(KnownColor);
                // Walks every KnownColor name in enum order, so the full list keeps that order
                // after the leading Empty.
                foreach (string nameOfColor in Enum.GetNames(colors))
                {
                    Color colorValue = Color.FromName(nameOfColor); //defines a color's value from its known name 
                    // Keeps named colours and drops system colours and Transparent.
                    if (colorValue.IsNamedColor && !colorValue.IsSystemColor && colorValue.Name != Color.Transparent.Name)
                        acceptedColours.Add(colorValue);
                }
                colorComboBox1.DataSource = acceptedColours;
            }
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                
                // A checked box binds the full colour list, and an unchecked one binds the short
                // list.
                isLoading = true;
                BindColoursCombo(!cbAllColours.Checked);
                // Rebinding moved the selection, so the effect's colour is chosen again; with
                // isLoading raised, the combo handler does not write this back to the effect.
                colorComboBox1.SelectedItem = effect.OutlineColor;
                isLoading = false;
            }
        }

        private void colorComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                // The colour comes from the combo's Color property, not from SelectedItem.
                effect.OutlineColor = (Color)colorComboBox1.Color;

                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }

        }

        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading == false)
            {
                effect.AutoSize = cbAutoSize.Checked;
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
            // Kept outside the loading check so that an effect loaded with AutoSize on also hides
            // the size slider.
            slSize.Visible = !cbAutoSize.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose, not from a finalizer;
            // base.Dispose then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires each control event except the colour list's, which the
        /// effect-taking constructor adds. Both sliders share one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbAllColours = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.colorComboBox1 = new ColorComboBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbStyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.colourListControl1 = new ColourListControl();
            this.label9 = new DevComponents.DotNetBar.LabelX();
            this.cbShape = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.slSpeed = new DevComponents.DotNetBar.Controls.Slider();
            this.slSize = new DevComponents.DotNetBar.Controls.Slider();
            this.cbAutoSize = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.cbAutoSize);
            this.panelEx1.Controls.Add(this.cbAllColours);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.colorComboBox1);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.cbStyle);
            this.panelEx1.Controls.Add(this.colourListControl1);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.cbShape);
            this.panelEx1.Controls.Add(this.slSpeed);
            this.panelEx1.Controls.Add(this.slSize);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // cbAllColours
            // 
            this.cbAllColours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAllColours.Location = new System.Drawing.Point(227, 245);
            this.cbAllColours.Name = "cbAllColours";
            this.cbAllColours.Size = new System.Drawing.Size(68, 23);
            this.cbAllColours.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAllColours.TabIndex = 47;
            this.cbAllColours.Text = "Show All";
            this.cbAllColours.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(9, 247);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(43, 15);
            this.labelX2.TabIndex = 43;
            this.labelX2.Text = "Outline :";
            // 
            // colorComboBox1
            // 
            this.colorComboBox1.Color = System.Drawing.Color.Black;
            this.colorComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorComboBox1.FormattingEnabled = true;
            this.colorComboBox1.Location = new System.Drawing.Point(56, 245);
            this.colorComboBox1.Name = "colorComboBox1";
            this.colorComboBox1.Size = new System.Drawing.Size(165, 21);
            this.colorComboBox1.TabIndex = 42;
            this.colorComboBox1.Text = "Black";
            this.colorComboBox1.SelectedIndexChanged += new System.EventHandler(this.colorComboBox1_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(9, 300);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(33, 15);
            this.labelX1.TabIndex = 40;
            this.labelX1.Text = "Style :";
            // 
            // cbStyle
            // 
            this.cbStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.ItemHeight = 15;
            this.cbStyle.Items.AddRange(new object[] {
            "Top",
            "Bottom",
            "Center"});
            this.cbStyle.Location = new System.Drawing.Point(55, 299);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new System.Drawing.Size(121, 21);
            this.cbStyle.TabIndex = 41;
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // colourListControl1
            // 
            this.colourListControl1.BackColor = System.Drawing.Color.Transparent;
            this.colourListControl1.Colours = new System.Drawing.Color[0];
            this.colourListControl1.Location = new System.Drawing.Point(3, 3);
            this.colourListControl1.Name = "colourListControl1";
            this.colourListControl1.Size = new System.Drawing.Size(299, 155);
            this.colourListControl1.TabIndex = 39;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label9.Location = new System.Drawing.Point(9, 273);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 15);
            this.label9.TabIndex = 37;
            this.label9.Text = "Shape :";
            // 
            // cbShape
            // 
            this.cbShape.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShape.FormattingEnabled = true;
            this.cbShape.ItemHeight = 15;
            this.cbShape.Items.AddRange(new object[] {
            "Top",
            "Bottom",
            "Center"});
            this.cbShape.Location = new System.Drawing.Point(55, 272);
            this.cbShape.Name = "cbShape";
            this.cbShape.Size = new System.Drawing.Size(121, 21);
            this.cbShape.TabIndex = 38;
            this.cbShape.SelectedIndexChanged += new System.EventHandler(this.cbShape_SelectedIndexChanged);
            // 
            // slSpeed
            // 
            this.slSpeed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slSpeed.Location = new System.Drawing.Point(9, 215);
            this.slSpeed.Maximum = 50;
            this.slSpeed.Minimum = 1;
            this.slSpeed.Name = "slSpeed";
            this.slSpeed.Size = new System.Drawing.Size(253, 23);
            this.slSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slSpeed.TabIndex = 30;
            this.slSpeed.Text = "Speed";
            this.slSpeed.Value = 0;
            this.slSpeed.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // slSize
            // 
            this.slSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slSize.Location = new System.Drawing.Point(9, 186);
            this.slSize.Minimum = 2;
            this.slSize.Name = "slSize";
            this.slSize.Size = new System.Drawing.Size(253, 23);
            this.slSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slSize.TabIndex = 29;
            this.slSize.Text = "Size";
            this.slSize.Value = 0;
            this.slSize.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAutoSize.Location = new System.Drawing.Point(55, 164);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(68, 23);
            this.cbAutoSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAutoSize.TabIndex = 48;
            this.cbAutoSize.Text = "AutoSize";
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // Mosaic_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Mosaic_Control";
            this.Size = new System.Drawing.Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Never assigned in this class, so the Dispose check finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.Slider slSize;
        private DevComponents.DotNetBar.Controls.Slider slSpeed;
        private DevComponents.DotNetBar.LabelX label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbShape;
        private ColourListControl colourListControl1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStyle;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ColorComboBox colorComboBox1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAllColours;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAutoSize;
    }
}
