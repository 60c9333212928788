namespace LorvoDex.Designer.PixelEffects
{
    partial class TransitionUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransitionUserControl));
            this.rangeSlider1 = new DevComponents.DotNetBar.Controls.RangeSlider();
            this.tbInDuration = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cbTransitionIn = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbTransitionOut = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tbOutDuration = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbStepOnBeat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.nudStepsIn = new System.Windows.Forms.NumericUpDown();
            this.nudStepsOut = new System.Windows.Forms.NumericUpDown();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsOut)).BeginInit();
            this.SuspendLayout();
            // 
            // rangeSlider1
            // 
            this.rangeSlider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rangeSlider1.FocusCuesEnabled = false;
            this.rangeSlider1.Location = new System.Drawing.Point(3, 17);
            this.rangeSlider1.Name = "rangeSlider1";
            this.rangeSlider1.RangeTooltipFormat = "Min: {0} - Max: {1}";
            this.rangeSlider1.ShowRangeTooltip = false;
            this.rangeSlider1.Size = new System.Drawing.Size(185, 24);
            this.rangeSlider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012;
            this.rangeSlider1.TabIndex = 0;
            this.rangeSlider1.TicksPosition = DevComponents.DotNetBar.eTicksPosition.Bottom;
            this.rangeSlider1.TicksStep = 100;
            this.rangeSlider1.Value = new DevComponents.DotNetBar.RangeValue(0F, 10F);
            this.rangeSlider1.ValueChanged += new System.EventHandler(this.rangeSlider1_ValueChanged);
            // 
            // tbInDuration
            // 
            // 
            // 
            // 
            this.tbInDuration.Border.Class = "TextBoxBorder";
            this.tbInDuration.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbInDuration.Location = new System.Drawing.Point(132, 84);
            this.tbInDuration.Name = "tbInDuration";
            this.tbInDuration.PreventEnterBeep = true;
            this.tbInDuration.Size = new System.Drawing.Size(56, 20);
            this.tbInDuration.TabIndex = 36;
            this.tbInDuration.Text = "000:00.00";
            this.tbInDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInDuration.TextChanged += new System.EventHandler(this.tbDuration_TextChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(70, 81);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(56, 23);
            this.labelX2.TabIndex = 35;
            this.labelX2.Text = "Duration :";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 58);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(26, 23);
            this.labelX1.TabIndex = 37;
            this.labelX1.Text = "In :";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cbTransitionIn
            // 
            this.cbTransitionIn.DisplayMember = "Text";
            this.cbTransitionIn.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTransitionIn.FormattingEnabled = true;
            this.cbTransitionIn.ItemHeight = 14;
            this.cbTransitionIn.Location = new System.Drawing.Point(32, 58);
            this.cbTransitionIn.Name = "cbTransitionIn";
            this.cbTransitionIn.Size = new System.Drawing.Size(156, 20);
            this.cbTransitionIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012;
            this.cbTransitionIn.TabIndex = 38;
            // 
            // cbTransitionOut
            // 
            this.cbTransitionOut.DisplayMember = "Text";
            this.cbTransitionOut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTransitionOut.FormattingEnabled = true;
            this.cbTransitionOut.ItemHeight = 14;
            this.cbTransitionOut.Location = new System.Drawing.Point(32, 110);
            this.cbTransitionOut.Name = "cbTransitionOut";
            this.cbTransitionOut.Size = new System.Drawing.Size(156, 20);
            this.cbTransitionOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012;
            this.cbTransitionOut.TabIndex = 42;
            // 
            // tbOutDuration
            // 
            // 
            // 
            // 
            this.tbOutDuration.Border.Class = "TextBoxBorder";
            this.tbOutDuration.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbOutDuration.Location = new System.Drawing.Point(132, 133);
            this.tbOutDuration.Name = "tbOutDuration";
            this.tbOutDuration.PreventEnterBeep = true;
            this.tbOutDuration.Size = new System.Drawing.Size(56, 20);
            this.tbOutDuration.TabIndex = 40;
            this.tbOutDuration.Text = "000:00.00";
            this.tbOutDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbOutDuration.TextChanged += new System.EventHandler(this.tbDuration_TextChanged);
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(70, 133);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(56, 23);
            this.labelX4.TabIndex = 39;
            this.labelX4.Text = "Duration :";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 110);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(26, 23);
            this.labelX5.TabIndex = 44;
            this.labelX5.Text = "Out :";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 182);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
            this.labelX3.TabIndex = 45;
            this.labelX3.Text = "Step on Beat :";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cbStepOnBeat
            // 
            this.cbStepOnBeat.DisplayMember = "Text";
            this.cbStepOnBeat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStepOnBeat.FormattingEnabled = true;
            this.cbStepOnBeat.ItemHeight = 14;
            this.cbStepOnBeat.Location = new System.Drawing.Point(84, 185);
            this.cbStepOnBeat.Name = "cbStepOnBeat";
            this.cbStepOnBeat.Size = new System.Drawing.Size(104, 20);
            this.cbStepOnBeat.Style = DevComponents.DotNetBar.eDotNetBarStyle.VisualStudio2012;
            this.superTooltip1.SetSuperTooltip(this.cbStepOnBeat, new DevComponents.DotNetBar.SuperTooltipInfo("Stepping Transition on a Beat", "", resources.GetString("cbStepOnBeat.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.cbStepOnBeat.TabIndex = 46;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, 208);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(75, 23);
            this.labelX6.TabIndex = 47;
            this.labelX6.Text = "Steps In :";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(3, 234);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 23);
            this.labelX7.TabIndex = 48;
            this.labelX7.Text = "Steps Out:";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // nudStepsIn
            // 
            this.nudStepsIn.Location = new System.Drawing.Point(85, 211);
            this.nudStepsIn.Name = "nudStepsIn";
            this.nudStepsIn.Size = new System.Drawing.Size(53, 20);
            this.nudStepsIn.TabIndex = 49;
            // 
            // nudStepsOut
            // 
            this.nudStepsOut.Location = new System.Drawing.Point(85, 237);
            this.nudStepsOut.Name = "nudStepsOut";
            this.nudStepsOut.Size = new System.Drawing.Size(53, 20);
            this.nudStepsOut.TabIndex = 50;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Yellow);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // TransitionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nudStepsOut);
            this.Controls.Add(this.nudStepsIn);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.cbStepOnBeat);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.cbTransitionOut);
            this.Controls.Add(this.tbOutDuration);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.cbTransitionIn);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.tbInDuration);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.rangeSlider1);
            this.Name = "TransitionUserControl";
            this.Size = new System.Drawing.Size(195, 265);
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsOut)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.RangeSlider rangeSlider1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbInDuration;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTransitionIn;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTransitionOut;
        private DevComponents.DotNetBar.Controls.TextBoxX tbOutDuration;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStepOnBeat;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.NumericUpDown nudStepsIn;
        private System.Windows.Forms.NumericUpDown nudStepsOut;
    }
}
