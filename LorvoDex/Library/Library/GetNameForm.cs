/*
 * A dialog that asks for a library effect's name, which kinds of pixel item it suits, and its
 * style. The caller sets EffectName, Suitability and Style before showing it, and reads them back
 * once it closes with OK. Suitability maps to four check boxes as bit flags, and Style maps to
 * four radio-styled boxes. Until a setter runs, all four suitability boxes and Repeating start
 * checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Lorvodex.Library {
    public class GetNameForm: Form
    {
        private System.ComponentModel.IContainer components;
        private ButtonX btxOK;
        private ButtonX btxCancel;
        private PanelEx panelEx1;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbxName;
        /// <summary>
        /// The cbx boxes below carry the ESuitability flags read and written by Suitability.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxMultiple;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxMegaTrees;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxGrids;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxStrings;
        private LabelX labelX2;
        /// <summary>
        /// The cb boxes carry the EStyle values read and written by Style.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX cbRepeating;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbOneShot;
        private LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbStatic;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbStaticColour;

        public GetNameForm()
        {
            // This must run first, because every property reads or writes controls that it
            // creates.
            InitializeComponent();
        }

        public string EffectName
        {
            get {
                // The name is returned as typed, with no trimming, and may be empty.
                return tbxName.Text;
            }
            set {
                tbxName.Text = value;
            }
        }

        public LibraryItem.ESuitability Suitability
        {
            get
            {
                // Each checked box adds its flag, and with none checked the result is zero. For
                // example, Strings and Grids checked gives PIXEL_STRINGS | PIXEL_GRIDS.
                return (cbxStrings.Checked ? LibraryItem.ESuitability.PIXEL_STRINGS : 0) |
                       (cbxGrids.Checked ? LibraryItem.ESuitability.PIXEL_GRIDS : 0) |
                       (cbxMegaTrees.Checked ? LibraryItem.ESuitability.PIXEL_MEGATREE : 0) |
                       (cbxMultiple.Checked ? LibraryItem.ESuitability.PIXEL_MULTIPLE : 0);
            }

            // Each box is set to checked or cleared, so a value of zero clears all four.
            set
            {
                cbxStrings.Checked = value.HasFlag(LibraryItem.ESuitability.PIXEL_STRINGS);
                cbxGrids.Checked = value.HasFlag(LibraryItem.ESuitability.PIXEL_GRIDS);
                cbxMegaTrees.Checked = value.HasFlag(LibraryItem.ESuitability.PIXEL_MEGATREE);
                cbxMultiple.Checked = value.HasFlag(LibraryItem.ESuitability.PIXEL_MULTIPLE);
            }
        }

        public LibraryItem.EStyle Style
        {
            get
            {
                // Each checked style box adds its flag, so the result is the OR of every checked
                // box.
                return (cbOneShot.Checked ? LibraryItem.EStyle.ONE_SHOT : 0) |
                       (cbRepeating.Checked ? LibraryItem.EStyle.REPEATING : 0) |
                       (cbStatic.Checked ? LibraryItem.EStyle.STATIC : 0) |
                       (cbStaticColour.Checked ? LibraryItem.EStyle.STATIC_SETABLE_COLOR : 0);
            }

            set
            {
                // Only an exact match with one of the three styles checks its box. Any other
                // value, including combined flags or zero, checks Repeating. Other boxes are not
                // cleared here.
                if (value == LibraryItem.EStyle.ONE_SHOT) cbOneShot.Checked = true;
                else if (value == LibraryItem.EStyle.STATIC) cbStatic.Checked = true;
                else if (value == LibraryItem.EStyle.STATIC_SETABLE_COLOR) cbStaticColour.Checked = true;
                else cbRepeating.Checked = true;
            }
        }

        /// <summary>
        /// The form has no control box, so these two buttons are the only way to close it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a modal ShowDialog call returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller should check for Cancel before reading the properties.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null.
            if (disposing && (this.components != null))
                components.Dispose();

            // The base call disposes the form's child controls, including panelEx1 and its
            // contents.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every visible control sits inside panelEx1, which is docked to fill the form. Layout is
        /// suspended while properties are set and resumed at the end. The Checked = true settings
        /// below are the defaults the properties return when no setter is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.btxOK = new DevComponents.DotNetBar.ButtonX();
            this.btxCancel = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbStatic = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbRepeating = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbOneShot = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbxMultiple = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxMegaTrees = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxGrids = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbxStrings = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbxName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbStaticColour = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btxOK
            // 
            this.btxOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btxOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btxOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btxOK.Location = new System.Drawing.Point(386, 229);
            this.btxOK.Name = "btxOK";
            this.btxOK.Size = new System.Drawing.Size(75, 23);
            this.btxOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btxOK.TabIndex = 4;
            this.btxOK.Text = "OK";
            this.btxOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btxCancel
            // 
            this.btxCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btxCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btxCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btxCancel.Location = new System.Drawing.Point(467, 229);
            this.btxCancel.Name = "btxCancel";
            this.btxCancel.Size = new System.Drawing.Size(75, 23);
            this.btxCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.btxCancel.TabIndex = 5;
            this.btxCancel.Text = "Cancel";
            this.btxCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.panelEx1.Controls.Add(this.cbStaticColour);
            this.panelEx1.Controls.Add(this.cbStatic);
            this.panelEx1.Controls.Add(this.cbRepeating);
            this.panelEx1.Controls.Add(this.cbOneShot);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.cbxMultiple);
            this.panelEx1.Controls.Add(this.cbxMegaTrees);
            this.panelEx1.Controls.Add(this.cbxGrids);
            this.panelEx1.Controls.Add(this.cbxStrings);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.tbxName);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.btxOK);
            this.panelEx1.Controls.Add(this.btxCancel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(545, 255);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 6;
            // 
            // cbStatic
            // 
            this.cbStatic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbStatic.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbStatic.Location = new System.Drawing.Point(364, 116);
            this.cbStatic.Name = "cbStatic";
            this.cbStatic.Size = new System.Drawing.Size(135, 23);
            this.cbStatic.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbStatic.TabIndex = 16;
            this.cbStatic.Text = "Static (Image or Effect)";
            // 
            // cbRepeating
            // 
            this.cbRepeating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbRepeating.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbRepeating.Checked = true;
            this.cbRepeating.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRepeating.CheckValue = "Y";
            this.cbRepeating.Location = new System.Drawing.Point(364, 175);
            this.cbRepeating.Name = "cbRepeating";
            this.cbRepeating.Size = new System.Drawing.Size(135, 23);
            this.cbRepeating.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbRepeating.TabIndex = 15;
            this.cbRepeating.Text = "Repeating Animation";
            // 
            // cbOneShot
            // 
            this.cbOneShot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbOneShot.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbOneShot.Location = new System.Drawing.Point(364, 145);
            this.cbOneShot.Name = "cbOneShot";
            this.cbOneShot.Size = new System.Drawing.Size(135, 23);
            this.cbOneShot.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbOneShot.TabIndex = 14;
            this.cbOneShot.Text = "One-Shot Animation";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(312, 72);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(32, 23);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "Style :";
            // 
            // cbxMultiple
            // 
            this.cbxMultiple.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxMultiple.Checked = true;
            this.cbxMultiple.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMultiple.CheckValue = "Y";
            this.cbxMultiple.Location = new System.Drawing.Point(69, 188);
            this.cbxMultiple.Name = "cbxMultiple";
            this.cbxMultiple.Size = new System.Drawing.Size(215, 23);
            this.cbxMultiple.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbxMultiple.TabIndex = 12;
            this.cbxMultiple.Text = "Across Mutiple Pixel Items";
            // 
            // cbxMegaTrees
            // 
            this.cbxMegaTrees.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxMegaTrees.Checked = true;
            this.cbxMegaTrees.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMegaTrees.CheckValue = "Y";
            this.cbxMegaTrees.Location = new System.Drawing.Point(69, 159);
            this.cbxMegaTrees.Name = "cbxMegaTrees";
            this.cbxMegaTrees.Size = new System.Drawing.Size(100, 23);
            this.cbxMegaTrees.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbxMegaTrees.TabIndex = 11;
            this.cbxMegaTrees.Text = "Pixel Mega Trees";
            // 
            // cbxGrids
            // 
            this.cbxGrids.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxGrids.Checked = true;
            this.cbxGrids.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGrids.CheckValue = "Y";
            this.cbxGrids.Location = new System.Drawing.Point(69, 130);
            this.cbxGrids.Name = "cbxGrids";
            this.cbxGrids.Size = new System.Drawing.Size(100, 23);
            this.cbxGrids.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbxGrids.TabIndex = 10;
            this.cbxGrids.Text = "Pixel Grids";
            // 
            // cbxStrings
            // 
            this.cbxStrings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxStrings.Checked = true;
            this.cbxStrings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxStrings.CheckValue = "Y";
            this.cbxStrings.Location = new System.Drawing.Point(69, 101);
            this.cbxStrings.Name = "cbxStrings";
            this.cbxStrings.Size = new System.Drawing.Size(100, 23);
            this.cbxStrings.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbxStrings.TabIndex = 9;
            this.cbxStrings.Text = "Pixel Strings";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(26, 72);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(149, 23);
            this.labelX2.TabIndex = 8;
            this.labelX2.Text = "Applicable for :";
            // 
            // tbxName
            // 
            this.tbxName.Border.Class = "TextBoxBorder";
            this.tbxName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbxName.Location = new System.Drawing.Point(26, 41);
            this.tbxName.Name = "tbxName";
            this.tbxName.PreventEnterBeep = true;
            this.tbxName.Size = new System.Drawing.Size(258, 20);
            this.tbxName.TabIndex = 7;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(26, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(249, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "Please enter a name for this library effect :";
            // 
            // cbStaticColour
            // 
            this.cbStaticColour.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbStaticColour.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbStaticColour.Location = new System.Drawing.Point(364, 87);
            this.cbStaticColour.Name = "cbStaticColour";
            this.cbStaticColour.Size = new System.Drawing.Size(135, 23);
            this.cbStaticColour.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbStaticColour.TabIndex = 17;
            this.cbStaticColour.Text = "Static (Settable Colour)";
            // 
            // GetNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 255);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "GetNameForm";
            this.Text = "Add To Effects Library";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
