namespace LorvoDex.Designer
{
    partial class ColourControlWithCombo
    {
        private System.ComponentModel.IContainer components = null;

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
            this.colourControl1 = new LorvoDex.Designer.ColourControl();
            this.cbColours = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // colourControl1
            // 
            this.colourControl1.BackColor = System.Drawing.Color.Transparent;
            this.colourControl1.Colour = System.Drawing.Color.Transparent;
            this.colourControl1.Location = new System.Drawing.Point(0, 70);
            this.colourControl1.Name = "colourControl1";
            this.colourControl1.Size = new System.Drawing.Size(211, 156);
            this.colourControl1.TabIndex = 0;
            // 
            // cbColours
            // 
            this.cbColours.DisplayMember = "Text";
            this.cbColours.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbColours.FormattingEnabled = true;
            this.cbColours.ItemHeight = 14;
            this.cbColours.Location = new System.Drawing.Point(30, 25);
            this.cbColours.Name = "cbColours";
            this.cbColours.Size = new System.Drawing.Size(121, 20);
            this.cbColours.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbColours.TabIndex = 1;
            this.cbColours.SelectedIndexChanged += new System.EventHandler(this.cbColours_SelectedIndexChanged);
            // 
            // ColourControlWithCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbColours);
            this.Controls.Add(this.colourControl1);
            this.Name = "ColourControlWithCombo";
            this.Size = new System.Drawing.Size(214, 227);
            this.ResumeLayout(false);

        }

        private ColourControl colourControl1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbColours;
    }
}
