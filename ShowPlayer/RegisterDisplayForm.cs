/*
 * Loads, edits and saves one display registration, a RegisterDisplay kept in a static field that
 * every instance of this form shares and that is stored as XML under the user's application-data
 * folder. Building the form loads or creates that record and copies it into the controls. Save
 * validates the controls, copies them back into the same record, writes the file and closes with
 * OK. The postcode lookup fills the coordinate boxes from a web service, and one shared radio
 * handler shows or hides the audio-streaming settings. GetDisplayRegistration and
 * DeserialiseFromFile are not private, so other code can reach the record without opening the
 * form.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using Newtonsoft.Json.Linq;
using Lorvodex.AudioStream;

namespace ShowPlayer
{
    public partial class RegisterDisplayForm : Form
    {
        /// <summary>
        /// Lazily filled by GetDisplayRegistration or DeserialiseFromFile. It stays cached for the
        /// life of the process, so edits made by one form are seen by later callers.
        /// </summary>
        private static RegisterDisplay display;

        /// <summary>
        /// Where postcodes are looked up; appSettings "PostcodeLookupUrl" points it elsewhere.
        /// </summary>
        internal static string PostcodeLookupUrl = System.Configuration.ConfigurationManager.AppSettings["PostcodeLookupUrl"] ?? "http://api.postcodes.io/postcodes/";

        /// <summary>
        /// InitializeComponent must run before PopulateForm, which writes into the controls. The
        /// last line overrides the designer's SelectedTabIndex so the form opens on the Details
        /// tab.
        /// </summary>
        public RegisterDisplayForm()
        {
            InitializeComponent();
            GetDisplayRegistration();
            PopulateForm();
            superTabControl1.SelectedTab = superTabItem1;
        }

        /// <summary>
        /// Returns the cached record. If none is cached, it loads one from file. If loading fails,
        /// it makes a fresh record with a new GUID and tries to save it, ignoring a failed save.
        /// Any other exception yields null, which PopulateForm treats as nothing to show.
        /// </summary>
        internal static RegisterDisplay GetDisplayRegistration()
        {
            try
            {
                if (display == null)
                {
                    // The null check covers a load that ends with display left null as well as a
                    // failed load.
                    if (!DeserialiseFromFile() || display == null)
                    {
                        display = new RegisterDisplay();
                        display.ShowPlayerId = Guid.NewGuid().ToString();
                        try
                        {
                            SerialiseToFile();
                        }
                        catch
                        {
                        }
                    }
                }
                return display;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            if (GetDetailsFromForm())
            {
                if (!SerialiseToFile())
                {
                    MessageBoxEx.Show("Failed to save Registration Details.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns false when there is no record or when any step throws. It clears ApplicationKey
        /// on the shared in-memory record before writing, so that value never reaches the file.
        /// </summary>
        private static bool SerialiseToFile()
        {
            // The LorvoDex folder must already exist; otherwise Save throws and this returns
            // false.
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "registration.xml");
            if (display == null)
            {
                return false;
            }
            display.ApplicationKey = "";
            try
            {
                XmlDocument document = new XmlDocument();
                XmlSerializer serializer = new XmlSerializer(display.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, display);
                    // Rewinds the stream after serialising. Otherwise Load would start reading at
                    // the end and fail.
                    stream.Position = 0L;
                    document.Load(stream);
                    document.Save(fileName);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Reads the same path that SerialiseToFile writes. It returns false if the file is absent
        /// or cannot be parsed. External DTDs and resolvers are turned off in both readers.
        /// </summary>
        public static bool DeserialiseFromFile()
        {
            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "registration.xml");
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(fileName);
                using (StringReader stringReader = new StringReader(document.OuterXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RegisterDisplay));
                    using (XmlTextReader reader = new XmlTextReader(stringReader) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
                    {
                        display = serializer.Deserialize(reader) as RegisterDisplay;
                        // An empty ShowPlayerId gets a new GUID here, but it is only written to
                        // disk by a later SerialiseToFile.
                        if (string.IsNullOrEmpty(display.ShowPlayerId))
                        {
                            display.ShowPlayerId = Guid.NewGuid().ToString();
                        }
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, showing its message. Fields assigned
        /// before a failing check stay changed in the shared record, though nothing is saved until
        /// the checks pass.
        /// </summary>
        private bool GetDetailsFromForm()
        {
            try
            {
                if (string.IsNullOrEmpty(tbDisplayName.Text))
                {
                    MessageBoxEx.Show("Please enter a name for your  display.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                display.DisplayName = tbDisplayName.Text;
                display.Address1 = tbAddress1.Text;
                display.Address2 = tbAddress2.Text;
                display.Address3 = tbAddress3.Text;
                display.Address4 = tbAddress4.Text;
                display.Postcode = tbPostcode.Text;
                display.About = tbAbout.Text;
                display.WebsiteURL = tbWebsite.Text;
                // Parses with the current culture straight into the record's fields. Empty text
                // fails here, while a parsable value such as 181 passes and is caught by the range
                // check below.
                if (!double.TryParse(tbLongitude.Text, out display.Longitude))
                {
                    MessageBoxEx.Show("Longitude value is incorrect.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!double.TryParse(tbLatitude.Text, out display.Latitude))
                {
                    MessageBoxEx.Show("Latitude value is incorrect.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (display.Latitude < -90d || display.Latitude > 90d || display.Longitude < -180d || display.Longitude > 180d)
                {
                    MessageBoxEx.Show("Please check the Latitude/longitude values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // Combines the date part of one picker with the time part of the other. For
                // example, a from-date of 15 Dec 2019 and a from-time of 17:00 give 15 Dec 2019
                // 17:00.
                display.StartDate = dtiFromDate.Value.Date + dtiFromTime.Value.TimeOfDay;
                display.EndDate = dtiToDate.Value.Date + dtiToTime.Value.TimeOfDay;
                // Any year before 2019 is treated as a date that was never entered.
                if (display.StartDate.Year < 2019 || display.EndDate.Year < 2019)
                {
                    MessageBoxEx.Show("Please enter dates for your display.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // Compares full date-times. A single-day display whose finish time is earlier than
                // its start time is rejected.
                if (display.StartDate > display.EndDate)
                {
                    MessageBoxEx.Show("End date should be after the Start date.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                display.DaysOfWeek = GetDaysOfWeek();
                // Zero means no day box is ticked.
                if (display.DaysOfWeek == 0)
                {
                    MessageBoxEx.Show("Please select the Days that your display runs.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!string.IsNullOrEmpty(tbDonations.Text.Trim()) && !tbDonations.Text.StartsWith("https://") && !tbDonations.Text.StartsWith("http://"))
                {
                    MessageBoxEx.Show("Please prefix the Donations URL with https:// or http://", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!string.IsNullOrEmpty(tbCharityWebsite.Text.Trim()) && !tbCharityWebsite.Text.StartsWith("https://") && !tbCharityWebsite.Text.StartsWith("http://"))
                {
                    MessageBoxEx.Show("Please prefix the Charity Website URL with https:// or http://", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!string.IsNullOrEmpty(tbCharityLogo.Text.Trim()) && !tbCharityLogo.Text.StartsWith("https://") && !tbCharityLogo.Text.StartsWith("http://"))
                {
                    MessageBoxEx.Show("Please prefix the Charity Logo URL with https:// or http://", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (!string.IsNullOrEmpty(tbWebsite.Text.Trim()) && !tbWebsite.Text.StartsWith("https://") && !tbWebsite.Text.StartsWith("http://"))
                {
                    MessageBoxEx.Show("Please prefix the Website URL with https:// or http://", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                IPAddress address;
                // A control reports Visible as false while its group panel is hidden. When
                // Disabled or Cloud is selected, the IP and port checks are skipped.
                if (tbIPStreamAddress.Visible && tbIPStreamAddress.Enabled && !IPAddress.TryParse(tbIPStreamAddress.Text, out address))
                {
                    MessageBoxEx.Show("Please enter a valid IP address for Audio Streaming", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if (tbAudioPort.Visible && tbAudioPort.Enabled)
                {
                    int port;
                    // Accepts only 1 to 65535. For example, "70000" and "0" both fail.
                    if (!int.TryParse(tbAudioPort.Text, out port) || port < 1 || port > 65535)
                    {
                        MessageBoxEx.Show("Please enter a valid port number for Audio Streaming", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                display.CharityName = tbCharityName.Text;
                display.CharityURL = tbCharityWebsite.Text;
                display.CharityLogoURL = tbCharityLogo.Text;
                display.DonationsURL = tbDonations.Text;
                display.AllowReviews = cbReviews.Checked;
                display.AllowMessages = cbMessages.Checked;
                display.AllowInteractiveShows = cbInteractive.Checked;
                display.ApplicationKey = "";
                display.overwrite = cbOverwrite.Checked;
                // Fixed at 1 for every save; no control feeds it.
                display.maxQueue = 1;
                display.ShowOnWebsite = cbWebsite.Checked;
                // When no radio is checked, the final else applies Disabled. Max connections is
                // copied only for the WAN and LAN/WiFi branches, so Cloud and Disabled leave the
                // previous value in place.
                if (rbAudioStreamWAN.Checked)
                {
                    display.SetAudioStream_WAN(tbIPStreamAddress.Text, tbAudioPort.Text);
                    display.AudioStreamMaxConnections = (int)nudMaxAudioClients.Value;
                }
                else if (rbAudioStreamWIFI.Checked)
                {
                    // An empty SSID registers plain LAN streaming. Otherwise the SSID and password
                    // go with the record as WiFi streaming.
                    if (string.IsNullOrEmpty(tbWifiSSID.Text))
                    {
                        display.SetAudioStream_LAN(tbIPStreamAddress.Text, tbAudioPort.Text);
                    }
                    else
                    {
                        display.SetAudioStream_WIFI(tbIPStreamAddress.Text, tbAudioPort.Text, tbWifiSSID.Text, tbWifiPwd.Text);
                    }
                    display.AudioStreamMaxConnections = (int)nudMaxAudioClients.Value;
                }
                else if (rbAudioStreamCloud.Checked)
                {
                    display.SetAudioStream_CLOUD();
                }
                else
                {
                    display.SetAudioStream_DISABLED();
                }
                return true;
            }
            catch (Exception)
            {
                // Any unexpected exception returns false with no message, so the Save click then
                // does nothing visible.
                return false;
            }
        }

        /// <summary>
        /// Copies the shared record into the controls. Setting a radio's Checked raises
        /// rbAudioStreamDisabled_CheckedChanged, which shows the matching panels and, for WAN,
        /// fetches the public IP.
        /// </summary>
        private void PopulateForm()
        {
            if (display == null)
            {
                return;
            }
            tbDisplayName.Text = display.DisplayName;
            tbAddress1.Text = display.Address1;
            tbAddress2.Text = display.Address2;
            tbAddress3.Text = display.Address3;
            tbAddress4.Text = display.Address4;
            tbPostcode.Text = display.Postcode;
            tbAbout.Text = display.About;
            tbWebsite.Text = display.WebsiteURL;
            tbLongitude.Text = display.Longitude.ToString();
            tbLatitude.Text = display.Latitude.ToString();
            dtiFromDate.Value = display.StartDate;
            dtiToDate.Value = display.EndDate;
            dtiFromTime.Value = display.StartDate;
            dtiToTime.Value = display.EndDate;
            SetDaysOfWeek(display.DaysOfWeek);
            tbCharityName.Text = display.CharityName;
            tbCharityWebsite.Text = display.CharityURL;
            tbCharityLogo.Text = display.CharityLogoURL;
            tbDonations.Text = display.DonationsURL;
            cbReviews.Checked = display.AllowReviews;
            cbMessages.Checked = display.AllowMessages;
            cbInteractive.Checked = display.AllowInteractiveShows;
            cbWebsite.Checked = display.ShowOnWebsite;
            switch (display.AudioStreamType)
            {
                case RegisterDisplay.EAudioStreamType.DISABLED:
                    rbAudioStreamDisabled.Checked = true;
                    break;
                case RegisterDisplay.EAudioStreamType.WAN:
                    rbAudioStreamWAN.Checked = true;
                    tbAudioPort.Text = display.AudioStreamPort.ToString();
                    // For WAN, the IP box shows the current public IP rather than any stored
                    // address.
                    tbIPStreamAddress.Text = AudioUtilities.GetPublicIP();
                    break;
                case RegisterDisplay.EAudioStreamType.LAN:
                    rbAudioStreamWIFI.Checked = true;
                    tbAudioPort.Text = display.AudioStreamPort.ToString();
                    tbIPStreamAddress.Text = display.AudioStreamIP;
                    // LAN records have no WiFi credentials, so the boxes are emptied in case of
                    // earlier text.
                    tbWifiSSID.Text = "";
                    tbWifiPwd.Text = "";
                    break;
                case RegisterDisplay.EAudioStreamType.WIFI:
                    rbAudioStreamWIFI.Checked = true;
                    tbAudioPort.Text = display.AudioStreamPort.ToString();
                    tbIPStreamAddress.Text = display.AudioStreamIP;
                    tbWifiSSID.Text = display.AudioStreamWIFI_SSID;
                    tbWifiPwd.Text = display.AudioStreamWIFI_PWD;
                    break;
                case RegisterDisplay.EAudioStreamType.CLOUD_SERVICE:
                    rbAudioStreamCloud.Checked = true;
                    break;
            }
            // NumericUpDown throws if the stored value falls outside its 0 to 1000 range. This
            // call sits outside any try block in the constructor path.
            nudMaxAudioClients.Value = (decimal)display.AudioStreamMaxConnections;
        }

        /// <summary>
        /// Packs the ticked days into bits, with Mon as 1 doubling up to Sun as 64. For example,
        /// Fri, Sat and Sun give 16 + 32 + 64 = 112, which fits in a byte because the maximum is
        /// 127.
        /// </summary>
        private byte GetDaysOfWeek()
        {
            return (byte)((cbMon.Checked ? 1 : 0)
                | (cbTue.Checked ? 2 : 0)
                | (cbWed.Checked ? 4 : 0)
                | (cbThu.Checked ? 8 : 0)
                | (cbFri.Checked ? 16 : 0)
                | (cbSat.Checked ? 32 : 0)
                | (cbSun.Checked ? 64 : 0));
        }

        /// <summary>
        /// Reverses GetDaysOfWeek. Bits above 64 are ignored, so 112 ticks only Fri, Sat and Sun.
        /// </summary>
        private void SetDaysOfWeek(int value)
        {
            cbMon.Checked = (value & 1) > 0;
            cbTue.Checked = (value & 2) > 0;
            cbWed.Checked = (value & 4) > 0;
            cbThu.Checked = (value & 8) > 0;
            cbFri.Checked = (value & 16) > 0;
            cbSat.Checked = (value & 32) > 0;
            cbSun.Checked = (value & 64) > 0;
        }

        /// <summary>
        /// Sends a GET to PostcodeLookupUrl with the postcode text appended as typed. It expects
        /// JSON holding result.latitude and result.longitude. Network errors, non-success responses
        /// that make GetResponse throw, and missing keys all end in the same failure message.
        /// </summary>
        private void bnLookup_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbPostcode.Text))
            {
                MessageBoxEx.Show("Please enter a postcode", "Postcode Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(PostcodeLookupUrl + tbPostcode.Text);
                request.Method = "GET";
                string json = "";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            json = reader.ReadToEnd();
                        }
                    }
                }
                // The coordinates are written as text and are checked for format and range only
                // when Save runs.
                tbLatitude.Text = JObject.Parse(json)["result"]["latitude"].ToString();
                tbLongitude.Text = JObject.Parse(json)["result"]["longitude"].ToString();
            }
            catch (Exception)
            {
                MessageBoxEx.Show("Address lookup failed. Please check the postcode", "Lookup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to all four audio radios. The port group appears for WAN or WiFi, and the WiFi
        /// group only for WiFi. WAN locks the IP box, hides Get My IP and fills in the public IP.
        /// </summary>
        private void rbAudioStreamDisabled_CheckedChanged(object sender, EventArgs e)
        {
            gbAudioPortConfig.Visible = rbAudioStreamWAN.Checked || rbAudioStreamWIFI.Checked;
            gbWiFiConfig.Visible = rbAudioStreamWIFI.Checked;
            tbIPStreamAddress.ReadOnly = rbAudioStreamWAN.Checked;
            bnGetMyIP.Visible = !rbAudioStreamWAN.Checked;
            if (rbAudioStreamWAN.Checked)
            {
                tbIPStreamAddress.Text = AudioUtilities.GetPublicIP();
            }
        }

        private void bnGetMyIP_Click(object sender, EventArgs e)
        {
            // Fills in the local address for LAN or WiFi streaming. The box stays editable in that
            // mode.
            tbIPStreamAddress.Text = AudioUtilities.GetLocalIP();
        }
    }
}
