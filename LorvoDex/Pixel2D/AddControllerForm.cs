/*
 * A dialog that collects the settings for one physical controller: network, controller id (with an
 * IP prefix on Ethernet networks), LED count, first-pixel offset, wiring direction and compression
 * mode. The caller reads these back through the public properties. Picking a network runs
 * cbNetworkId_SelectedIndexChanged, which sets isEthernet and so switches the form between the
 * Ethernet and non-Ethernet layouts. Static fields hold the last network index, IP, id and LED
 * count for all instances. OK stores them and the constructor restores them, so the next dialog
 * opens with the previous entry.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using LorvoDex.Protocols;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace LorvoDex.Pixel2D
{
    public partial class AddControllerForm : Form
    {
        static int LastSelectedNeworkIdx = 0;
        static string LastSelectedIp = "192.168.168.130";
        static int LastSelectedOutput = 0;
        static int LastSelectedChannels = 0;

        public string NetworkId
        {
            // Returns "" when nothing is selected, so callers and Manager.GetNetwork never receive
            // null from here.
            get { return cbNetworkId.SelectedItem == null ? "" : cbNetworkId.SelectedItem.ToString(); }
            set { cbNetworkId.SelectedItem = value; }
        }

        public string ControllerId    
        {
            get 
            {
                // On Ethernet the IP text and output number are joined, e.g. IP text "A" with id 3
                // gives "A#3".
                if(isEthernet)
                    return tbIPAddress.Text + "#" + nudId.Value.ToString();

               return nudId.Value.ToString();
            }
            set 
            {
                // The id is reset to 1 first. A plain integer sets only the id. Otherwise the text
                // before the first '#' goes to the IP box, and the part after it becomes the id if
                // it parses. So "A#4" gives IP "A" and id 4, while "A" alone gives IP "A" and id
                // 1.
                int id = 1;
                nudId.Value = 1;
                if (Int32.TryParse(value, out id))
                {
                    nudId.Value = id;
                    return;
                }
                string[] split = value.Split('#');
                if (split.Count() > 1 && Int32.TryParse(split[1], out id))
                {
                    nudId.Value = id;

                }
                tbIPAddress.Text = split[0];
            }
        }

        public RGB_Controller.Mode Compression
        {
            get 
            {
                try
                {
                    // Relies on the four items added in the constructor lining up by index with
                    // the Mode values. RAW is returned if the cast throws.
                    return (RGB_Controller.Mode)cbCompression.SelectedIndex;
                }
                catch
                {
                }
                return RGB_Controller.Mode.RAW;
            }
            set 
            {
                try 
                {
                    cbCompression.SelectedIndex = (int)value;
                }
                catch
                {
                } 
            }
        }

        public int NoOfLEDs
        {
            get { return nudLED.Value; }
            set { nudLED.Value = value; }
        }

        public int FirstPixelOffset
        {
            get { return nudOffset.Value; }
            set { nudOffset.Value = value; }
        }

        public bool AllowAddMutiple
        {
            get { return chkMutiple.Visible; }
            set { chkMutiple.Visible = value; }
        }

        public bool ReverseWired
        {
            get { return cbxReverseWire.Checked; }
            set { cbxReverseWire.Checked = value; }
        }                

        public int NumberToAdd
        {
            // The count field is honoured only while the multiple box is ticked; otherwise exactly
            // one controller is reported.
            get { return chkMutiple.Checked ? nudNumberToAdd.Value : 1; }
        }


        public bool _isEthernet= false;
        public bool isEthernet
        {
            get { return _isEthernet; }
            set
            {
                this.tbIPAddress.Visible = value;
                this.lbIpAddress.Visible = value;
                _isEthernet = value;
                if (value)
                {
                    this.lbControllerId.Text = "Output Id:";
                }

                // Runs on every assignment, for either branch, raising the designer maximum of
                // 255.
                this.nudLED.MaxValue = 7200;
                if(value)
                {
                    this.cbCompression.Visible = false;
                    this.lbFirmware.Visible = false;
                    this.lbCompression.Visible = false;
                }
                else
                {
                    this.cbCompression.Visible = true;
                    // The firmware note applies to items 2 and 3 (the two compression modes), the
                    // same rule as cbCompression_SelectedIndexChanged.
                    this.lbFirmware.Visible = (this.cbCompression.SelectedIndex >= 2);
                    this.lbCompression.Visible = true;
                }
            }
        }

        public AddControllerForm()
        {
            InitializeComponent();
            cbCompression.Items.Add("None");
            cbCompression.Items.Add("Encoding (Default)");
            cbCompression.Items.Add("Compression");
            cbCompression.Items.Add("Encoding + Compression");
            // Defaults to "Encoding". The compression controls stay hidden until isEthernet is set
            // to false.
            cbCompression.SelectedIndex = 1;
            cbCompression.Visible = false;
            lbCompression.Visible = false;
            lbFirmware.Visible = false;

            try 
            {
                cbNetworkId.DataSource = Manager.GetNetworkIds();
                // The saved index is restored only if the list is long enough, e.g. a saved index
                // of 2 with only two networks keeps the default selection.
                if (cbNetworkId.Items.Count > LastSelectedNeworkIdx)
                    cbNetworkId.SelectedIndex = LastSelectedNeworkIdx;

                tbIPAddress.Text = LastSelectedIp;
                nudId.Value = LastSelectedOutput;
                nudLED.Value = LastSelectedChannels;
            } catch { }
        }

        private void chkMutiple_CheckedChanged(object sender, EventArgs e)
        {
            nudNumberToAdd.Visible = chkMutiple.Checked;
            lblnoToAdd.Visible = chkMutiple.Checked;
        }

        private void cbNetworkId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A network that is not LorvoDex_v1_Ethernet, or not found, counts as non-Ethernet.
            isEthernet = (Manager.GetNetwork(NetworkId) as LorvoDex_v1_Ethernet) != null;
        }

        private void bntOk_Click(object sender, EventArgs e)
        {
            // Runs only on OK, so a cancelled dialog leaves the remembered values unchanged.
            LastSelectedNeworkIdx = cbNetworkId.SelectedIndex;
            LastSelectedIp = tbIPAddress.Text;
            LastSelectedOutput = nudId.Value;
            LastSelectedChannels = nudLED.Value;
        }

        private void cbCompression_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbFirmware.Visible = (cbCompression.SelectedIndex >= 2);
        }
    }
}
