/*
 * Obtains and checks a channel licence for one controller, lets the user choose how many channels
 * to allocate, and then sends a registration packet to the device. With no licence key, the
 * constructor sends an encrypted registration string to the licence web service and uses the key
 * it returns; a supplied key is used as given. Either key is decrypted and checked against the
 * controller type and serial number, and a match fills the read-only totals and the allocation
 * spinner. The constructor records failure in isValid and errorText. Confirm reports the
 * allocation online when the key came from the service, then builds the packet passed to
 * net.Registered.
 */
using LorvoDex.DeviceManager.LicenceWebService;
using LorvoDex.Protocols;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    internal partial class LicenceDetailsForm : Form
    {
        LorvoDex_v1_Ethernet net;
        string ipAddress;
        /// <summary>
        /// True only when ParseLicenceKey accepted the key; stays false when online registration
        /// fails or the service returns a message.
        /// </summary>
        internal bool isValid { get { return _valid; } }
        bool _valid;
        uint serialNo;
        /// <summary>
        /// Set only when the key came from the web service; bnConfirm_Click uses it to decide
        /// whether to report the activation back.
        /// </summary>
        bool online;
        /// <summary>
        /// Empty when the key is valid; otherwise holds the service's message or one of the two
        /// fixed messages set in the constructor.
        /// </summary>
        private string _errorText = "";
        internal string errorText { get { return _errorText; } }
        internal LicenceDetailsForm(LorvoDex_v1_Ethernet net, string ipAddress, string licenceKey, string controllerType,
            string firmwareVersion,string email,uint serialNo)
        {
            InitializeComponent();
            this.net = net;
            this.ipAddress = ipAddress;
            this.serialNo = serialNo;
            if (licenceKey == "")
            {
                //attempt online licencing
                try
                {

                    // The registration fields are joined with commas in a fixed order (leading
                    // fixed text, controller type, serial, firmware, email), then encrypted and
                    // base64-encoded by Encrypt before sending.
                    string args = Encrypt("SL DevReg V1.0," + controllerType + "," + serialNo.ToString() + "," + firmwareVersion + "," + email,
                        "YOUR-SECURITY-KEY");
                    // The service address is a setting; Transport security is used for an https address.
                    string serviceUrl = Properties.Settings.Default.LicenceServiceUrl;
                    // The binding's security mode follows the address scheme, so the same code
                    // serves both http and https settings.
                    var basicHttpBinding = new System.ServiceModel.BasicHttpBinding(serviceUrl.StartsWith("https:") ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);
                    var endpointAddress = new System.ServiceModel.EndpointAddress(serviceUrl);
                    DeviceSoapClient webServices = new DeviceSoapClient(basicHttpBinding, endpointAddress);
                    // Any failure while building the client or making the call lands in the catch
                    // below, which treats online registration as unavailable.
                    LicenceResponse req = webServices.Validate(args);
                    licenceKey = req.licenceKey;
                    webServices.Close();
                    
                    // A non-empty responseText means the service refused the request; its text
                    // becomes the error and parsing is skipped.
                    if (req.responseText != "")
                    {
                        _errorText = req.responseText;
                        _valid = false;
                        return;
                    }
                    licenceKey = req.licenceKey;
                    // Remembered so that Confirm reports the allocation back to the same service.
                    online = true;
                }
                catch (Exception)
                {
                    _errorText = "Online registration is not currently available. Please try later or use the Offline Registration";
                    _valid = false;
                    return;
                }
            }
            // Reached with either the caller's key or the one from the service. An empty or
            // undecryptable key fails here, because Decrypt then returns an empty string, which
            // splits into a single field.
            _valid = ParseLicenceKey(licenceKey, controllerType, serialNo);
            if (!_valid)
                _errorText = "Invalid Licence Key";
        }

        /// <summary>
        /// Uses the MD5 hash of securityKey as a 16-byte Triple DES key, encrypts the UTF-8 bytes
        /// in ECB mode with PKCS7 padding, and returns base64. Decrypt derives its key the same
        /// way, so text round-trips only when both sides pass the same securityKey.
        /// </summary>
        private string Encrypt(string toEncrypt, string securityKey)
        {
            byte[] keyArray;
            byte[] encryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
            hashmd5.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(encryptArray, 0, encryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Reverses Encrypt. Bad base64, padding broken by a wrong key, or any other failure
        /// returns an empty string instead of throwing, and ParseLicenceKey then rejects that by
        /// field count.
        /// </summary>
        private string Decrypt(string cipherString, string securityKey)
        {
            try
            {
                byte[] keyArray;
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);

                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
                hashmd5.Clear();

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();

                return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Expects five comma-separated fields after decryption: a mode flag, controller type,
        /// serial number, total channels and channels available. A wrong field count, a non-integer
        /// number, or a mismatch with this device's type or serial returns false before any control
        /// is touched.
        /// </summary>
        private bool ParseLicenceKey(string key,string devControllerType,uint devSerialNo)
        {
            string[] req = Decrypt(key, "").Split(',');
            int reqSerial = 0;
            int reqChannels = 0;
            int reqAvailable = 0;
            if (req.Count() != 5)
                return false;
            if (!int.TryParse(req[2], out reqSerial))
                return false;
            if (!int.TryParse(req[3], out reqChannels))
                return false;
            if (!int.TryParse(req[4], out reqAvailable))
                return false;
            if (req[1] != devControllerType)
                return false;
            // The int serial from the key is compared with the uint device serial as long values,
            // so a negative serial in the key never matches.
            if (reqSerial != devSerialNo)
                return false;

            // Any flag other than A disables the spinner, so the full available count set below is
            // allocated unchanged.
            if (req[0]!="A")
                nudToAllocate.Enabled = false;
            // Maximum is set before Value because NumericUpDown throws when Value lies outside
            // Minimum..Maximum. With 250 available, setting Value first would exceed the default
            // Maximum of 100.
            nudToAllocate.Maximum = reqAvailable;
            nudToAllocate.Value = reqAvailable;
            // Minimum is raised to 1 only after Value is placed. When zero or fewer channels are
            // available, NumericUpDown lifts Maximum and Value to 1, and Confirm is disabled
            // below.
            nudToAllocate.Minimum = 1;
            tbTotal.Text = reqChannels.ToString();
            tbAvailable.Text = reqAvailable.ToString();
            if (reqAvailable <= 0)
                bnConfirm.Enabled = false;
            return true;
        }

        /// <summary>
        /// Leaves the device untouched and closes with DialogResult.Cancel.
        /// </summary>
        private void bnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Reports the chosen allocation to the web service only for keys obtained online. Any
        /// failure there is swallowed, so the device is still registered locally.
        /// </summary>
        private void bnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (online)
                {
                    string args = Encrypt("SL DevReg V1.0," + serialNo.ToString() + "," + nudToAllocate.Value.ToString(),
                        "YOUR-SECURITY-KEY");
                    // The service address is a setting; Transport security is used for an https address.
                    string serviceUrl = Properties.Settings.Default.LicenceServiceUrl;
                    var basicHttpBinding = new System.ServiceModel.BasicHttpBinding(serviceUrl.StartsWith("https:") ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);
                    var endpointAddress = new System.ServiceModel.EndpointAddress(serviceUrl);
                    DeviceSoapClient webServices = new DeviceSoapClient(basicHttpBinding, endpointAddress);
                    webServices.Activated(args);
                    webServices.Close();
                }
            }
            catch (Exception)
            {
            }


            // The ten-byte packet holds the low 16 bits of the serial and of the channel count,
            // each high byte first. For example, serial 300 with 4 channels gives 0x01 0x2C 0x00
            // 0x04. These are followed by a random byte, four bytes derived from both values, and
            // a final random byte.
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)(serialNo >> 8));
            bytes.Add((byte)(serialNo & 0xff));
            int channels = (int)nudToAllocate.Value;
            bytes.Add((byte)(channels >> 8));
            bytes.Add((byte)(channels & 0xff));
            // Next(255) yields 0 to 254, so each random byte falls in that range.
            Random r = new Random();
            bytes.Add((byte)(r.Next(255)));
            //encrypted data
            bytes.Add((byte)((serialNo*3 | 81) + channels));
            // Each derived byte keeps only the low 8 bits of its value. With serial 300 and 4
            // channels, the byte above is (900 | 81) + 4 = 985, stored as 217, and this one is
            // (300 + 4) ^ 45 = 285, stored as 29.
            bytes.Add((byte)((serialNo + channels) ^ 45));
            bytes.Add((byte)((channels/27) + serialNo*17));
            bytes.Add((byte)((serialNo + (channels/2) + 6) ^ 76));
            bytes.Add((byte)(r.Next(255)));
            net.Registered(ipAddress,bytes.ToArray());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
