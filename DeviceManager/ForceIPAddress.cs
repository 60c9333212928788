/*
 * A fixed dialog that collects an IP address and subnet mask; the caller reads them after the OK
 * or Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Asks for the static address and subnet mask that EthernetControl forces onto a controller
    /// that cannot be reached (sent to all controllers on the multicast group).
    /// </summary>
    public class ForceIPAddress : Form
    {
        private LabelX lbInfo;
        private LabelX lbAddress;
        private DevComponents.Editors.IpAddressInput ipAddress;
        private LabelX lbMask;
        private DevComponents.Editors.IpAddressInput ipMask;
        private ButtonX bnOK;
        private ButtonX bnCancel;

        /// <summary>
        /// Both properties pass straight to the input controls, so values set before showing become
        /// the defaults; the mask starts at 255.255.255.0.
        /// </summary>
        public string IpAddress { get { return ipAddress.Value; } set { ipAddress.Value = value; } }
        public string IpMask { get { return ipMask.Value; } set { ipMask.Value = value; } }

        public ForceIPAddress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbInfo = new LabelX();
            this.lbAddress = new LabelX();
            this.ipAddress = new DevComponents.Editors.IpAddressInput();
            this.lbMask = new LabelX();
            this.ipMask = new DevComponents.Editors.IpAddressInput();
            this.bnOK = new ButtonX();
            this.bnCancel = new ButtonX();
            this.SuspendLayout();
            this.lbInfo.Location = new Point(12, 8);
            this.lbInfo.Size = new Size(300, 34);
            this.lbInfo.WordWrap = true;
            this.lbInfo.Text = "Sets a static address on every controller that hears the request.";
            this.lbAddress.Location = new Point(12, 50);
            this.lbAddress.Size = new Size(90, 20);
            this.lbAddress.Text = "IP Address";
            this.ipAddress.Location = new Point(110, 48);
            this.ipAddress.Size = new Size(150, 20);
            this.ipAddress.Name = "ipAddress";
            this.lbMask.Location = new Point(12, 78);
            this.lbMask.Size = new Size(90, 20);
            this.lbMask.Text = "Subnet Mask";
            this.ipMask.Location = new Point(110, 76);
            this.ipMask.Size = new Size(150, 20);
            this.ipMask.Name = "ipMask";
            this.ipMask.Value = "255.255.255.0";
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(110, 110);
            this.bnOK.Size = new Size(75, 26);
            this.bnOK.Text = "OK";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(190, 110);
            this.bnCancel.Size = new Size(75, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(320, 146);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.lbMask);
            this.Controls.Add(this.ipMask);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Force IP Address";
            this.ResumeLayout(false);
        }
    }
}
