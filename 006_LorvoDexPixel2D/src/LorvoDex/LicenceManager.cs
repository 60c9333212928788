/*
 * Decides which paid features are enabled by checking a licence key from the application settings
 * against a checksum recomputed from the licensee name, the program's major version, two 16-bit
 * feature words, and optionally a disk serial and an expiry date. The overloads that read settings
 * all pass into the six-argument Validate. That method parses the two hex feature words from the
 * key, checks the required bits, enforces expiry and a registry-stored last-used date, then
 * rebuilds the key with Generate and compares the strings. Feature gates such as ValidateChannels
 * and IsProtocolSupported call these overloads and, on failure, show a task dialog offering to buy
 * or install a licence.
 */
using System;
using System.Drawing;
using System.Configuration;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using System.Management;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace LorvoDex
{
    class LicenceManager
    {
        /// <summary>
        /// Cleared after the first rollback check that passes, so the registry date is written at
        /// most once per process run.
        /// </summary>
        static bool firstCheck = true;

        /// <summary>
        /// Reset by every call to the six-argument Validate and set true only when the key fails
        /// for the current major version but matches the one below it. Read it straight after the
        /// Validate call you care about, because any later call overwrites it.
        /// </summary>
        internal static bool isPreviousVersion = false;

        #region RegistryDateCheck

        /// <summary>
        /// Last date the program was seen running, packed into one integer in the current user's
        /// registry: the year in the upper bits and the day of the year in the low byte. A missing
        /// value or a read failure yields the current time, so a fresh machine never counts as
        /// rolled back.
        /// </summary>
        static DateTime LastUsedDate
        {
            get
            {
                DateTime dt = DateTime.Now;
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey("LSL"))
                    {

                        object o = key.GetValue("value");
                        if (o != null)
                        {
                            // The cast throws if the stored value is not an integer; the catch
                            // below then leaves dt as the current time.
                            int encodedValue = (int)o;
                            int year = encodedValue >> 8;
                            int doy = encodedValue & 0xFE;
                            dt = new DateTime(year, 1, 1).AddDays(doy);
                        }
                    }
                }
                catch { }
                return dt;

            }
            set
            {
                DateTime now = DateTime.Now;
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("LSL"))
                {
                    try
                    {
                        // Example: day 45 of year 2000 packs as (2000 << 8) | 45 = 512000 + 45 =
                        // 512045.
                        int encodedValue = value.Year << 8 | value.DayOfYear;
                        key.SetValue("value", encodedValue);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Reports a rollback when the stored date is later than now. Only when it is not, and only
        /// on the first call, is the current date stored, so the stored date only moves forward
        /// while the clock looks consistent.
        /// </summary>
        private static bool hasClockRolledback()
        {
            if (LastUsedDate > DateTime.Now)
            {
                return true;
            }

            if (firstCheck)
            {
                LastUsedDate = DateTime.Now;
                firstCheck = false;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Feature bits carried in the first hex group of a key; Validate tests the required bits
        /// against that word.
        /// </summary>
        [Flags]
        internal enum LicenceBits1
        {
            LIC1_NONE = 0,
            LIC1_UPTO_500_CHANNELS = 1 << 0,
            LIC1_UNLIMITED_CHANNELS = 1 << 1,
            LIC1_UNLIMITED_LENGTH = 1 << 2,
            LIC1_ADVANCED_LED_EDITOR = 1 << 3,
            LIC1_MULTIPLE_NETWORKS = 1 << 4,
            LIC1_INTERACTIVE_SHOWS = 1 << 5,
            LIC1_SHOW_PLAYER_UNLIMITED = 1 << 6,
            LIC1_DMX = 1 << 7,
            LIC1_DMX_PRO = 1 << 8,
            LIC1_2D_PIXEL_EDITOR = 1 << 9,
            LIC1_SPARE_2 = 1 << 10,
            LIC1_SPARE_3 = 1 << 11,
            LIC1_SPARE_4 = 1 << 12,
            LIC1_SPARE_5 = 1 << 13,
            LIC1_SPARE_6 = 1 << 14,
            LIC1_SPARE_7 = 1 << 15
        };

        /// <summary>
        /// Licence-kind bits in the second hex group. The node-locked bit folds a disk serial into
        /// the checksum, and the limited-period bit folds in the expiry date and turns on the date
        /// checks.
        /// </summary>
        [Flags]
        internal enum LicenceBits2
        {
            LIC2_NONE = 0,
            LIC2_NODE_LOCKED = 1 << 0,
            LIC2_LIMITED_PERIOD = 1 << 1,
            LIC2_SPARE_3 = 1 << 2,
            LIC2_SPARE_4 = 1 << 3,
            LIC2_SPARE_5 = 1 << 4,
            LIC2_SPARE_6 = 1 << 5,
            LIC2_SPARE_7 = 1 << 6,
            LIC2_SPARE_8 = 1 << 7,
            LIC2_SPARE_9 = 1 << 8,
            LIC2_SPARE_10 = 1 << 9,
            LIC1_SPARE_11 = 1 << 10,
            LIC1_SPARE_12 = 1 << 11,
            LIC1_SPARE_13 = 1 << 12,
            LIC1_SPARE_14 = 1 << 13,
            LIC1_SPARE_15 = 1 << 14,
            LIC1_SPARE_16 = 1 << 15
        };

        /// <summary>
        /// Rebuilds the full key text, which Validate compares to the stored key as a whole string,
        /// so any change here makes every issued key fail. The output is each config word in
        /// uppercase hex followed by a dash, then First in decimal and Second, Third and Fourth in
        /// hex.
        /// </summary>
        private static string Generate(string Licencee, int MajorVersion, ushort[] LicenceConfig, DateTime validTo, string phdKey = null)
        {
            long First = 0;
            long Second = 0;
            long Third = 0;
            long Fourth = 0;

            if (Licencee != null)
            {
                for (int i = 0; i < Licencee.Length; i++)
                {
                    // Weights cycle from 3 to 9 plus the major version, so the same name gives a
                    // different sum for each major version; a null name adds nothing.
                    int n = (i % 7) + 3 + MajorVersion;
                    First += Licencee[i] * n;
                }
            }

            if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_NODE_LOCKED) > 0)
            {
                // When the key is node-locked and no phdKey is passed, the local disk serial is
                // hashed, so the key only matches on a machine that reports the same serial.
                string PHD = (phdKey != null) ? phdKey : GetHardDriveSerialNo();

                for (int i = 0; i < PHD.Length; i++)
                {
                    int n = (i % 3) + 5;
                    First += PHD[i] * n;
                }
            }

            if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
            {
                // Day of year and year are joined as decimal text with no separator; day 5 gives
                // "5" followed by the year digits.
                string toString = validTo.DayOfYear.ToString() + validTo.Year.ToString();

                for (int i = 0; i < toString.Length; i++)
                {
                    int n = (i % 9) + 5;
                    First += toString[i] * n;
                }
            }

            // mul keeps counting across all config words instead of restarting, so every digit
            // gets its own weight 1, 2, 3 and so on. For example, words 3 and 1 give '3'*1 + '1'*2
            // = 51 + 98 = 149.
            int mul = 1;
            for(int i = 0; i < LicenceConfig.Length; i++)
            {
                string licenceConfigValue = LicenceConfig[i].ToString();

                for (int j = 0; j < licenceConfigValue.Length; j++)
                {
                    char ch = licenceConfigValue[j];
                    Second += ch * (mul++);
                }
            }


            // Third and Fourth are both derived from First + Second and the version, so they add
            // no input of their own but must still match.
            Third = ((First + Second) + MajorVersion + 2) / 1;
            Fourth = ((First + Second) + MajorVersion + 7) * 6;

            string result = "";
            foreach (ushort v in LicenceConfig)
            {
                result += v.ToString("X");
                result += "-";
            }

            result += First.ToString();
            result += "-" + Second.ToString("X");
            result += "-" + Third.ToString("X");
            result += "-" + Fourth.ToString("X");

            return result;

        }

        /// <summary>
        /// Requires no feature bits, so it passes for any well-formed, unexpired key that matches
        /// the stored name.
        /// </summary>
        internal static bool Validate()
        {
            string key = ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
            string expiresOn = ConfigurationManager.AppSettings["Expires_onV3"];
            

            return Validate(key, licencedTo, expiresOn, LicenceManager.LicenceBits1.LIC1_NONE, LicenceManager.LicenceBits2.LIC2_NONE);
        }

        /// <summary>
        /// Reads the settings without the V3 suffix and validates them against the major version
        /// minus one; any exception reports false.
        /// </summary>
        internal static bool ValidatePreviousVersion()
        {
            try
            {
                //Read old licence
                string key = ConfigurationManager.AppSettings["Licence_Key"];
                string licencedTo = ConfigurationManager.AppSettings["Licenced_to"];
                string expiresOn = ConfigurationManager.AppSettings["Expires_on"];


                return Validate(key, licencedTo, expiresOn, LicenceManager.LicenceBits1.LIC1_NONE, LicenceManager.LicenceBits2.LIC2_NONE, true);
            }
            catch(Exception) { return false; }
        }

        /// <summary>
        /// Re-reads appSettings from disk first, so a licence just written by the installer is
        /// seen. When the key is empty or fails validation, the outputs fall back to the
        /// free-version description and empty strings.
        /// </summary>
        internal static void GetLicenceInfo(out string LicenceType,out  string LicencedTo,out string Expiry)
        {
            ConfigurationManager.RefreshSection("appSettings");
            string key = ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
            string expiresOn = ConfigurationManager.AppSettings["Expires_onV3"];
            string type= ConfigurationManager.AppSettings["Licence_TypeV3"];

            if (!string.IsNullOrEmpty(key) && Validate(key, licencedTo, expiresOn, LicenceManager.LicenceBits1.LIC1_NONE, LicenceManager.LicenceBits2.LIC2_NONE))
            {
                LicenceType = type;
                LicencedTo = licencedTo;
                Expiry = expiresOn;
                return;
            }
            LicenceType = "Basic (Free version)";
            LicencedTo = "";
            Expiry = "";
        }


        /// <summary>
        /// A null key, fewer than two dash groups or non-hex text makes the parse throw, and the
        /// method returns false. Every required bit must be set; for example, req1 = LIC1_DMX needs
        /// bit 7 (value 128) in ar[0]. Expiry text that cannot be parsed also fails.
        /// </summary>
        internal static bool Validate(string licenceKey, string licencedTo, string lExpires, LicenceManager.LicenceBits1 req1, LicenceManager.LicenceBits2 req2,bool PreviousVersion=false)
        {
            isPreviousVersion = false;
            DateTime validTO = DateTime.Now;            
            // Taken from the entry assembly, so keys are tied to the running program's major
            // version.
            int majorVersion = Assembly.GetEntryAssembly().GetName().Version.Major;
            //major no of previous version
            if (PreviousVersion) majorVersion--;
            if (lExpires != null && lExpires.Length > 0)
            {
                if (!DateTime.TryParse(lExpires, out validTO))
                {
                    return false;
                }
            }

            ushort[] ar = new ushort[2];
            string[] split;

            try
            {
                split = licenceKey.Split('-');
                ar[0] = ushort.Parse(split[0], System.Globalization.NumberStyles.HexNumber);
                ar[1] = ushort.Parse(split[1], System.Globalization.NumberStyles.HexNumber);
            }
            catch { return false; }

            // A check is skipped when its mask is zero, which is how the general overloads accept
            // any feature set.
            if (req1 > 0)
            {
                if ((ar[0] & (int)req1) != ((int)req1))
                {
                    return false;
                }                
            }

            if (req2 > 0)
            {
                if ((ar[1] & (int)req2) != ((int)req2))
                {
                    return false;
                }
            }

            // Only limited-period keys get the expiry and clock checks, and this is the only path
            // that writes the registry date.
            if ((ar[1] & (int)LicenceManager.LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
            {
                if (DateTime.Now > validTO)
                {
                    return false;
                }

                if (hasClockRolledback())
                {
                    return false;
                }
            }

            // Generate receives the feature words parsed from the key itself, so those bits feed
            // the checksum; altering them changes Second and the strings no longer match.
            string key=Generate(licencedTo, majorVersion, ar, validTO);
            if (key != licenceKey)
            {
                //Check whether the key was generated for the previous major version.
                string prevGenkey = Generate(licencedTo, majorVersion - 1, ar, validTO);
                isPreviousVersion = (prevGenkey == licenceKey);
            }

            return (key == licenceKey);

        }       

        /// <summary>
        /// Both single-mask overloads read the V3 settings and turn any exception into false, so a
        /// missing setting simply denies the feature.
        /// </summary>
        internal static bool Validate(LicenceManager.LicenceBits1 bits1)
        {
            try
            {
                string key = ConfigurationManager.AppSettings["Licence_KeyV3"];
                string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
                string expiresOn = ConfigurationManager.AppSettings["Expires_onV3"];

                return LicenceManager.Validate(key, licencedTo, expiresOn, bits1, LicenceBits2.LIC2_NONE);
            }
            catch(Exception) { return false; }
        }
        internal static bool Validate(LicenceManager.LicenceBits2 bits2)
        {
            try
            {
                string key = ConfigurationManager.AppSettings["Licence_KeyV3"];
                string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
                string expiresOn = ConfigurationManager.AppSettings["Expires_onV3"];

                return LicenceManager.Validate(key, licencedTo, expiresOn, LicenceBits1.LIC1_NONE, bits2);
            }
            catch(Exception) { return false; }
        }


        /// <summary>
        /// Asks WMI for physical media and takes the first non-blank serial whose Tag contains
        /// PHYSICALDRIVE0. If none is found, it takes the first non-blank logical volume serial.
        /// Any failure leaves "None", which is then the text that Generate hashes.
        /// </summary>
        internal static string GetHardDriveSerialNo()
        {
            string hdSN = "None";
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                int hdNo = 0;
                foreach (ManagementObject mdisk in query.Get())
                {
                    if (mdisk["Tag"].ToString().Contains("PHYSICALDRIVE" + Convert.ToString(hdNo)))
                    {
                        if (mdisk["SerialNumber"] != null && mdisk["SerialNumber"].ToString().Trim() != "")
                        {
                            hdSN = mdisk["SerialNumber"].ToString();
                            break;
                        }
                    }
                }

                if (hdSN == "None")
                {
                    //Get logical drives
                    ManagementObjectSearcher query2 = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                    foreach (ManagementObject mdisk in query2.Get())
                    {
                        if (mdisk["VolumeSerialNumber"] != null && mdisk["VolumeSerialNumber"].ToString().Trim() != "")
                        {
                            hdSN = mdisk["VolumeSerialNumber"].ToString();
                            break;
                        }
                    }
                }


            }
            catch { }
            // Trimmed so surrounding spaces cannot change the checksum.
            return hdSN.Trim();
        }

        /// <summary>
        /// Three tiers: with neither channel bit, up to 16 channels are allowed; with the
        /// 500-channel bit, up to 500; with only the unlimited bit, any count. A key holding both
        /// bits still fails at 600 channels, because the 500 branch tests only valid.
        /// </summary>
        internal static bool ValidateChannels(int channels)
        {
            bool valid = LicenceManager.Validate(LicenceBits1.LIC1_UPTO_500_CHANNELS);
            bool valid2 = LicenceManager.Validate(LicenceBits1.LIC1_UNLIMITED_CHANNELS);
            if (!valid && !valid2 && channels > 16)
            {
                LicenceManager.DisplayLicenceWarning("Your current licence only allows the use of upto 16 channels. Saving of shows is disabled if more than 16 Channels are used.");
                return false;
            }
            else if (valid && channels > 500)
            {
                LicenceManager.DisplayLicenceWarning("Your current licence only allows the use of upto 500 channels. Saving of shows is disabled if more than 500 Channels are used.");
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Shows a task dialog with an OK button and two command links, whose Executed handlers
        /// open the purchase page or start the licence installer.
        /// </summary>
        public static void DisplayLicenceWarning(string text)
        {

            Command openWebSiteCommand = new Command();
            openWebSiteCommand.Text = "<font size=\"+2\">Purchase Licence </font><br/>Open lorvodex.example website to purchase a licence.";
            openWebSiteCommand.Image = Protocols.Manager.GetBasketImage();
            openWebSiteCommand.Executed += new EventHandler(purchaseNewLicence_Executed);

            Command openLicenceCommand = new Command();
            openLicenceCommand.Text = "<font size=\"+2\">Install Licence </font><br/>Open Licence Manager to Install a Licence.";
            openLicenceCommand.Image = Protocols.Manager.GetLicenceImage();
            openLicenceCommand.Executed += new EventHandler(installNewLicence_Executed);

            TaskDialog.Show(new TaskDialogInfo("Invalid Licence",
                                               eTaskDialogIcon.Warning,
                                               "Licence Required",
                                               text,
                                               eTaskDialogButton.Ok,
                                               eTaskDialogBackgroundColor.Blue,
                                               null,
                                               new Command[] { openWebSiteCommand, openLicenceCommand },
                                               null,
                                               null,
                                               null));
        }

        static void purchaseNewLicence_Executed(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.lorvodex.example/Software.aspx");
            }
            catch
            {
                // The message box gives the address so the user can open it by hand when no
                // browser could be started.
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser " + Environment.NewLine + "manually and use the follwing address 'http://www.lorvodex.example/Software.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        static void installNewLicence_Executed(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // The installer is expected beside the entry assembly; failures to start it are
                // ignored.
                startInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "InstallLicence.exe");
                Process p = Process.Start(startInfo);
                p.EnableRaisingEvents = true;
            }
            catch (Exception) { }
        }

        internal static bool ValidateDuration(int duration)
        {
            // 2 * 60 * 1000 = 120000, so duration is in milliseconds; shows of two minutes or less
            // always pass without a licence check.
            if (duration > 2 * 60 * 1000)
            {
                if (!LicenceManager.Validate(LicenceBits1.LIC1_UNLIMITED_LENGTH))
                {
                    LicenceManager.DisplayLicenceWarning("Your current licence only permits shows upto 2 minutes in length. Saving of shows is disabled for shows over 2 minutes.");
                    return false;
                }
            }
            return true;
        }

        internal static bool ValidateInteractiveShows()
        {
            if (!LicenceManager.Validate(LicenceBits1.LIC1_INTERACTIVE_SHOWS))
            {
                LicenceManager.DisplayLicenceWarning("Interactive Shows are not enabled for your current licence.");
                return false;
            }
            return true;
        }

        #region Controller Validation

        internal static string[] SupportedControllers
        {
            get
            {
                // A new array is built on each read, so callers can modify the result without
                // affecting others.
                List<string> supportedControllers = new List<string>(new string[] { "LorvoDex", "LorvoDex (Ethernet)", "DMX", "DMX (Velleman K8062)", "E131" });
                return supportedControllers.ToArray();
            }
        }

        internal static bool IsProtocolSupported(string prot, bool displayMsgBox)
        {
            bool result = false;
            // Only the DMX names and E131 need the DMX bit; every other name, including unknown
            // ones, is allowed.
            if (prot == "DMX" || prot == "DMX (Velleman K8062)" || prot == "E131")
            {
                result = LicenceManager.Validate(LicenceBits1.LIC1_DMX);
            }
            else
            {
                result = true;
            }
            if (!result & displayMsgBox)
            {
                LicenceManager.DisplayLicenceWarning("Your current licence does not allow the use of " + prot + ".");
            }
            return result;
        }

        #endregion

        internal static bool SupportMutipleNetworks
        {
            get
            {
                if (Validate(LicenceBits1.LIC1_MULTIPLE_NETWORKS))
                {
                    return true;
                }

                return false;
            }
        }

        public static string GetCID()
        {
            try
            {
                // Returns null when the setting is missing or reading the settings throws.
                return ConfigurationManager.AppSettings["CID"];
            }
            catch (Exception) { return null; }
        }
    }
}
