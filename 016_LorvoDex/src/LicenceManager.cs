/*
 * Checks feature licences read from the application settings and builds the key strings they are
 * checked against. A key is a dash-separated string made of two hex feature words, a decimal sum
 * of licencee, hardware and expiry characters, a hex sum of the feature digits, and two hex
 * checksums. Validate parses the two feature words, tests the required bits and the expiry, then
 * calls Generate to rebuild the whole string and compares it with the stored key. Node-locked keys
 * mix in a disk serial from GetHardDriveSerialNo. Limited-period keys also check a last-used date
 * kept in the current user's registry, and refuse to validate if the clock has gone back past it.
 * The ValidateX helpers wrap Validate with message boxes for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Reflection;
using System.Configuration;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;

namespace LorvoDex
{
    internal class LicenceManager
    {
        /// <summary>
        /// Feature bits carried in the first word of a key (licenceBits[0]). Each value is a single
        /// power of two, so several can be ORed together. A requirement passed to Validate succeeds
        /// only if every one of its bits is set in the key.
        /// </summary>
        [Flags]
        internal enum LicenceBits1
        {
            LIC1_NONE                      = 0,
            LIC1_UPTO_500_CHANNELS          = 1,
            LIC1_UNLIMITED_CHANNELS         = 2,
            LIC1_UNLIMITED_LENGTH           = 4,
            LIC1_ADVANCED_LED_EDITOR        = 8,
            LIC1_MULTIPLE_NETWORKS          = 16,
            LIC1_INTERACTIVE_SHOWS          = 32,
            LIC1_SHOW_PLAYER_UNLIMITED      = 64,
            LIC1_DMX                        = 128,
            LIC1_DMX_PRO                    = 256,               
           	LIC1_2D_PIXEL_EDITOR            = 512,
            LIC1_SPARE_2                    = 1024,
            LIC1_SPARE_3                    = 2048,
            LIC1_SPARE_4                    = 4096,
            LIC1_SPARE_5                    = 8192,
            LIC1_SPARE_6                    = 16384,
            LIC1_SPARE_7                    = 32768,
        };

       /// <summary>
       /// Option bits carried in the second word of a key. NODE_LOCKED and LIMITED_PERIOD change
       /// what Generate folds into the sum, and LIMITED_PERIOD makes Validate check the expiry.
       /// </summary>
       [Flags]
       internal enum LicenceBits2
        {
            LIC2_NONE                           = 0,
            LIC2_NODE_LOCKED                    = 1,
            LIC2_LIMITED_PERIOD                 = 2,
            LIC2_SPARE_3                        = 4,
            LIC2_SPARE_4                        = 8,
            LIC2_SPARE_5                        = 16,
            LIC2_SPARE_6                        = 32,
            LIC2_SPARE_7                        = 64,
            LIC2_SPARE_8                        = 128,
            LIC2_SPARE_9                        = 256,
            LIC2_SPARE_10                      = 512,
            LIC1_SPARE_11                      = 1024,
            LIC1_SPARE_12                      = 2048,
            LIC1_SPARE_13                      = 4096,
            LIC1_SPARE_14                      = 8192,
            LIC1_SPARE_15                      = 16384,
            LIC1_SPARE_16                      = 32768,
        };


        /// <summary>
        /// Return the last date this software was used. 
        /// This is used to guard against rollback of system clock
        /// </summary>
        static DateTime LastUsedDate
        {
            // Unpacks the stored value. It falls back to the current time when the value is absent
            // or anything throws, so a missing entry can never look like a rollback.
            get
            {
                DateTime last = DateTime.Now;
                try
                {
                    using (RegistryKey Reg = Registry.CurrentUser.CreateSubKey("LSL"))
                    {
                        Object o = Reg.GetValue("value");
                        if (o != null)
                        {
                            // The cast throws if the stored value is not an int; the catch below
                            // then leaves last at the current time.
                            int value = (int)o;
                            int year = value >> 9;
                            int day = value & 511;
                            // DayOfYear starts at 1, so one is subtracted before adding to 1
                            // January. Example: a value of Y*512+45 decodes to year Y, day 45,
                            // which is 1 January plus 44 days.
                            last = new DateTime(year, 1, 1).AddDays(day - 1);
                        }
                    }
                }
                catch { }

                return last;
            }
            set
            {
                using (RegistryKey Reg = Registry.CurrentUser.CreateSubKey("LSL"))
                {
                    try
                    {
                        // The year goes above bit 9 and the day of year (1 to 366, which fits in
                        // nine bits) in the low nine bits, so the time of day is dropped. Example:
                        // day 45 of year Y packs as Y*512+45.
                        int val = ((value.Year << 9) | value.DayOfYear);
                        Reg.SetValue("value", val);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Makes hasClockRolledback write today's date only on the first check of a process run
        /// that passes.
        /// </summary>
        static bool firstCheck = true;

        /// <summary>
        /// Check to see if the system clock has been rolled back
        /// </summary>
        /// <returns></returns>
        static bool hasClockRolledback()
        {
            // The stored date is midnight of a day, so any time later on that same day compares
            // greater. Only a clock set to an earlier day trips this check.
            if (LastUsedDate > DateTime.Now)
                return true;

            // Runs after the comparison, so a run that finds a rollback leaves the stored date as
            // it was.
            if (firstCheck)
            {
                LastUsedDate = DateTime.Now;
                firstCheck = false;
            }

            return false;
        }

        /// <summary>
        /// Generate a Passcode
        /// 
        /// </summary>
        /// <param name="Licencee">The Name of the licencee or their email address</param>
        /// <param name="MajorVersion">Major Version Number - used to make keys work on one specific version</param>
        /// <param name="LicenceConfig">Bits to selectively enable/disable certain features</param>
        /// <param name="validTo">A validity period i.e. to expire this key in the future</param>
        /// <returns></returns>
        internal static string Generate(string Licencee, int MajorVersion, UInt16 [] LicenceConfig, DateTime validTo, string phdKey = null)
        {
           // Output layout: each LicenceConfig element in uppercase hex followed by a dash, then
           // sum in decimal, then sum2, csum and csum2 in hex. Validate passes two elements, so
           // its keys have six fields.
           int        i;
           Int64      sum = 0;
           Int64      sum2 = 0;
           Int64      csum;         // wegenerate and check against this
           Int64      csum2;       // wegenerate and check against this
           UInt16     flag = 0;
           string     str;
           string     value;

           // Each name character is weighted by a factor cycling through 3 to 9, plus the major
           // version, so the same name gives a different sum for each major version. Example:
           // version 3 and "AB" give 65*6 + 66*7 = 852.
           if (Licencee != null)
           {
               for (i = 0; i < Licencee.Length; i++)
               {
                   int factor = (i % 7) + 3 + MajorVersion;
                   sum += (UInt16)Licencee[i] * factor;
               }
           }

           if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_NODE_LOCKED) > 0)
           {
               // phdKey lets a caller hash a serial from another machine. Without it, this
               // machine's serial is queried.
               value = phdKey != null ? phdKey : GetHardDriveSerialNo();

               for (i = 0; i < value.Length; i++)
               {
                   int factor = (i % 3) + 5;
                   sum += (UInt16)value[i] * factor;
               }
           }

           // Folds in the digits of the day of year followed by the digits of the year, weighted 5
           // to 13. The month and day of month never enter the sum directly.
           if ((LicenceConfig[1] & (int)LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
           {
               value = validTo.DayOfYear.ToString() + validTo.Year.ToString();
               for (i = 0; i < value.Length; i++)
               {
                   int factor = (i % 9) + 5;
                   sum += (UInt16)value[i] * factor;
               }
           }

           // Every decimal digit character of every config word is weighted by a counter that
           // keeps rising across all the words. Example: config {9, 2} gives '9' (57) * 1 + '2'
           // (50) * 2 = 157.
           int multiplier = 1;
           for (i = 0; i < LicenceConfig.Length; i++)
            {
               string str1 = LicenceConfig[i].ToString();

                for (int j = 0; j < str1.Length; j++)
                {
                   flag = (UInt16)str1[j];
                   sum2 += flag * multiplier++;
                }
            }

            // Both checksums come from the same total. Example: sum 852, sum2 157 and version 3
            // give csum 1014 (hex 3F6) and csum2 (852+157+3+7)*6 = 6114 (hex 17E2).
            csum =( sum + sum2 + MajorVersion + 2) / 1;
            csum2 = (sum + sum2 + MajorVersion + 7) * 6;
           
            str = "";
            foreach(UInt16 value1 in LicenceConfig)
            {
                // Hex is unpadded, so 9 becomes "9" and 512 becomes "200".
                str += value1.ToString("X");
                str += "-";
            }

            str += sum.ToString();
            str += "-" + sum2.ToString("X");
            str += "-" + csum.ToString("X");
            str += "-" + csum2.ToString("X");
            return(str);
        }

        /// <summary>
        /// Validate the key for the current entry assembly 
        /// </summary>
        /// <returns></returns>
        internal static bool Validate()
        {
            // A setting that is missing comes back null. A null key makes the full Validate return
            // false through its parse catch.
            string licenceKey = ConfigurationManager.AppSettings["Licence_KeyV3"];  
            string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"]; 
            string expires    = ConfigurationManager.AppSettings["Expires_onV3"];

            // No feature bits are required here, so this only checks that the key parses, has not
            // expired and matches the rebuilt string.
            return Validate(licenceKey, licencedTo, expires, LicenceBits1.LIC1_NONE,  LicenceBits2.LIC2_NONE);
        }


        /// <summary>
        /// Validate the key for the current entry assembly 
        /// </summary>
        /// <param name="licenceKey"></param>
        /// <param name="licencedTo"></param>
        /// <param name="lExpires"></param>
        /// <param name="req1"></param>
        /// <param name="req2"></param>
        /// <returns></returns>
        internal static bool Validate(string licenceKey, string licencedTo, string lExpires, LicenceBits1 req1, LicenceBits2 req2)
        {
            // Stays at the current time when no expiry string is given. Generate only looks at
            // this value for limited-period keys.
            DateTime expires = DateTime.Now;
            // The major version of the entry assembly feeds Generate, so a key only matches builds
            // with that same major version.
            int      majorVersion = Assembly.GetEntryAssembly().GetName().Version.Major;
            string[] vals;
            UInt16[] licenceBits;

            if (lExpires != null && lExpires.Length > 0)
            {
                // The expiry is read as day-month-year with dashes (d-m-yyyy). Fewer than three
                // parts, or a part that is not a number or not a real date, makes the key invalid.
                string[] sthru = lExpires.Split(new char[] { '-' });
                try
                {
                    expires = new DateTime( int.Parse(sthru[2]), int.Parse(sthru[1]), int.Parse(sthru[0]));
                }
                catch
                {
                    return false;
                }
            }

            licenceBits = new UInt16[2];
            try
            {
                // Only the first two fields are parsed, as hex. A null key or a key with fewer
                // than two fields throws here and is reported as invalid.
                vals = licenceKey.Split(new char[] { '-' });
                licenceBits[0] = UInt16.Parse(vals[0], System.Globalization.NumberStyles.HexNumber);
                licenceBits[1] = UInt16.Parse(vals[1], System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return false;
            }

            // Every bit of the requirement must be present in the key. A requirement of 0 is
            // skipped.
            if (req1 > 0 && (licenceBits[0] & (int)req1) != (int)req1)
            {
                return false;
            }

            if (req2 > 0 && (licenceBits[1] & (int)req2) != (int)req2)
            {
                return false;
            }

            if ((licenceBits[1] & (int)LicenceBits2.LIC2_LIMITED_PERIOD) > 0)
            {
                // expires is midnight at the start of its day, so a limited key already fails
                // during its expiry day.
                if (DateTime.Now > expires)
                {
                    return false;
                }

                // The rollback check, which also records the last-used date, only runs for
                // limited-period keys.
                if (hasClockRolledback())
                {
                    return false;
                }
            }

            // The key is rebuilt without phdKey, so node-locked keys are hashed with this
            // machine's serial. Generate writes uppercase hex, so a key typed in lowercase or with
            // any other difference fails.
            if (Generate(licencedTo, majorVersion, licenceBits, expires) == licenceKey)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Validate a licence with specific bits set
        /// </summary>
        /// <param name="bits1"></param>
        /// <returns></returns>
        internal static bool Validate(LicenceBits1 bits1)
        {
            // Each overload rereads the settings and runs the full check again, including the disk
            // query for node-locked keys.
            string licenceKey = ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
            string expires = ConfigurationManager.AppSettings["Expires_onV3"];

            return Validate(licenceKey, licencedTo, expires, bits1, LicenceBits2.LIC2_NONE);
        }

        /// <summary>
        /// Validate a licence with specific bits set
        /// </summary>
        /// <param name="bits2"></param>
        /// <returns></returns>
        internal static bool Validate(LicenceBits2 bits2)
        {
            string licenceKey = ConfigurationManager.AppSettings["Licence_KeyV3"];
            string licencedTo = ConfigurationManager.AppSettings["Licenced_toV3"];
            string expires = ConfigurationManager.AppSettings["Expires_onV3"];

            return Validate(licenceKey, licencedTo, expires, LicenceBits1.LIC1_NONE, bits2);
        }

        internal static string GetHardDriveSerialNo()
        {
            // Returned unchanged when no serial is found or a WMI query throws.
            string serial = "None";
            try
            {
                int driveno = 0;

                //check for node locked licences.
                ManagementObjectSearcher Sea = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                foreach (ManagementObject Obj in Sea.Get())
                {
                    if (Obj["Tag"].ToString().Contains("PHYSICALDRIVE" + driveno.ToString()) && Obj["SerialNumber"] != null && Obj["SerialNumber"].ToString().Trim() != "")
                    {
                        serial = Obj["SerialNumber"].ToString();
                        break;
                    }
                }

                // As a fallback, the first logical disk with a non-blank volume serial is used, in
                // WMI enumeration order.
                if (serial == "None")
                {
                    Sea = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk");
                    foreach (ManagementObject Obj in Sea.Get())
                    {
                        if (Obj["VolumeSerialNumber"] != null && Obj["VolumeSerialNumber"].ToString().Trim() != "")
                        {
                            serial = Obj["VolumeSerialNumber"].ToString();
                            break;
                        }
                    }
                }
            }
            catch { }
            return serial;
        }

        internal static bool ValidateChannels(int channels)
        {
            // Each Validate call rereads the configuration and runs the full key check.
            bool upto500 = LicenceManager.Validate(LicenceBits1.LIC1_UPTO_500_CHANNELS);
            bool unlimited = LicenceManager.Validate(LicenceBits1.LIC1_UNLIMITED_CHANNELS);

            // With neither channel bit the limit is 16. UPTO_500 caps at 500 even when UNLIMITED
            // is also set, so 600 channels with both bits returns false. UNLIMITED alone has no
            // cap.
            if (upto500 == false && unlimited == false && channels > 16)
            {
                MessageBox.Show("Your current licence only allows the use of upto 16 channels. Saving " +
                                "of shows is disabled if more than 16 Channels are used. To upgrade your Licence " +
                                "visit www.lightshows.example",
                                "Invalid Licence",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }
            else if (upto500 == true && channels > 500)
            {
                MessageBox.Show("Your current licence only allows the use of upto 500 channels. Saving " +
                                "of shows is disabled if more than 500 Channels are used. To upgrade your Licence " +
                                "visit www.lightshows.example",
                                "Invalid Licence",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        internal static bool ValidateDuration(int duration)
        {
            // 120000 matches the two-minute limit in the message, so duration is in milliseconds.
            // Exactly 120000 is still allowed.
            if (duration > 120000 && LicenceManager.Validate(LicenceBits1.LIC1_UNLIMITED_LENGTH) == false)
            {
                MessageBox.Show("Your current licence only permits shows upto 2 minutes in length. Saving of shows " +
                                "is disabled for shows over 2 minutes. To Upgrade your licence visit www.lightshows.example",
                                "Invalid Licence",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        internal static bool ValidateInteractiveShows()
        {
            if (LicenceManager.Validate(LicenceBits1.LIC1_INTERACTIVE_SHOWS) == false)
            {
                MessageBox.Show("Interactive Shows are not enabled for your current licence. Please visit www.lightshows.example to upgrade your licence",
                                "Invalid Licence",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A fixed list that does not depend on the licence; IsProtocolSupported is what gates the
        /// DMX entries.
        /// </summary>
        internal static string[] SupportedControllers
        {
            get
            {
                List<string> res = new List<string>();
                res.Add("LorvoDex");
                res.Add("LorvoDex (Ethernet)");
                res.Add("DMX");
                res.Add("DMX (Velleman K8062)");
                res.Add("E131");

                return res.ToArray();
            }
        }

        internal static bool IsProtocolSupported(string prot, bool displayMsgBox)
        {
            bool res = false;

            // Only these two exact, case-sensitive names need LIC1_DMX. Any other string, unknown
            // ones included, is reported as supported.
            if (prot == "DMX" || prot == "DMX (Velleman K8062)")
            {
                res = Validate(LicenceBits1.LIC1_DMX);
            }
            else
            {
                res = true;
            }

            if (!res && displayMsgBox)
            {
                MessageBox.Show("Your current licence does not allow the use of " + prot + ". Please visit www.lightshows.example to upgrade your licence",
                                                            "Invalid Licence",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
            }
            return res;
        }


        internal static bool SupportMutipleNetworks
        {
            get
            {
                if (Validate(LicenceBits1.LIC1_MULTIPLE_NETWORKS))
                    return true;
                else
                    return false;
            }
        }
    }
} 
