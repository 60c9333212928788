/*
 * A dialog that gathers options for renaming a segment, moving channels to another network and
 * renumbering them, and hands the user's choices back through read-only properties. Three
 * checkboxes share one handler that enables the text box, network list or renumber group matching
 * each box. Picking a network relabels and shows or hides the address and device fields depending
 * on that network's type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorvoDex.Protocols;

namespace LorvoDex.Designer
{
    public partial class RenumberChannelsForm : Form
    {
        public RenumberChannelsForm()
        {
            InitializeComponent();
            
            // Binding the list here selects its first entry, which normally raises
            // SelectedIndexChanged, so the field layout follows that network from the start.
            cbNetworkId.DataSource= LorvoDex.Protocols.Manager.GetNetworkIds();

            // The inputs start disabled to match their unchecked boxes;
            // cbChangeName_CheckedChanged turns them on.
            this.tbSegmentName.Enabled = false;
            this.cbNetworkId.Enabled = false;
            this.gbRenumber.Enabled = false;
            
        }

        private bool deviceIdUsed=true;
       

        /// <summary>
        /// All three checkboxes raise this, so it recomputes every enabled state from all the
        /// boxes, not just the one that changed.
        /// </summary>
        private void cbChangeName_CheckedChanged(object sender, EventArgs e)
        {
            this.tbSegmentName.Enabled= this.cbChangeName.Checked;
            this.cbNetworkId.Enabled = this.cbChangeNetwork.Checked;
            this.gbRenumber.Enabled = this.cbRenumber.Checked;

        }

        internal bool ChangeNetwork
        {
            get { return this.cbChangeNetwork.Checked; }

        }

        internal string NetworkId
        {
            get { return this.cbNetworkId.SelectedValue.ToString(); }
        }

        internal bool Rename
        {
            get { return cbChangeName.Checked; }
        }

        internal string SegmentName
        {
            get { return tbSegmentName.Text; }
        }

        public int ChannelsPerController
        {
            get
            {
                // The designer limits this to 0–512 with no decimal places, so the cast loses
                // nothing.
                return (int)this.nChannelsPerController.Value;
            }
        }
        public bool autoIncrement
        {

            get
            {
                return cbIncrement.Checked;
            }
        }
        public int ChannelNo
        {
            get
            {
                // The designer limits this to 0–255, starting at 1.
                return (int)nChannelId.Value;
            }
        }

        public int DeviceNo
        {
            get
            {
                return (int)nDeviceId.Value;
            }


        }

        public bool DeviceIdUsed
        {
            get
            {
                return deviceIdUsed;
            }
        }

        public bool RenumberChannels
        {
            get {
                return cbRenumber.Checked;
            }
        }
        
        public string IPAddress
        {
            get { return tbIPAddress.Text; }

        }

        private void cbNetworkId_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SelectedValue can be null while the list has no selection, so nothing is looked up
            // then.
            if (cbNetworkId.SelectedValue != null)
            {
                LorvoDex.Protocols.IProtocol net = LorvoDex.Protocols.Manager.GetNetwork(cbNetworkId.SelectedValue.ToString());
                // These DMX-style types show the note that the device id is only a grouping aid,
                // and hide the address.
                if (net.NetworkType == "DMX" || net.NetworkType == "DMX (Velleman K8062)" || net.NetworkType=="E131")
                {
                    lbDMXNote.Visible = true;
                    
                    lbDeviceId.Text = "Device Id";
                    lbipAddress.Visible = false;
                    tbIPAddress.Visible = false;
                    
                }
                else if (net.NetworkType == "LorvoDex (Ethernet)")
                {
                    // Each time this type is selected, any address already typed is replaced by
                    // the default one.
                    lbDeviceId.Text = "Output Port";
                    tbIPAddress.Text = "192.168.168.130";
                    lbipAddress.Visible = true;
                    tbIPAddress.Visible = true;
                    lbDMXNote.Visible = false;
                }
                else
                {
                    // Any other type hides both the address and the DMX note.
                    lbipAddress.Visible = false;
                    tbIPAddress.Visible = false;
                    lbDMXNote.Visible = false;
                    lbDeviceId.Text = "Device Id";

                }
                
            }

        }


    }
}
