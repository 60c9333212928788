/*
 * Collects the settings for a new network, checks them against the networks Manager already holds
 * and the licence limit, then asks Manager to add it. The constructor fills the type, port and
 * baud lists and proposes the first free id. cbType_SelectedIndexChanged enables the port and baud
 * fields only for the types that use them, and bnOk_Click reads only the enabled fields.
 * GetUSBDevices queries WMI for every Plug and Play entity and takes the COM port from matching
 * captions; GetUSBSerialDevices keeps those with a port so one can be preselected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Adds one network to Manager: its type, id and, for serial types, the port and baud rate.
    /// The application key is handed on to the new network. Closes with DialogResult.OK once the
    /// network has been added.
    /// </summary>
    public partial class AddNetworkForm : Form
    {
        private string applicationKey;

        public AddNetworkForm(string applicationKey)
        {
            InitializeComponent();
            this.applicationKey = applicationKey;

            foreach (string type in LicenceManager.SupportedControllers)
            {
                // E131 networks are only made from a saved configuration
                if (type != "E131")
                    cbType.Items.Add(type);
            }
            // Setting the index raises SelectedIndexChanged, so the port and baud fields are
            // enabled or disabled for the first type before the form shows.
            cbType.SelectedIndex = 0;

            cbPort.Items.AddRange(SerialPort.GetPortNames());
            List<DeviceInfo> devices = GetUSBSerialDevices();
            // A USB serial port found through WMI is preferred over the first name SerialPort
            // reports; null (failed query) and an empty list both fall back to that list.
            if (devices != null && devices.Count > 0)
                cbPort.Text = devices[0].ComPort;
            else if (cbPort.Items.Count > 0)
                cbPort.SelectedIndex = 0;

            cbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200", "250000", "500000", "1000000" });
            cbBaud.Text = "57600";

            int n = 1;
            // Probes "Net 1", "Net 2" and so on, and takes the first id Manager does not report;
            // with Net 1 and Net 2 taken the box shows "Net 3".
            while (Manager.DoesNetworkExist("Net " + n, ""))
                n++;
            tbNetworkId.Text = "Net " + n;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool serial = cbType.Text == "LorvoDex" || cbType.Text == "DMX";
            cbPort.Enabled = serial;
            // Only LorvoDex takes a baud rate, DMX takes a port only, and every other type takes
            // neither.
            cbBaud.Enabled = cbType.Text == "LorvoDex";
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            string networkId = tbNetworkId.Text.Trim();
            // A disabled field is read as an empty port or the default 57600 baud, so values left
            // over from another type are not passed on.
            string port = cbPort.Enabled ? cbPort.Text.Trim() : "";
            int baud = 57600;

            // A failed parse sets baud to 0, but the method returns before baud is used.
            if (networkId.Length == 0 || (cbPort.Enabled && port.Length == 0) || (cbBaud.Enabled && !int.TryParse(cbBaud.Text, out baud)))
            {
                // The message names only the enabled fields; for LorvoDex it reads "Please enter a
                // network id, a port and a baud rate."
                MessageBox.Show("Please enter a network id" + (cbPort.Enabled ? ", a port" : "") + (cbBaud.Enabled ? " and a baud rate." : "."), "Add Network", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (Manager.DoesNetworkExist(networkId, port))
            {
                MessageBox.Show("A network with this id or port already exists.", "Add Network", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // the licence limit on networks applies here as it does when the configuration is opened
            if (!Manager.SupportMutipleNetworks && Manager.GetNetworks().Length > 0)
            {
                LicenceManager.DisplayLicenceWarning("Your current licence only allows the use of one network.");
                return;
            }

            // If AddNetwork returns false, the form stays open with no message from here, so the
            // user can change the values or cancel.
            if (Manager.AddNetwork(cbType.Text, networkId, port, baud, applicationKey))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns null rather than an empty list when the WMI query fails, so callers must check
        /// for null.
        /// </summary>
        public static List<DeviceInfo> GetUSBSerialDevices()
        {
            try
            {
                // Any exception from the WMI query or from the filter becomes null.
                return GetUSBDevices().Where(x => x.ComPort != null && x.ComPort.Length > 0).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static List<DeviceInfo> GetUSBDevices()
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();

            ManagementObjectCollection collection;
            // The searcher is disposed right after Get; the collection it returned is kept, then
            // disposed once the loop has read it.
            using (var searcher = new ManagementObjectSearcher(@"Select * From Win32_PnPEntity"))
                collection = searcher.Get();

            foreach (var device in collection)
            {
                DeviceInfo d = new DeviceInfo();
                d.DeviceID = (string)device.GetPropertyValue("DeviceID");
                d.PNPDeviceID = (string)device.GetPropertyValue("PNPDeviceID");
                d.Description = (string)device.GetPropertyValue("Description");
                d.Name = (string)device.GetPropertyValue("Name");
                d.Caption = (string)device.GetPropertyValue("Caption");
                d.Service = (string)device.GetPropertyValue("Service");

                // "USB Serial Port (COM5)" gives "COM5"; other devices keep ComPort null
                if ((d.Description != null && d.Service != null && d.Caption != null) &&
                (d.Description.Contains("Serial") && d.Service == "FTSER2K" && d.Caption.Contains("(COM")))
                {
                    // LastIndexOf takes the last "(COM" group, and Replace strips every
                    // parenthesis, so any text after ")" stays: "(COM5) x" becomes "COM5 x".
                    d.ComPort = d.Caption.Substring(d.Caption.LastIndexOf("(COM")).Replace("(", string.Empty).Replace(")", string.Empty);
                }
                // Every entity is added, with or without a port, so this returns all PnP devices
                // and leaves the filtering to callers.
                devices.Add(d);
            }
            collection.Dispose();
            return devices;
        }

        /// <summary>
        /// One record per WMI entity; the string casts leave a property null when WMI gives no
        /// value for it.
        /// </summary>
        public class DeviceInfo
        {
            public string Name { get; set; }
            public string DeviceID { get; set; }
            public string PNPDeviceID { get; set; }
            public string Description { get; set; }
            public string Caption { get; set; }
            public string Service { get; set; }
            public string ComPort { get; set; }
        }
    }
}
