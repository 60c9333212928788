namespace LorvoDex.Designer.PixelEffects
{
    partial class StartTimeDurationControl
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
            this.rangeSlider1 = new DevComponents.DotNetBar.Controls.RangeSlider();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbStartTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbDuration = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // rangeSlider1
            this.rangeSlider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rangeSlider1.FocusCuesEnabled = false;
            this.rangeSlider1.Location = new System.Drawing.Point(12, 64);
            this.rangeSlider1.Name = "rangeSlider1";
            this.rangeSlider1.RangeTooltipFormat = "Min: {0} - Max: {1}";
            this.rangeSlider1.ShowRangeTooltip = false;
            this.rangeSlider1.Size = new System.Drawing.Size(153, 24);
            this.rangeSlider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rangeSlider1.TabIndex = 28;
            this.rangeSlider1.TicksStep = 100;
            this.rangeSlider1.Value = new DevComponents.DotNetBar.RangeValue(0, 10);
            this.rangeSlider1.ValueChanged += new System.EventHandler(this.rangeSlider1_ValueChanged);
            // labelX1
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(56, 23);
            this.labelX1.TabIndex = 29;
            this.labelX1.Text = "Start Time";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // labelX2
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(109, 3);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(56, 23);
            this.labelX2.TabIndex = 30;
            this.labelX2.Text = "Duration";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            // tbStartTime
            this.tbStartTime.Border.Class = "TextBoxBorder";
            this.tbStartTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.Location = new System.Drawing.Point(12, 32);
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.PreventEnterBeep = true;
            this.tbStartTime.Size = new System.Drawing.Size(56, 20);
            this.tbStartTime.TabIndex = 33;
            this.tbStartTime.Text = "000:00:00";
            this.tbStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartTime.TextChanged += new System.EventHandler(this.tbStartTime_TextChanged);
            // tbDuration
            this.tbDuration.Border.Class = "TextBoxBorder";
            this.tbDuration.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDuration.Location = new System.Drawing.Point(109, 32);
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.PreventEnterBeep = true;
            this.tbDuration.Size = new System.Drawing.Size(56, 20);
            this.tbDuration.TabIndex = 34;
            this.tbDuration.Text = "000:00.00";
            this.tbDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDuration.TextChanged += new System.EventHandler(this.tbStartTime_TextChanged);
            // StartTimeDurationControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbDuration);
            this.Controls.Add(this.tbStartTime);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.rangeSlider1);
            this.Name = "StartTimeDurationControl";
            this.Size = new System.Drawing.Size(175, 94);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.RangeSlider rangeSlider1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDuration;
        private DevComponents.DotNetBar.Controls.TextBoxX tbStartTime;
    }
}
