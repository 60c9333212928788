using System.Windows.Forms;

namespace LorvoDex.ShowBuilderClient {
    partial class LayoutReview1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colDisplayItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSegment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColour = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colNetwork = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.lblValidateMessage = new System.Windows.Forms.Label();
            this.bnNext = new System.Windows.Forms.Button();
            this.bnValidate = new System.Windows.Forms.Button();
            this.bnWizard = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDisplayItem,
            this.colSegment,
            this.colChannel,
            this.colColour,
            this.colNetwork,
            this.colDevice,
            this.colOutput});
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.Location = new System.Drawing.Point(12, 74);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1007, 351);
            this.dataGridView1.TabIndex = 0;
            // 
            // colDisplayItem
            // 
            this.colDisplayItem.HeaderText = "Display Item Name";
            this.colDisplayItem.Name = "colDisplayItem";
            this.colDisplayItem.Width = 85;
            // 
            // colSegment
            // 
            this.colSegment.HeaderText = "Segment Name";
            this.colSegment.Name = "colSegment";
            this.colSegment.Width = 96;
            // 
            // colChannel
            // 
            this.colChannel.HeaderText = "Channel Name";
            this.colChannel.Name = "colChannel";
            this.colChannel.Width = 94;
            // 
            // colColour
            // 
            this.colColour.HeaderText = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colColour.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colColour.Width = 62;
            // 
            // colNetwork
            // 
            this.colNetwork.HeaderText = "Network";
            this.colNetwork.Name = "colNetwork";
            this.colNetwork.Width = 72;
            // 
            // colDevice
            // 
            this.colDevice.HeaderText = "Device Id";
            this.colDevice.Name = "colDevice";
            this.colDevice.Width = 72;
            // 
            // colOutput
            // 
            this.colOutput.HeaderText = "Output";
            this.colOutput.Name = "colOutput";
            this.colOutput.Width = 64;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1007, 62);
            this.label2.TabIndex = 17;
            this.label2.Text = "Review Step 1 -Your Display Items";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblValidateMessage
            // 
            this.lblValidateMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblValidateMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidateMessage.Location = new System.Drawing.Point(270, 431);
            this.lblValidateMessage.Name = "lblValidateMessage";
            this.lblValidateMessage.Size = new System.Drawing.Size(630, 54);
            this.lblValidateMessage.TabIndex = 20;
            this.lblValidateMessage.Text = "label1";
            this.lblValidateMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnNext
            // 
            this.bnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnNext.Image = global::LorvoDex.ShowBuilderClient.Properties.Resources.next_48;
            this.bnNext.Location = new System.Drawing.Point(910, 430);
            this.bnNext.Name = "bnNext";
            this.bnNext.Size = new System.Drawing.Size(109, 55);
            this.bnNext.TabIndex = 21;
            this.bnNext.Text = "Next";
            this.bnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bnNext.UseVisualStyleBackColor = true;
            this.bnNext.Click += new System.EventHandler(this.bnNext_Click);
            // 
            // bnValidate
            // 
            this.bnValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnValidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnValidate.Image = global::LorvoDex.ShowBuilderClient.Properties.Resources.info_48;
            this.bnValidate.Location = new System.Drawing.Point(135, 430);
            this.bnValidate.Name = "bnValidate";
            this.bnValidate.Size = new System.Drawing.Size(129, 55);
            this.bnValidate.TabIndex = 19;
            this.bnValidate.Text = "Validate";
            this.bnValidate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnValidate.UseVisualStyleBackColor = true;
            this.bnValidate.Click += new System.EventHandler(this.bnValidate_Click);
            // 
            // bnWizard
            // 
            this.bnWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnWizard.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnWizard.Image = global::LorvoDex.ShowBuilderClient.Properties.Resources.magic_48;
            this.bnWizard.Location = new System.Drawing.Point(12, 430);
            this.bnWizard.Name = "bnWizard";
            this.bnWizard.Size = new System.Drawing.Size(117, 55);
            this.bnWizard.TabIndex = 22;
            this.bnWizard.Text = "Wizard";
            this.bnWizard.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.bnWizard.UseVisualStyleBackColor = true;
            this.bnWizard.Click += new System.EventHandler(this.bnWizard_Click);
            // 
            // LayoutReview1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 498);
            this.Controls.Add(this.bnWizard);
            this.Controls.Add(this.bnNext);
            this.Controls.Add(this.lblValidateMessage);
            this.Controls.Add(this.bnValidate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Name = "LayoutReview1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Layout Review Step 1 of 2";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView dataGridView1;
        private Label label2;
        private Button bnValidate;
        private DataGridViewTextBoxColumn colDisplayItem;
        private DataGridViewTextBoxColumn colSegment;
        private DataGridViewTextBoxColumn colChannel;
        private DataGridViewComboBoxColumn colColour;
        private DataGridViewTextBoxColumn colNetwork;
        private DataGridViewTextBoxColumn colDevice;
        private DataGridViewTextBoxColumn colOutput;
        private Label lblValidateMessage;
        private Button bnNext;
        private Button bnWizard;

    }
}
