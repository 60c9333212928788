/*
 * Decides which paid features the running program may use by checking a licence key kept in the
 * application's appSettings against a key rebuilt from the licensee name, the program's major
 * version, the two feature words stored in the key and, when flagged, a hardware serial and an
 * expiry date. Every public check (channels, show length, protocols, networks, interactive shows)
 * ends up in the six-parameter Validate, which calls Generate and, for time-limited keys, the
 * clock check. That clock check relies on a per-user registry value. A failed feature check shows
 * a task dialog whose commands open the purchase page or launch the licence installer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace LorvoDex
{
    class LicenceManager
    {
        /// <summary>
        /// Persisted as one int under the current user's "LSL" key. CreateSubKey is used even for
        /// reading, so the key is created if absent. The getter falls back to the current time when
        /// the value is missing, not an int, or the registry throws.
        /// </summary>
        private static DateTime LastUsedDate
        {
            get
            {
                DateTime dt = DateTime.Now;
                try
                {
                    using (Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("LSL"))
                    {
                        object o = subKey.GetValue("value");
                        if (o != null)
                        {
                            int iV = (int)o;
                            // Upper bits hold the year and the low 9 bits the day of year. For
                            // example, a value of Y*512 + 45 decodes to 1 January of Y plus 44
                            // days, which is 14 February. The time of day is lost, so the result
                            // is always midnight.
                            dt = new DateTime((iV >> 9), 1, 1).AddDays((iV & 511) - 1);
                        }
                    }
                }
                catch { }
                return dt;
            }
            set
            {
                using (Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("LSL"))
                {
                    try
                    {
                        // Mirrors the getter's layout. Day of year is at most 366, so it fits
                        // below 512 and never spills into the year bits.
                        int iV = value.Year << 9;
                        iV |= value.DayOfYear;
                        subKey.SetValue("value", iV);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Makes the stored date get written at most once per process, on the first check that
        /// finds no rollback.
        /// </summary>
        static bool firstCheck = true;

        /// <summary>
        /// The stored date decodes to midnight, so this only reports a rollback when the clock is
        /// set to an earlier calendar day than the stored one. An earlier time on the same day
        /// still compares later than midnight. With no stored value the getter returns a time taken
        /// before this comparison's DateTime.Now, so it returns false.
        /// </summary>
        private static bool hasClockRolledback()
        {
            if (LicenceManager.LastUsedDate > DateTime.Now)
                return true;
            else
            {
                if (firstCheck)
                {
                    LicenceManager.LastUsedDate = DateTime.Now;
                    firstCheck = false;
                }
            }

            return false;
        }

        /// <summary>
        /// Bits of the first word in the key. Validate requires every requested bit to be present,
        /// so combined flags demand all of them.
        /// </summary>
        [Flags]
        internal enum LicenceBits1
        {
            LIC1_NONE = 0,
            LIC1_UPTO_500_CHANNELS = 1,
            LIC1_UNLIMITED_CHANNELS = 2,
            LIC1_UNLIMITED_LENGTH = 4,
            LIC1_ADVANCED_LED_EDITOR = 8,
            LIC1_MULTIPLE_NETWORKS = 16,
            LIC1_INTERACTIVE_SHOWS = 32,
            LIC1_SHOW_PLAYER_UNLIMITED = 64,
            LIC1_DMX = 128,
            LIC1_DMX_PRO = 256,
            LIC1_2D_PIXEL_EDITOR = 512,
            LIC1_SPARE_2 = 1024,
            LIC1_SPARE_3 = 2048,
            LIC1_SPARE_4 = 4096,
            LIC1_SPARE_5 = 8192,
            LIC1_SPARE_6 = 16384,
            LIC1_SPARE_7 = 32768
        }

        /// <summary>
        /// Bits of the second word, describing licence conditions rather than features. Only the
        /// two lowest bits are read in this class.
        /// </summary>
        [Flags]
        internal enum LicenceBits2
        {
            LIC2_NONE = 0,
            LIC2_NODE_LOCKED = 1,
            LIC2_LIMITED_PERIOD = 2,
            LIC2_SPARE_3 = 4,
            LIC2_SPARE_4 = 8,
            LIC2_SPARE_5 = 16,
            LIC2_SPARE_6 = 32,
            LIC2_SPARE_7 = 64,
            LIC2_SPARE_8 = 128,
            LIC2_SPARE_9 = 256,
            LIC2_SPARE_10 = 512,
            LIC1_SPARE_11 = 1024,
            LIC1_SPARE_12 = 2048,
            LIC1_SPARE_13 = 4096,
            LIC1_SPARE_14 = 8192,
            LIC1_SPARE_15 = 16384,
            LIC1_SPARE_16 = 32768
        }



        /// <summary>
        /// Builds the full key text from the inputs. Validate compares this output with the stored
        /// key character for character. Any change to the weights, ordering or formatting here
        /// invalidates every existing key.
        /// </summary>
        static string Generate(string Licencee, int MajorVersion, UInt16[] LicenceConfig, DateTime validTo, string phdKey = null)
        {
            Int64 chksum1 = 0;
            Int64 chksum2 = 0;
            Int64 chksum3 = 0;
            Int64 chksum4 = 0;

            if (Licencee != null)
            {
                for (int i = 0; i < Licencee.Length; i++)
                {
                    // The weight cycles through seven values and is shifted by the major version.
                    // The same name therefore gives a different sum for each major version, which
                    // is how keys become version-specific.
                    int secretOffset = (i % 7) + 3 + MajorVersion; // SECRET!
                    chksum1 += ((int)Licencee[i] * secretOffset);
                }
            }

            if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_NODE_LOCKED) > 0)
            {
                // phdKey lets a caller supply the serial. Validate never passes it, so validation
                // always uses this machine's serial.
                string serial = phdKey != null ? phdKey : GetHardDriveSerialNo();

                for (int i = 0; i < serial.Length; i++)
                {
                    int secretOffset = (i % 3) + 5; // SECRET!
                    chksum1 += (int)(serial[i] * secretOffset);
                }
            }

            if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
            {
                // Day of year and year are concatenated without a separator, so day 45 of year Y
                // contributes the characters "45" followed by the digits of Y.
                string validTos = validTo.DayOfYear.ToString() + validTo.Year.ToString();
                for (int i = 0; i < validTos.Length; i++)
                {
                    int secretOffset = (i % 9) + 5; // SECRET!
                    chksum1 += (int)validTos[i] * secretOffset;
                }
            }

            int secret2 = 1; // SECRET!
            // The weight is not reset between words, so each decimal digit character of every word
            // gets the next weight in one running sequence. For example, words 129 and 2 give
            // '1'*1 + '2'*2 + '9'*3 + '2'*4 = 49+100+171+200 = 520.
            for (int i = 0; i < LicenceConfig.Length; i++)
            {
                string value = LicenceConfig[i].ToString();
                for (int x = 0; x < value.Length; x++)
                {
                    char ch = value[x];
                    chksum2 += ch * secret2++;
                }
            }

            // Both later sums derive only from the first two sums and the version, so they add no
            // new input.
            chksum3 = (chksum1 + chksum2 + MajorVersion + (2)) / 1;
            chksum4 = (chksum1 + chksum2 + MajorVersion + (7)) * 6;

            // Each word is written in uppercase hex without padding and followed by a dash, then
            // chksum1 in decimal and the rest in hex. Validate reads the first two dash-separated
            // fields back as the words.
            string licKey = "";
            foreach (UInt16 v in LicenceConfig)
            {
                licKey += v.ToString("X");
                licKey += "-";
            }

            licKey += chksum1.ToString();
            licKey += "-" + chksum2.ToString("X");
            licKey += "-" + chksum3.ToString("X");
            licKey += "-" + chksum4.ToString("X");
            return licKey;
        }

        /// <summary>
        /// Checks the current-version key with no feature requirement, so it only confirms that the
        /// key is genuine and unexpired.
        /// </summary>
        internal static bool Validate()
        {
            string licenceKey = System.Configuration.ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = System.Configuration.ConfigurationManager.AppSettings["Licenced_toV3"];
            string expiresOn = System.Configuration.ConfigurationManager.AppSettings["Expires_onV3"];
            return Validate(licenceKey, licencedTo, expiresOn, LicenceBits1.LIC1_NONE, LicenceBits2.LIC2_NONE);
        }

        /// <summary>
        /// Reset at the start of every six-parameter Validate call. It becomes true only when the
        /// key matches one major version below the version being checked.
        /// </summary>
        internal static bool isPreviousVersion = false;

        /// <summary>
        /// Older keys live under the unsuffixed setting names. Passing true makes Validate check
        /// against the previous major version.
        /// </summary>
        internal static bool ValidatePreviousVersion()
        {
            try
            {
                string licenceKey = System.Configuration.ConfigurationManager.AppSettings["Licence_Key"];
                string licencedTo = System.Configuration.ConfigurationManager.AppSettings["Licenced_to"];
                string expiresOn = System.Configuration.ConfigurationManager.AppSettings["Expires_on"];
                return Validate(licenceKey, licencedTo, expiresOn, LicenceBits1.LIC1_NONE, LicenceBits2.LIC2_NONE, true);

            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static void GetLicenceInfo(out string LicenceType, out string LicencedTo, out string Expiry)
        {
            // Forces the next read to come from the config file, so a licence written to the file
            // after startup is picked up.
            System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            string licenceKey = System.Configuration.ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = System.Configuration.ConfigurationManager.AppSettings["Licenced_toV3"];
            string expiresOn = System.Configuration.ConfigurationManager.AppSettings["Expires_onV3"];
            string Type = System.Configuration.ConfigurationManager.AppSettings["Licence_TypeV3"];

            if (!string.IsNullOrEmpty(licenceKey) && Validate(licenceKey, licencedTo, expiresOn, LicenceBits1.LIC1_NONE, LicenceBits2.LIC2_NONE))
            {
                // The displayed type comes straight from the settings and is not derived from the
                // key's bits.
                LicenceType = Type;
                LicencedTo = licencedTo;
                Expiry = expiresOn;
            }
            else
            {
                LicenceType = "Basic (Free version)";
                LicencedTo = "";
                Expiry = "";
            }
        }

        internal static bool Validate(string licenceKey, string licencedTo, string lExpires, LicenceBits1 req1, LicenceBits2 req2, bool PreviousVersion=false)
        {
            isPreviousVersion = false;
            DateTime expires = DateTime.Now;
            // The version comes from the entry assembly, so the same key validates differently
            // under a different host executable.
            int MajorVer = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.Major;
            if (PreviousVersion)
                MajorVer--;

            if (lExpires != null && lExpires.Length > 0)
            {
                // A non-empty expiry that fails to parse rejects the key even when the key is not
                // time-limited. An empty or null expiry leaves expires at the current time.
                if (DateTime.TryParse(lExpires, out expires) == false)
                {
                    return false;
                }
            }

            string[] parts;
            UInt16[] LicenceConfig = new UInt16[2];
            try
            {
                // A null key, fewer than two fields, or a field outside 0–FFFF all throw and are
                // turned into false here.
                parts = licenceKey.Split(new char[] { '-' });
                LicenceConfig[0] = UInt16.Parse(parts[0], System.Globalization.NumberStyles.HexNumber);
                LicenceConfig[1] = UInt16.Parse(parts[1], System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return false;
            }
            if ((int)req1 > 0)
            {
                if ((LicenceConfig[0] & (int)req1) != (int)req1)
                {
                    return false;
                }
            }
            if ((int)req2 > 0)
            {
                if ((LicenceConfig[1] & (int)req2) != (int)req2)
                {
                    return false;
                }
            }

            // A date-only expiry parses to midnight, so a limited licence stops working at the
            // start of its expiry day. The rollback check runs only for time-limited keys, so only
            // they write the registry date.
            if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
            {
                if (DateTime.Now > expires)
                {
                    return false;
                }
                //clock has been rolled back
                if (hasClockRolledback())
                {
                    return false;
                }
            }

            string checkValue = Generate(licencedTo, MajorVer, LicenceConfig, expires);
            if (checkValue != licenceKey)
            {
                // This only records that the key fits the version below. The return value still
                // depends solely on the comparison at the current version.
                if (Generate(licencedTo, MajorVer-1, LicenceConfig, expires) == licenceKey)
                {
                    isPreviousVersion = true;
                }
            }
            return (Generate(licencedTo, MajorVer, LicenceConfig, expires) == licenceKey);
        }

        /// <summary>
        /// Reads the current-version settings and requires the given feature bits. Any exception,
        /// such as a configuration failure, yields false.
        /// </summary>
        internal static bool Validate(LicenceBits1 bits1)
        {
            try
            {
                string licenceKey = System.Configuration.ConfigurationManager.AppSettings["Licence_KeyV3"];
                string licencedTo = System.Configuration.ConfigurationManager.AppSettings["Licenced_toV3"];
                string expiresOn = System.Configuration.ConfigurationManager.AppSettings["Expires_onV3"];
                return Validate(licenceKey, licencedTo, expiresOn, bits1, LicenceBits2.LIC2_NONE);

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the feature-word overload, but requires bits from the second word instead.
        /// </summary>
        internal static bool Validate(LicenceBits2 bits2)
        {
            try
            {
                string licenceKey = System.Configuration.ConfigurationManager.AppSettings["Licence_KeyV3"];
                string licencedTo = System.Configuration.ConfigurationManager.AppSettings["Licenced_toV3"];
                string expiresOn = System.Configuration.ConfigurationManager.AppSettings["Expires_onV3"];
                return Validate(licenceKey, licencedTo, expiresOn, LicenceBits1.LIC1_NONE, bits2);

            }
            catch (Exception)
            {
                return false;
            }
        }

        internal static string GetHardDriveSerialNo()
        {
            // "None" is the result when no serial is found or the management query throws. It
            // still feeds into node-locked checksums.
            string serial = "None";
            try
            {
                ManagementObjectSearcher idSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                int DriveIdx = 0;
                foreach (ManagementObject moDrive in idSearcher.Get())
                {
                    // DriveIdx never changes, so only media whose tag contains PHYSICALDRIVE0 are
                    // considered, and the first one with a non-blank serial wins.
                    if (moDrive["Tag"].ToString().Contains("PHYSICALDRIVE" + DriveIdx.ToString()))
                    {
                        if (moDrive["SerialNumber"] != null && moDrive["SerialNumber"].ToString().Trim() != "")
                        {
                            serial = moDrive["SerialNumber"].ToString();
                            break;
                        }
                    }
                }
                // Falls back to the first logical disk that reports a non-blank volume serial.
                if (serial == "None")  // if it's still none, use the first volume serial number
                {
                    ManagementObjectSearcher diskSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                    foreach (ManagementObject moDrive in diskSearcher.Get())
                    {
                        if (moDrive["VolumeSerialNumber"] != null && moDrive["VolumeSerialNumber"].ToString().Trim() != "")
                        {
                            serial = moDrive["VolumeSerialNumber"].ToString();
                            break;
                        }
                    }
                }
            }
            catch { };
            // Trimming keeps space-padded serials from changing the checksum.
            return serial.Trim();
        }

        /// <summary>
        /// Each Validate call rereads the settings and rebuilds the key. Without either channel bit
        /// the limit is 16 channels. With the 500-channel bit the limit is 500, even if the
        /// unlimited bit is also set. With only the unlimited bit there is no limit.
        /// </summary>
        internal static bool ValidateChannels(int channels)
        {
            bool bFlag = Validate(LicenceBits1.LIC1_UPTO_500_CHANNELS);
            bool bFlag2 = Validate(LicenceBits1.LIC1_UNLIMITED_CHANNELS);

            if (!bFlag && !bFlag2 && channels > 16)
            {
                DisplayLicenceWarning("Your current licence only allows the use of upto 16 channels. Saving of shows is disabled if more than 16 Channels are used.");
                return false;
            }
            if (bFlag && channels > 500)
            {
                DisplayLicenceWarning("Your current licence only allows the use of upto 500 channels. Saving of shows is disabled if more than 500 Channels are used.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both commands stay wired to the static handlers below. The dialog text is the caller's
        /// message; the title and heading are fixed.
        /// </summary>
        public static void DisplayLicenceWarning(string text)
        {
            DevComponents.DotNetBar.Command btn1 = new DevComponents.DotNetBar.Command();
            btn1.Text = "<font size=\"+2\">Purchase Licence </font><br/>Open www.showlight-vendor.example website to purchase a licence.";
            btn1.Image = Protocols.Manager.GetBasketImage();
            btn1.Executed += new EventHandler(purchaseNewLicence_Executed);

            DevComponents.DotNetBar.Command btn2 = new DevComponents.DotNetBar.Command();
            btn2.Text = "<font size=\"+2\">Install Licence </font><br/>Open Licence Manager to Install a Licence."; 
            btn2.Image = Protocols.Manager.GetLicenceImage();
            btn2.Executed += new EventHandler(installNewLicence_Executed);

            DevComponents.DotNetBar.TaskDialog.Show(
                    new DevComponents.DotNetBar.TaskDialogInfo(
                        "Invalid Licence",
                        DevComponents.DotNetBar.eTaskDialogIcon.Exclamation,
                        "Licence Required",
                        text,
                        DevComponents.DotNetBar.eTaskDialogButton.Ok,
                        DevComponents.DotNetBar.eTaskDialogBackgroundColor.Blue,
                        null,
                        new DevComponents.DotNetBar.Command[] { btn1, btn2 },
                        null,
                        null,
                        null
                    )
                );
        }

        /// <summary>
        /// If the browser cannot be started, the same address is shown in a message so the user can
        /// open it by hand.
        /// </summary>
        private static void purchaseNewLicence_Executed(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.showlight-vendor.example/Software.aspx");
            }
            catch
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("Web Browser could not be started. Please start your browser " + Environment.NewLine + "manually "
                        + "and use the follwing address 'http://www.showlight-vendor.example/Software.aspx'",
                        "LorvoDex",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private static void installNewLicence_Executed(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                // The installer is expected beside the entry assembly. If it is missing or fails
                // to start, the catch returns silently with no message.
                startInfo.FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "InstallLicence.exe");
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(startInfo);
                p.EnableRaisingEvents = true;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// The threshold is 120000, matching the two-minute limit in the message. Shows at or below
        /// it pass without any licence check.
        /// </summary>
        internal static bool ValidateDuration(int duration)
        {
            if (duration > (2 * 60000))
            {
                if (!Validate(LicenceBits1.LIC1_UNLIMITED_LENGTH))
                {
                    DisplayLicenceWarning("Your current licence only permits shows upto 2 minutes in length. Saving of shows is disabled for shows over 2 minutes.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the warning every time the bit is absent. Callers get false and can block the
        /// action.
        /// </summary>
        internal static bool ValidateInteractiveShows()
        {
            if (!Validate(LicenceBits1.LIC1_INTERACTIVE_SHOWS))
            {
                DisplayLicenceWarning("Interactive Shows are not enabled for your current licence.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a new array on every access, so callers may modify the result freely.
        /// </summary>
        internal static string[] SupportedControllers
        {
            get
            {
                List<string> lst = new List<string>();
                lst.Add("LorvoDex");
                lst.Add("LorvoDex (Ethernet)");
                lst.Add("DMX");
                lst.Add("DMX (Velleman K8062)");
                lst.Add("E131");
                return lst.ToArray();
            }
        }
        /// <summary>
        /// Only the three listed names require the DMX feature bit. Any other name, including
        /// unknown ones, is allowed. The warning appears only when the caller asks for it.
        /// </summary>
        internal static bool IsProtocolSupported(string prot, bool displayMsgBox)
        {
            bool retVal = false;
            if (prot == "DMX"
                || prot == "DMX (Velleman K8062)"
                || prot == "E131")
            {
                retVal = Validate(LicenceBits1.LIC1_DMX);
            }
            else
            {
                retVal = true;
            }

            if (!retVal && displayMsgBox)
            {
                DisplayLicenceWarning("Your current licence does not allow the use of " + prot + ".");
            }

            return retVal;
        }

        /// <summary>
        /// Revalidates the whole key on every read, with no caching.
        /// </summary>
        internal static bool SupportMutipleNetworks
        {
            get
            {
                if (Validate(LicenceBits1.LIC1_MULTIPLE_NETWORKS))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Returns null when the setting is absent or reading the configuration throws.
        /// </summary>
        public static string GetCID()
        {
            try
            {
                return System.Configuration.ConfigurationManager.AppSettings["CID"];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
