using System.Windows.Forms;

namespace LorvoDex.Protocols
{
    partial class AddNetworkForm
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
            this.lbType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbNetworkId = new System.Windows.Forms.Label();
            this.tbNetworkId = new System.Windows.Forms.TextBox();
            this.lbPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.lbBaud = new System.Windows.Forms.Label();
            this.cbBaud = new System.Windows.Forms.ComboBox();
            this.bnOk = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.Location = new System.Drawing.Point(12, 15);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(90, 21);
            this.lbType.Text = "Network Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(108, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(180, 21);
            this.cbType.TabIndex = 0;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lbNetworkId
            // 
            this.lbNetworkId.Location = new System.Drawing.Point(12, 42);
            this.lbNetworkId.Name = "lbNetworkId";
            this.lbNetworkId.Size = new System.Drawing.Size(90, 21);
            this.lbNetworkId.Text = "Network Id";
            // 
            // tbNetworkId
            // 
            this.tbNetworkId.Location = new System.Drawing.Point(108, 39);
            this.tbNetworkId.Name = "tbNetworkId";
            this.tbNetworkId.Size = new System.Drawing.Size(180, 20);
            this.tbNetworkId.TabIndex = 1;
            // 
            // lbPort
            // 
            this.lbPort.Location = new System.Drawing.Point(12, 69);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(90, 21);
            this.lbPort.Text = "Port";
            // 
            // cbPort
            // 
            this.cbPort.Location = new System.Drawing.Point(108, 66);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(180, 21);
            this.cbPort.TabIndex = 2;
            // 
            // lbBaud
            // 
            this.lbBaud.Location = new System.Drawing.Point(12, 96);
            this.lbBaud.Name = "lbBaud";
            this.lbBaud.Size = new System.Drawing.Size(90, 21);
            this.lbBaud.Text = "Baud Rate";
            // 
            // cbBaud
            // 
            this.cbBaud.Location = new System.Drawing.Point(108, 93);
            this.cbBaud.Name = "cbBaud";
            this.cbBaud.Size = new System.Drawing.Size(180, 21);
            this.cbBaud.TabIndex = 3;
            // 
            // bnOk
            // 
            this.bnOk.Location = new System.Drawing.Point(132, 128);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 23);
            this.bnOk.TabIndex = 4;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Location = new System.Drawing.Point(213, 128);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.TabIndex = 5;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // AddNetworkForm
            // 
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(300, 163);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lbNetworkId);
            this.Controls.Add(this.tbNetworkId);
            this.Controls.Add(this.lbPort);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lbBaud);
            this.Controls.Add(this.cbBaud);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNetworkForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Network";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lbType;
        private ComboBox cbType;
        private Label lbNetworkId;
        private TextBox tbNetworkId;
        private Label lbPort;
        private ComboBox cbPort;
        private Label lbBaud;
        private ComboBox cbBaud;
        private Button bnOk;
        private Button bnCancel;
    }
}
