/*
 * Drives a panel for manual light control. It binds the network combo to Manager.GetNetworks() and
 * switches the buttons on or off by the selected network's protocol type. The On, Off and All
 * buttons send brightness commands to the selected IProtocol. The add and delete buttons change
 * Manager's network list, then rebind the combo and save the network config.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using LorvoDex.Protocols;

namespace ShowPlayer {
    public partial class DeviceControl : UserControl {
        public DeviceControl() {
            InitializeComponent();
            this.VisibleChanged += new EventHandler(DeviceControl_VisibleChanged);
        }

        /// <summary>
        /// Runs on every visibility change, both showing and hiding, so the combo is rebound to
        /// Manager's current networks each time; DisplayMember is set after DataSource so entries
        /// show each network's Description.
        /// </summary>
        void DeviceControl_VisibleChanged(object sender, EventArgs e) {
            this.cbNetworks.DataSource = Manager.GetNetworks();
            cbNetworks.DisplayMember = "Description";
            
        }

        private void cbNetworks_SelectedIndexChanged(object sender, EventArgs e) {
            // When the selection is -1 nothing changes, so the device manager button and channel
            // group keep their last enabled state.
            if (cbNetworks.SelectedIndex >= 0) {
                // Ethernet is tested before LorvoDex_v1, so an Ethernet network keeps channel
                // control off even if it would also pass the LorvoDex_v1 test.
                if (cbNetworks.SelectedValue as IProtocol is LorvoDex_v1_Ethernet) {
                    bnDeviceManager.Enabled = true;
                    gbChannelControl.Enabled = false;
                }
                else if (cbNetworks.SelectedValue as IProtocol is LorvoDex_v1) {
                    bnDeviceManager.Enabled = true;
                    gbChannelControl.Enabled = true;
                }
                else {
                    bnDeviceManager.Enabled = false;
                    gbChannelControl.Enabled = false;
                }
            }
        }

        private void bnOn_Click(object sender, EventArgs e) {
            if (cbNetworks.SelectedIndex >= 0) {
                IProtocol networkDevice = cbNetworks.SelectedValue as IProtocol;
                if (networkDevice != null) {
                    // The designer limits both boxes to 0–255 with a default of 1; the device id
                    // is passed as the decimal's text, for example "1", and the channel as an int.
                    int channel = (int)nChannelId.Value;
                    if (networkDevice is LorvoDex_v1) {
                        // LorvoDex_v1 takes zero-based channels while the box shows one-based
                        // numbers, so channel 1 is sent as 0.
                        channel--;
                    }
                    // A level of 255 turns the channel fully on.
                    networkDevice.Brightness(nDeviceId.Value.ToString(), channel, 255);
                }
            }
        }

        private void bnOff_Click(object sender, EventArgs e) {
            if (cbNetworks.SelectedIndex >= 0) {
                IProtocol networkDevice = cbNetworks.SelectedValue as IProtocol;
                if (networkDevice != null) {
                    int channel = (int)nChannelId.Value;
                    if (networkDevice is LorvoDex_v1) {
                        channel--;
                    }
                    // A level of 0 turns the channel off, with the same one-based to zero-based
                    // channel shift as bnOn_Click.
                    networkDevice.Brightness(nDeviceId.Value.ToString(), channel, 0);
                }
            }
        }

        private void bnAllOn_Click(object sender, EventArgs e) {
            if (cbNetworks.SelectedIndex >= 0) {
                IProtocol networkDevice = cbNetworks.SelectedValue as IProtocol;
                // Only LorvoDex_v1 networks can switch all channels; on any other network the
                // click does nothing.
                if (networkDevice != null && networkDevice is LorvoDex_v1) {
                    ((LorvoDex_v1)networkDevice).BrightnessAll("0", 100);
                }
            }
        }

        /// <summary>
        /// Sends device id "0" and level 0; the all-on handler sends the same id with level 100.
        /// </summary>
        private void bnAllOff_Click(object sender, EventArgs e) {
            if (cbNetworks.SelectedIndex >= 0) {
                IProtocol networkDevice = cbNetworks.SelectedValue as IProtocol;
                if (networkDevice != null && networkDevice is LorvoDex_v1) {
                    ((LorvoDex_v1)networkDevice).BrightnessAll("0", 0);
                }
            }
        }

        private void bnAddNetwork_Click(object sender, EventArgs e) {
            // The form gets a Base64 string that Encrypt builds from a comma-separated text: a
            // fixed id, the current day of year (1–366) and a fixed word.
            AddNetworkForm form = new AddNetworkForm(Encrypt("<ADD_NETWORK_TOKEN_ID>,"+DateTime.Now.DayOfYear.ToString()+",SPARE", "<ADD_NETWORK_KEY>"));
            if (form.ShowDialog() == DialogResult.OK) {
                // The combo is unbound between Disconnect and Connect, so it lets go of the old
                // network objects before reconnecting, then it is rebound and the config is saved.
                Manager.Disconnect();
                this.cbNetworks.DataSource = null;
                Manager.Connect();
                this.cbNetworks.DataSource = Manager.GetNetworks();
                cbNetworks.DisplayMember = "Description";
                Manager.SaveNetworkConfig();
            }
        }

        /// <summary>
        /// The 16-byte MD5 hash of the UTF-8 key is the TripleDES key. ECB with PKCS7 pads to
        /// 8-byte blocks: a 20-byte input becomes 24 bytes, which is 32 Base64 characters, and a
        /// 16-byte input still gains a full padding block to make 24 bytes.
        /// </summary>
        internal static string Encrypt(string toEncrypt, string securityKey) {
            byte[] keyArray;
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();


            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        private void bnDeleteNetwork_Click(object sender, EventArgs e) {
            if (cbNetworks.SelectedIndex >= 0) {
                // Only Yes deletes; No and Cancel both leave the network in place.
                if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to delete network '" + ((IProtocol)cbNetworks.SelectedValue).Description + "'",
                    "Delete Network", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // Removes the network by its NetworkId, then rebinds the combo and saves
                        // the config so the removal persists.
                        Manager.RemoveNetwork(((IProtocol)cbNetworks.SelectedValue).NetworkId);
                        this.cbNetworks.DataSource = Manager.GetNetworks();
                        cbNetworks.DisplayMember = "Description";
                        Manager.SaveNetworkConfig();
                }
            }
        }

        private void bnDeviceManager_Click(object sender, EventArgs e) {
            // Any exception from refreshing the networks or from the modal device manager dialog
            // is caught and discarded, leaving the panel unchanged.
            try {
                Manager.GetNetworks();
                LorvoDex.DeviceManager.DeviceManagerV2 form = new LorvoDex.DeviceManager.DeviceManagerV2(false);
                form.ShowDialog();
            } catch {}
        }
   }
}
