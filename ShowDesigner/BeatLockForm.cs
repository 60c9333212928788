/*
 * Shows a dialog where the user picks which of four beat marker kinds to lock or unlock and over
 * what range: selected area, screen only or entire show. The OK and Cancel buttons carry
 * DialogResult values, so a caller using ShowDialog can see which one closed the form and then
 * read the three public properties. Each property reads its checkbox at call time. StartPosition
 * is Manual, so the form opens at whatever Location it holds when shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LorvoDex.Generic;


namespace LorvoDex.Designer
{
	public class BeatLockForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbBM4;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbBM3;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbBM2;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbBM1;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        private DevComponents.DotNetBar.ButtonX bnOk;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbShow;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbScreen;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;

		/// <summary>
		/// Packs the four marker checkboxes into one flag value; for example, with only A and C
		/// checked the result is BEAT_A | BEAT_C.
		/// </summary>
		public EBeatType BeatTypesSelected
		{
			get
			{
                // Starts empty so the result is EBeatType.NONE when every marker box is cleared;
                // each checked box ORs in its own flag, and all four start checked.
                EBeatType bt= EBeatType.NONE;
                if (rbBM1.Checked) bt |= EBeatType.BEAT_A;
                if (rbBM2.Checked) bt |= EBeatType.BEAT_B;
                if (rbBM3.Checked) bt |= EBeatType.BEAT_C;
                if (rbBM4.Checked) bt |= EBeatType.BEAT_D;
                return bt;
			}
		}

		/// <summary>
		/// The range boxes are radio-styled in one panel. "Selected Area" (checkBoxX1, checked by
		/// default) has no property of its own; it is the case where this and ScreenSelected are
		/// both false.
		/// </summary>
		public bool EntireShowSelected
		{
			get
			{
				return cbShow.Checked;
			}
		}

        /// <summary>
        /// True only when the Screen Only option is checked.
        /// </summary>
        public bool ScreenSelected
        {
            get
            {
                return cbScreen.Checked;
            }
        }


		/// <summary>
		/// InitializeComponent must run first, because every property reads controls that it
		/// creates.
		/// </summary>
		public BeatLockForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// On explicit disposal the designer container is released too; when disposing is false,
		/// only the base cleanup runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is never assigned here, so it can be null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.cbShow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cbScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.rbBM4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.rbBM3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbBM2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.rbBM1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.AutoSize = true;
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.checkBoxX1);
            this.panelEx1.Controls.Add(this.cbShow);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.cbScreen);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.rbBM4);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.rbBM3);
            this.panelEx1.Controls.Add(this.rbBM2);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.rbBM1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(284, 327);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 7;
            // 
            // cbShow
            // 
            // 
            // 
            // 
            this.cbShow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbShow.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbShow.Location = new System.Drawing.Point(60, 260);
            this.cbShow.Name = "cbShow";
            this.cbShow.Size = new System.Drawing.Size(163, 23);
            this.cbShow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbShow.TabIndex = 7;
            this.cbShow.Text = "Entire Show";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.Location = new System.Drawing.Point(12, 163);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(257, 47);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "Select range:";
            this.labelX2.WordWrap = true;
            // 
            // cbScreen
            // 
            // 
            // 
            // 
            this.cbScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbScreen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbScreen.Location = new System.Drawing.Point(60, 231);
            this.cbScreen.Name = "cbScreen";
            this.cbScreen.Size = new System.Drawing.Size(163, 23);
            this.cbScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbScreen.TabIndex = 5;
            this.cbScreen.Text = "Screen Only";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(12, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(257, 47);
            this.labelX1.TabIndex = 4;
            this.labelX1.Text = "Select Marker types :";
            this.labelX1.WordWrap = true;
            // 
            // rbBM4
            // 
            // 
            // 
            // 
            this.rbBM4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbBM4.Checked = true;
            this.rbBM4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbBM4.CheckValue = "Y";
            this.rbBM4.Location = new System.Drawing.Point(60, 134);
            this.rbBM4.Name = "rbBM4";
            this.rbBM4.Size = new System.Drawing.Size(163, 23);
            this.rbBM4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbBM4.TabIndex = 3;
            this.rbBM4.Text = "Beat Marker D";
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Image = global::LorvoDex.Designer.Properties.Resources.cross1;
            this.bnCancel.ImageFixedSize = new System.Drawing.Size(26, 26);
            this.bnCancel.Location = new System.Drawing.Point(194, 289);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(78, 35);
            this.bnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "Cancel";
            // 
            // rbBM3
            // 
            // 
            // 
            // 
            this.rbBM3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbBM3.Checked = true;
            this.rbBM3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbBM3.CheckValue = "Y";
            this.rbBM3.Location = new System.Drawing.Point(60, 105);
            this.rbBM3.Name = "rbBM3";
            this.rbBM3.Size = new System.Drawing.Size(163, 23);
            this.rbBM3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbBM3.TabIndex = 2;
            this.rbBM3.Text = "Beat Marker C";
            // 
            // rbBM2
            // 
            // 
            // 
            // 
            this.rbBM2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbBM2.Checked = true;
            this.rbBM2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbBM2.CheckValue = "Y";
            this.rbBM2.Location = new System.Drawing.Point(60, 76);
            this.rbBM2.Name = "rbBM2";
            this.rbBM2.Size = new System.Drawing.Size(163, 23);
            this.rbBM2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbBM2.TabIndex = 1;
            this.rbBM2.Text = "Beat Marker B";
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Image = global::LorvoDex.Designer.Properties.Resources.check_mark;
            this.bnOk.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.bnOk.Location = new System.Drawing.Point(110, 289);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(78, 35);
            this.bnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnOk.TabIndex = 0;
            this.bnOk.Text = "OK";
            // 
            // rbBM1
            // 
            // 
            // 
            // 
            this.rbBM1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbBM1.Checked = true;
            this.rbBM1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbBM1.CheckValue = "Y";
            this.rbBM1.Location = new System.Drawing.Point(60, 47);
            this.rbBM1.Name = "rbBM1";
            this.rbBM1.Size = new System.Drawing.Size(163, 23);
            this.rbBM1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbBM1.TabIndex = 0;
            this.rbBM1.Text = "Beat Marker A";
            // 
            // checkBoxX1
            // 
            // 
            // 
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxX1.Checked = true;
            this.checkBoxX1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX1.CheckValue = "Y";
            this.checkBoxX1.Location = new System.Drawing.Point(60, 202);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(163, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 8;
            this.checkBoxX1.Text = "Selected Area";
            // 
            // BeatLockForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 327);
            this.Controls.Add(this.panelEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BeatLockForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lock/Unlock Beats";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
