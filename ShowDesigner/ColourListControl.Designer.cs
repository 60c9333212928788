namespace LorvoDex.Designer
{
    partial class ColourListControl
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
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.listBoxAdv1 = new DevComponents.DotNetBar.ListBoxAdv();
            this.bnDown = new DevComponents.DotNetBar.ButtonX();
            this.bnUp = new DevComponents.DotNetBar.ButtonX();
            this.bnRemove = new DevComponents.DotNetBar.ButtonX();
            this.bnAdd = new DevComponents.DotNetBar.ButtonX();
            this.colorComboBox1 = new LorvoDex.Designer.ColorComboBox();
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(3, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 15);
            this.label8.TabIndex = 24;
            this.label8.Text = "Colours :";
            // 
            // listBoxAdv1
            // 
            this.listBoxAdv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxAdv1.AutoScroll = true;
            this.listBoxAdv1.BackgroundStyle.Class = "ListBoxAdv";
            this.listBoxAdv1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listBoxAdv1.ContainerControlProcessDialogKey = true;
            this.listBoxAdv1.DragDropSupport = true;
            this.listBoxAdv1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.listBoxAdv1.Location = new System.Drawing.Point(51, 39);
            this.listBoxAdv1.Name = "listBoxAdv1";
            this.listBoxAdv1.SelectionMode = DevComponents.DotNetBar.eSelectionMode.MultiExtended;
            this.listBoxAdv1.Size = new System.Drawing.Size(169, 142);
            this.listBoxAdv1.TabIndex = 40;
            this.listBoxAdv1.Text = "listBoxAdv1";
            this.listBoxAdv1.SelectedIndexChanged += new System.EventHandler(this.listBoxAdv1_SelectedIndexChanged);
            // 
            // bnDown
            // 
            this.bnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDown.Enabled = false;
            this.bnDown.Location = new System.Drawing.Point(226, 126);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new System.Drawing.Size(47, 23);
            this.bnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnDown.TabIndex = 44;
            this.bnDown.Text = "Down";
            this.bnDown.Click += new System.EventHandler(this.bnDown_Click);
            // 
            // bnUp
            // 
            this.bnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnUp.Enabled = false;
            this.bnUp.Location = new System.Drawing.Point(226, 97);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new System.Drawing.Size(47, 23);
            this.bnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnUp.TabIndex = 43;
            this.bnUp.Text = "Up";
            this.bnUp.Click += new System.EventHandler(this.bnUp_Click);
            // 
            // bnRemove
            // 
            this.bnRemove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnRemove.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnRemove.Enabled = false;
            this.bnRemove.Location = new System.Drawing.Point(226, 68);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(47, 23);
            this.bnRemove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnRemove.TabIndex = 42;
            this.bnRemove.Text = "Remove";
            this.bnRemove.Click += new System.EventHandler(this.bnRemove_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAdd.Location = new System.Drawing.Point(226, 39);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(47, 23);
            this.bnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnAdd.TabIndex = 41;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // colorComboBox1
            // 
            this.colorComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorComboBox1.Color = System.Drawing.Color.Black;
            this.colorComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorComboBox1.FormattingEnabled = true;
            this.colorComboBox1.Location = new System.Drawing.Point(51, 12);
            this.colorComboBox1.Name = "colorComboBox1";
            this.colorComboBox1.Size = new System.Drawing.Size(171, 21);
            this.colorComboBox1.TabIndex = 45;
            this.colorComboBox1.Text = "Black";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX1.Location = new System.Drawing.Point(228, 10);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(68, 23);
            this.checkBoxX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX1.TabIndex = 46;
            this.checkBoxX1.Text = "Show All";
            this.checkBoxX1.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
            // 
            // ColourListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkBoxX1);
            this.Controls.Add(this.colorComboBox1);
            this.Controls.Add(this.bnDown);
            this.Controls.Add(this.bnUp);
            this.Controls.Add(this.bnRemove);
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.listBoxAdv1);
            this.Controls.Add(this.label8);
            this.Name = "ColourListControl";
            this.Size = new System.Drawing.Size(299, 190);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX label8;
        private DevComponents.DotNetBar.ListBoxAdv listBoxAdv1;
        private DevComponents.DotNetBar.ButtonX bnDown;
        private DevComponents.DotNetBar.ButtonX bnUp;
        private DevComponents.DotNetBar.ButtonX bnRemove;
        private DevComponents.DotNetBar.ButtonX bnAdd;
        private ColorComboBox colorComboBox1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
    }
}
