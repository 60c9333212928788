using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace LorvoDex.DeviceManager
{
    partial class LicenceDetailsForm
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnConfirm = new System.Windows.Forms.Button();
            this.nudToAllocate = new System.Windows.Forms.NumericUpDown();
            this.tbAvailable = new System.Windows.Forms.TextBox();
            this.tbTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudToAllocate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Licenced Channels :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Number Available :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Number to be allocated :";
            // 
            // bnCancel
            // 
            this.bnCancel.Location = new System.Drawing.Point(34, 105);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 40);
            this.bnCancel.TabIndex = 11;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnConfirm
            // 
            this.bnConfirm.Location = new System.Drawing.Point(119, 105);
            this.bnConfirm.Name = "bnConfirm";
            this.bnConfirm.Size = new System.Drawing.Size(75, 40);
            this.bnConfirm.TabIndex = 10;
            this.bnConfirm.Text = "Confirm";
            this.bnConfirm.UseVisualStyleBackColor = true;
            this.bnConfirm.Click += new System.EventHandler(this.bnConfirm_Click);
            // 
            // nudToAllocate
            // 
            this.nudToAllocate.Location = new System.Drawing.Point(149, 65);
            this.nudToAllocate.Name = "nudToAllocate";
            this.nudToAllocate.Size = new System.Drawing.Size(60, 20);
            this.nudToAllocate.TabIndex = 12;
            this.nudToAllocate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAvailable
            // 
            this.tbAvailable.Location = new System.Drawing.Point(149, 39);
            this.tbAvailable.Name = "tbAvailable";
            this.tbAvailable.ReadOnly = true;
            this.tbAvailable.Size = new System.Drawing.Size(60, 20);
            this.tbAvailable.TabIndex = 13;
            this.tbAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbTotal
            // 
            this.tbTotal.Location = new System.Drawing.Point(149, 13);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(60, 20);
            this.tbTotal.TabIndex = 15;
            this.tbTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LicenceDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(225, 157);
            this.ControlBox = false;
            this.Controls.Add(this.tbTotal);
            this.Controls.Add(this.tbAvailable);
            this.Controls.Add(this.nudToAllocate);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnConfirm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "LicenceDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence Details";
            ((System.ComponentModel.ISupportInitialize)(this.nudToAllocate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnConfirm;
        private System.Windows.Forms.NumericUpDown nudToAllocate;
        private System.Windows.Forms.TextBox tbAvailable;
        private System.Windows.Forms.TextBox tbTotal;



    }
}
