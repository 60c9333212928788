namespace LorvoDex.Pixel2D.WebCamMapping
{
    partial class ScanningForm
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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bnApply = new System.Windows.Forms.Button();
            this.bnDetails = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 41);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(380, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 55);
            this.label1.TabIndex = 1;
            this.label1.Text = "Scanning.. Please Wait";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bnApply);
            this.panel1.Controls.Add(this.bnDetails);
            this.panel1.Controls.Add(this.bnCancel);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 126);
            this.panel1.TabIndex = 2;
            // 
            // bnApply
            // 
            this.bnApply.Image = global::LorvoDex.Pixel2D.Properties.Resources.check_mark;
            this.bnApply.Location = new System.Drawing.Point(282, 81);
            this.bnApply.Name = "bnApply";
            this.bnApply.Size = new System.Drawing.Size(110, 42);
            this.bnApply.TabIndex = 4;
            this.bnApply.Text = "Apply Scan Results";
            this.bnApply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnApply.UseVisualStyleBackColor = true;
            this.bnApply.Click += new System.EventHandler(this.bnApply_Click);
            // 
            // bnDetails
            // 
            this.bnDetails.Image = global::LorvoDex.Pixel2D.Properties.Resources.info;
            this.bnDetails.Location = new System.Drawing.Point(12, 81);
            this.bnDetails.Name = "bnDetails";
            this.bnDetails.Size = new System.Drawing.Size(110, 42);
            this.bnDetails.TabIndex = 3;
            this.bnDetails.Text = "View Scan Results";
            this.bnDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnDetails.UseVisualStyleBackColor = true;
            this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Image = global::LorvoDex.Pixel2D.Properties.Resources.close_1_32;
            this.bnCancel.Location = new System.Drawing.Point(150, 81);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(110, 42);
            this.bnCancel.TabIndex = 2;
            this.bnCancel.Text = "Cancel Scan";
            this.bnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // ScanningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 126);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ScanningForm";
            this.Text = "Pixel Scan";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnApply;
        private System.Windows.Forms.Button bnDetails;
    }
}
