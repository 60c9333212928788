namespace LorvoDex.Visualisation
{
    partial class CreateVisualisationForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnUseExisting = new System.Windows.Forms.Button();
            this.bnCreateNew = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(431, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Would you like to create a new Visualisation for this show or use an existing vis" +
    "ualisation ?";
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(256, 61);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 6;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnUseExisting
            // 
            this.bnUseExisting.Location = new System.Drawing.Point(175, 61);
            this.bnUseExisting.Name = "bnUseExisting";
            this.bnUseExisting.Size = new System.Drawing.Size(75, 23);
            this.bnUseExisting.TabIndex = 5;
            this.bnUseExisting.Text = "Use Existing";
            this.bnUseExisting.UseVisualStyleBackColor = true;
            this.bnUseExisting.Click += new System.EventHandler(this.bnUseExisting_Click);
            // 
            // bnCreateNew
            // 
            this.bnCreateNew.Location = new System.Drawing.Point(94, 61);
            this.bnCreateNew.Name = "bnCreateNew";
            this.bnCreateNew.Size = new System.Drawing.Size(75, 23);
            this.bnCreateNew.TabIndex = 4;
            this.bnCreateNew.Text = "Create New";
            this.bnCreateNew.UseVisualStyleBackColor = true;
            this.bnCreateNew.Click += new System.EventHandler(this.bnCreateNew_Click);
            // 
            // CreateVisualisationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 93);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnUseExisting);
            this.Controls.Add(this.bnCreateNew);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateVisualisationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Visualisation Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnUseExisting;
        private System.Windows.Forms.Button bnCreateNew;
    }
}
