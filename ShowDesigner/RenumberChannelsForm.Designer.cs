namespace LorvoDex.Designer
{
    partial class RenumberChannelsForm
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
            this.tbSegmentName = new System.Windows.Forms.TextBox();
            this.cbNetworkId = new System.Windows.Forms.ComboBox();
            this.lbDeviceId = new System.Windows.Forms.Label();
            this.nChannelId = new System.Windows.Forms.NumericUpDown();
            this.cbIncrement = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nChannelsPerController = new System.Windows.Forms.NumericUpDown();
            this.cbChangeName = new System.Windows.Forms.CheckBox();
            this.cbChangeNetwork = new System.Windows.Forms.CheckBox();
            this.lbDMXNote = new System.Windows.Forms.Label();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnOk = new System.Windows.Forms.Button();
            this.cbRenumber = new System.Windows.Forms.CheckBox();
            this.gbRenumber = new System.Windows.Forms.GroupBox();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lbipAddress = new System.Windows.Forms.Label();
            this.nDeviceId = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelsPerController)).BeginInit();
            this.gbRenumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).BeginInit();
            this.SuspendLayout();
            // 
            // tbSegmentName
            // 
            this.tbSegmentName.Location = new System.Drawing.Point(132, 11);
            this.tbSegmentName.Margin = new System.Windows.Forms.Padding(2);
            this.tbSegmentName.Name = "tbSegmentName";
            this.tbSegmentName.Size = new System.Drawing.Size(126, 20);
            this.tbSegmentName.TabIndex = 32;
            this.tbSegmentName.Text = "Segment ";
            // 
            // cbNetworkId
            // 
            this.cbNetworkId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkId.FormattingEnabled = true;
            this.cbNetworkId.Location = new System.Drawing.Point(132, 35);
            this.cbNetworkId.Margin = new System.Windows.Forms.Padding(2);
            this.cbNetworkId.Name = "cbNetworkId";
            this.cbNetworkId.Size = new System.Drawing.Size(129, 21);
            this.cbNetworkId.TabIndex = 52;
            this.cbNetworkId.SelectedIndexChanged += new System.EventHandler(this.cbNetworkId_SelectedIndexChanged);
            // 
            // lbDeviceId
            // 
            this.lbDeviceId.AutoSize = true;
            this.lbDeviceId.Location = new System.Drawing.Point(72, 53);
            this.lbDeviceId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbDeviceId.Name = "lbDeviceId";
            this.lbDeviceId.Size = new System.Drawing.Size(53, 13);
            this.lbDeviceId.TabIndex = 45;
            this.lbDeviceId.Text = "Device Id";
            // 
            // nChannelId
            // 
            this.nChannelId.Location = new System.Drawing.Point(135, 74);
            this.nChannelId.Margin = new System.Windows.Forms.Padding(2);
            this.nChannelId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nChannelId.Name = "nChannelId";
            this.nChannelId.Size = new System.Drawing.Size(56, 20);
            this.nChannelId.TabIndex = 51;
            this.nChannelId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbIncrement
            // 
            this.cbIncrement.AutoSize = true;
            this.cbIncrement.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbIncrement.Checked = true;
            this.cbIncrement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncrement.Location = new System.Drawing.Point(12, 121);
            this.cbIncrement.Margin = new System.Windows.Forms.Padding(2);
            this.cbIncrement.Name = "cbIncrement";
            this.cbIncrement.Size = new System.Drawing.Size(179, 17);
            this.cbIncrement.TabIndex = 46;
            this.cbIncrement.Text = "Auto Increment Device/Channel";
            this.cbIncrement.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(67, 76);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "Channel Id";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 97);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 47;
            this.label7.Text = "Channels per Controller";
            // 
            // nChannelsPerController
            // 
            this.nChannelsPerController.Location = new System.Drawing.Point(135, 97);
            this.nChannelsPerController.Margin = new System.Windows.Forms.Padding(2);
            this.nChannelsPerController.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.nChannelsPerController.Name = "nChannelsPerController";
            this.nChannelsPerController.Size = new System.Drawing.Size(56, 20);
            this.nChannelsPerController.TabIndex = 48;
            this.nChannelsPerController.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // cbChangeName
            // 
            this.cbChangeName.AutoSize = true;
            this.cbChangeName.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbChangeName.Location = new System.Drawing.Point(25, 13);
            this.cbChangeName.Name = "cbChangeName";
            this.cbChangeName.Size = new System.Drawing.Size(97, 17);
            this.cbChangeName.TabIndex = 54;
            this.cbChangeName.Text = "Change Name ";
            this.cbChangeName.UseVisualStyleBackColor = true;
            this.cbChangeName.CheckedChanged += new System.EventHandler(this.cbChangeName_CheckedChanged);
            // 
            // cbChangeNetwork
            // 
            this.cbChangeNetwork.AutoSize = true;
            this.cbChangeNetwork.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbChangeNetwork.Location = new System.Drawing.Point(16, 37);
            this.cbChangeNetwork.Name = "cbChangeNetwork";
            this.cbChangeNetwork.Size = new System.Drawing.Size(106, 17);
            this.cbChangeNetwork.TabIndex = 55;
            this.cbChangeNetwork.Text = "Change Network";
            this.cbChangeNetwork.UseVisualStyleBackColor = true;
            this.cbChangeNetwork.CheckedChanged += new System.EventHandler(this.cbChangeName_CheckedChanged);
            // 
            // lbDMXNote
            // 
            this.lbDMXNote.ForeColor = System.Drawing.Color.Red;
            this.lbDMXNote.Location = new System.Drawing.Point(6, 140);
            this.lbDMXNote.Name = "lbDMXNote";
            this.lbDMXNote.Size = new System.Drawing.Size(259, 33);
            this.lbDMXNote.TabIndex = 56;
            this.lbDMXNote.Text = "NOTE :Device Id is not used by the DMX protocol but can be used for logical grouping of channels.";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(225, 272);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(56, 25);
            this.bnCancel.TabIndex = 58;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(165, 272);
            this.bnOk.Margin = new System.Windows.Forms.Padding(2);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(56, 25);
            this.bnOk.TabIndex = 57;
            this.bnOk.Text = "OK";
            this.bnOk.UseVisualStyleBackColor = true;
            // 
            // cbRenumber
            // 
            this.cbRenumber.AutoSize = true;
            this.cbRenumber.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRenumber.Location = new System.Drawing.Point(47, 60);
            this.cbRenumber.Name = "cbRenumber";
            this.cbRenumber.Size = new System.Drawing.Size(75, 17);
            this.cbRenumber.TabIndex = 59;
            this.cbRenumber.Text = "Renumber";
            this.cbRenumber.UseVisualStyleBackColor = true;
            this.cbRenumber.CheckedChanged += new System.EventHandler(this.cbChangeName_CheckedChanged);
            // 
            // gbRenumber
            // 
            this.gbRenumber.Controls.Add(this.nDeviceId);
            this.gbRenumber.Controls.Add(this.tbIPAddress);
            this.gbRenumber.Controls.Add(this.lbipAddress);
            this.gbRenumber.Controls.Add(this.nChannelsPerController);
            this.gbRenumber.Controls.Add(this.label7);
            this.gbRenumber.Controls.Add(this.label8);
            this.gbRenumber.Controls.Add(this.lbDMXNote);
            this.gbRenumber.Controls.Add(this.cbIncrement);
            this.gbRenumber.Controls.Add(this.nChannelId);
            this.gbRenumber.Controls.Add(this.lbDeviceId);
            this.gbRenumber.Location = new System.Drawing.Point(9, 83);
            this.gbRenumber.Name = "gbRenumber";
            this.gbRenumber.Size = new System.Drawing.Size(272, 184);
            this.gbRenumber.TabIndex = 60;
            this.gbRenumber.TabStop = false;
            this.gbRenumber.Text = "Renumber";
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(135, 27);
            this.tbIPAddress.Margin = new System.Windows.Forms.Padding(2);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(129, 20);
            this.tbIPAddress.TabIndex = 58;
            this.tbIPAddress.Text = "1";
            // 
            // lbipAddress
            // 
            this.lbipAddress.AutoSize = true;
            this.lbipAddress.Location = new System.Drawing.Point(67, 30);
            this.lbipAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbipAddress.Name = "lbipAddress";
            this.lbipAddress.Size = new System.Drawing.Size(58, 13);
            this.lbipAddress.TabIndex = 57;
            this.lbipAddress.Text = "IP Address";
            // 
            // nDeviceId
            // 
            this.nDeviceId.Location = new System.Drawing.Point(135, 51);
            this.nDeviceId.Margin = new System.Windows.Forms.Padding(2);
            this.nDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nDeviceId.Name = "nDeviceId";
            this.nDeviceId.Size = new System.Drawing.Size(56, 20);
            this.nDeviceId.TabIndex = 59;
            this.nDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RenumberChannelsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(289, 308);
            this.ControlBox = false;
            this.Controls.Add(this.gbRenumber);
            this.Controls.Add(this.cbRenumber);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.cbChangeNetwork);
            this.Controls.Add(this.cbChangeName);
            this.Controls.Add(this.cbNetworkId);
            this.Controls.Add(this.tbSegmentName);
            this.Name = "RenumberChannelsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rename and Renumber Channels";
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelsPerController)).EndInit();
            this.gbRenumber.ResumeLayout(false);
            this.gbRenumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nDeviceId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tbSegmentName;
        private System.Windows.Forms.ComboBox cbNetworkId;
        private System.Windows.Forms.Label lbDeviceId;
        private System.Windows.Forms.NumericUpDown nChannelId;
        private System.Windows.Forms.CheckBox cbIncrement;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nChannelsPerController;
        private System.Windows.Forms.CheckBox cbChangeName;
        private System.Windows.Forms.CheckBox cbChangeNetwork;
        private System.Windows.Forms.Label lbDMXNote;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnOk;
        private System.Windows.Forms.CheckBox cbRenumber;
        private System.Windows.Forms.GroupBox gbRenumber;
        private System.Windows.Forms.TextBox tbIPAddress;
        private System.Windows.Forms.Label lbipAddress;
        private System.Windows.Forms.NumericUpDown nDeviceId;
    }
}
