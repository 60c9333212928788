/*
 * Loads a firmware image from an Intel HEX file, or from an encrypted .ehex file that carries the
 * same records, into a byte buffer, then sends it to one controller over the Ethernet protocol
 * object. Sending is driven by acknowledgements: each FirmwareAck moves a small state machine from
 * begin, through 16-byte data blocks, to end, and each step is dispatched back onto the form's
 * thread with BeginInvoke. A timeout timer and a shared retry counter re-send the current step
 * after a timeout or an error code, and give up after five failed attempts. The phase, address and
 * retry fields are shared between the UI handlers and the acknowledgement handler, which both lock
 * the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorvoDex.Protocols;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Summary description for FirmwareFormEthernet.
    /// </summary>
    public partial class FirmwareFormEthernet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Protocol object that sends the begin, data and end commands and raises FirmwareAck; the
        /// form subscribes to it in the constructor and unsubscribes in bnClose_Click.
        /// </summary>
        LorvoDex_v1_Ethernet net;
        string ControllerIpAddress;
        Timer TimeoutTimer;
        int retries;
        /// <summary>
        /// Offset into hexData of the block being sent. The loaders also use it as scratch space
        /// while parsing, so StartDownload resets it after loading.
        /// </summary>
        int address;
        string currentFirmware;
        string currentControllerType;
        /// <summary>
        /// Highest buffer index written by a data record. It starts at 1024 and the loaders only
        /// raise it, so a file whose data ends below 1024 still sends blocks up to 1024.
        /// </summary>
        int maxAddress = 1024;

        Phase phase;
        Timer ProgressTimer;
        /// <summary>
        /// Flat image indexed by absolute address; unwritten bytes keep the fill value chosen by
        /// the loader.
        /// </summary>
        byte[] hexData;

        public FirmwareFormEthernet(LorvoDex_v1_Ethernet net, string controllerType, string FirmwareVer, string controllerIpAddress, string filename)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            this.net = net;
            ControllerIpAddress = controllerIpAddress;
            tbIpAddress.Text = controllerIpAddress;
            this.tbFirmware.Text = filename;

            this.currentFirmware = FirmwareVer;
            this.currentControllerType = controllerType;

            // With a file supplied up front, the IP and file inputs are locked and Browse is
            // hidden, so only Download or Close remain.
            if (!string.IsNullOrEmpty(filename))
            {
                this.tbIpAddress.Enabled = false;
                this.tbFirmware.Enabled = false;
                this.bnBrowse.Visible = false;
                this.lbStatus.Visible = true;
                this.lbStatus.Text = "Update Ready. Press Download to Start Firmware Update.";
            }

            // Every acknowledgement from the protocol object drives the next step of the download
            // through net_FirmwareAck.
            net.FirmwareAck += new LorvoDex_v1_Ethernet.FirmwareAckReceived(net_FirmwareAck);
            TimeoutTimer = new Timer();
            TimeoutTimer.Tick += new EventHandler(TimeoutTimer_Tick);
            // This interval only applies until DoDownload sets 10 s for the begin phase or 3 s for
            // data blocks; the end phase keeps whatever was last set.
            TimeoutTimer.Interval = 3000;

            ProgressTimer = new Timer();
            ProgressTimer.Interval = 100;
            ProgressTimer.Tick += new EventHandler(ProgressTimmer_Tick);
        }

        private void ProgressTimmer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Maps the current address onto the bar: for example, with maxAddress 0x7FFF the
                // bar maximum is 0x2010, and address 0x7000 shows 0x1000. When address is below
                // 0x6000 the value is negative, the assignment throws, and the empty catch leaves
                // the bar as it was.
                progressBar1.Maximum = maxAddress - 0x6000 + 16;
                progressBar1.Value = address - 0x6000;
            }
            catch
            {
            }
        }

        void TimeoutTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that a retry restarts it with a fresh interval.
            TimeoutTimer.Stop();
            // Shares the retries counter with error acknowledgements, so the download stops once
            // five failures of either kind accumulate without a successful ack in between.
            if (++retries >= 5)
            {
                UpdateTrace("Timeout waiting for Controller. Download Aborted.", false);
                EnableButtons(true);

            }
            else
            {
                UpdateTrace("Timeout - Retrying...", false);
                // Re-sends the current phase; in the data phase this repeats the same block,
                // because address only advances on a good ack.
                DoDownload();
            }
        }

        void UpdateTrace(string txt, bool close)
        {
            try
            {
                // Callers may be off the UI thread, so the call is re-queued onto the form's
                // thread with the same arguments.
                if (InvokeRequired)
                    BeginInvoke(
                               new UpdateTraceDelegate(UpdateTrace),
                               new object[] { txt, close });
                else
                {
                    if (close)
                    {
                        // A closing message hides the form, shows the result over the
                        // application's first open form, and then closes this dialog.
                        Hide();
                        MessageBox.Show(Application.OpenForms[0], txt, "Finished", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                    else
                    {
                        this.lbStatus.Text = txt;
                    }
                }
            }
            catch { }
        }

        void net_FirmwareAck(int ControllerId, int ErrorCode)
        {
            lock (this)
            {
                // Any acknowledgement, good or bad, cancels the pending timeout for the step just
                // sent.
                TimeoutTimer.Stop();
                if (ErrorCode != 0)
                {
                    if (++retries < 5)
                    {
                        BeginInvoke(
                                   new UpdateTraceDelegate(UpdateTrace),
                                   new object[] {
										  "Error Code " + ErrorCode.ToString() + " from Controller - Retrying..." + retries.ToString(), false
									  });
                        {
                            // Pauses 500 ms before the resend is queued, while still holding the
                            // form lock.
                            System.Threading.Thread.Sleep(500);
                        }
                        // Re-sends the same phase and block; phase and address are left unchanged
                        // on an error.
                        BeginInvoke(new DoDownloadDelegate(DoDownload));
                        return;
                    }
                    else
                    {
                        BeginInvoke(
                                   new UpdateTraceDelegate(UpdateTrace),
                                   new object[] {
										  "Error Code " + ErrorCode.ToString() + " from Controller -  Download Aborted.", false
									  });

                        BeginInvoke(new EnableButtonsDelegate(EnableButtons), true);
                    }
                    return;
                }
                // A successful ack clears the error count, so the limit of five counts consecutive
                // failures only.
                retries = 0;
                switch (phase)
                {
                    case Phase.START_DOWNLOAD:
                        phase = Phase.SEND_DATA;
                        BeginInvoke(new DoDownloadDelegate(DoDownload));
                        break;
                    case Phase.SEND_DATA:
                        // Example: with maxAddress 2047 the blocks start at 0, 16, …, 2032; the
                        // ack for 2032 moves address to 2048, which exceeds 2047 and switches the
                        // next call to the end command.
                        address += (16);
                        if (address > maxAddress)
                        { phase = Phase.COMPLETE_DOWNLOAD; }
                        BeginInvoke(new DoDownloadDelegate(DoDownload));
                        break;
                    case Phase.COMPLETE_DOWNLOAD:
                        {
                            // FINISHED has no case in DoDownload, so a later ack or timeout for
                            // this form sends nothing further.
                            phase = Phase.FINISHED;
                            BeginInvoke(new EnableButtonsDelegate(EnableButtons), true);
                            // The true flag makes UpdateTrace show a final message box and close
                            // the form.
                            BeginInvoke(
                                   new UpdateTraceDelegate(UpdateTrace), new object[] { "Download Completed.", true });
                            break;
                        }
                }
            }
        }
        #region UI Code

        private void bnDownLoad_Click(object sender, System.EventArgs e)
        {
            StartDownload();
        }


        private void StartDownload()
        {
            try
            {
                this.ControllerIpAddress = tbIpAddress.Text;

                bool fileOK = false;
                // The choice is made only by extension, compared case-insensitively; any other
                // name is parsed as plain HEX text.
                if (Path.GetExtension(this.tbFirmware.Text).ToUpper() == ".EHEX")
                    fileOK = LoadEncryptedFile();
                else
                    fileOK = LoadHexFile();

                if (fileOK)
                {
                    // Disabling the inputs also stops status polling on the protocol object and
                    // starts the progress timer.
                    EnableButtons(false);
                    phase = Phase.START_DOWNLOAD;
                    retries = 0;
                    // The loaders leave address at the last parsed record address, so it must be
                    // zeroed after loading and before the first block.
                    address = 0;
                    DoDownload();
                }
            }
            catch (Exception e)
            {
                // Exceptions thrown outside the loaders' own handlers, such as opening the file,
                // are reported here and the inputs are re-enabled.
                MessageBox.Show(e.Message, "Error starting download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error starting download", false);
                EnableButtons(true);
            }
        }

        /// <summary>
        /// A false value locks the form for the duration of a transfer and shows the progress bar;
        /// a true value restores the inputs after completion or abort.
        /// </summary>
        void EnableButtons(bool enabled)
        {
            // Enable Status Polling
            net.EnablePoll(enabled);
            if (!enabled)
            {
                ProgressTimer.Start();
            }

            progressBar1.Visible = !enabled;
            bnDownLoad.Enabled = enabled;
            bnBrowse.Enabled = enabled;
            tbFirmware.Enabled = enabled;
            tbIpAddress.Enabled = enabled;
            bnClose.Enabled = enabled;
        }

        private void DoDownload()
        {
            lock (this)
            {
                switch (phase)
                {
                    case Phase.START_DOWNLOAD:
                        // The begin command gets a 10 s allowance, longer than the 3 s used for
                        // each data block.
                        TimeoutTimer.Interval = 10000;
                        TimeoutTimer.Start();
                        if (retries > 0)
                        {
                            UpdateTrace("Starting Firmware Download - Retry " + retries.ToString(), false);
                        }
                        else
                        {
                            UpdateTrace("Starting Firmware Download...", false);
                        }
                        net.FirmwareUpdateBegin(this.ControllerIpAddress);
                        
                        break;
                    case Phase.SEND_DATA:
                        TimeoutTimer.Interval = 3000;
                        TimeoutTimer.Start();

                        if (retries > 0)
                        {
                            BeginInvoke(
                                       new UpdateTraceDelegate(UpdateTrace),
                                       new object[] {
												 "Timeout - Downloading (Block " + address.ToString() + ") - Retry " + retries.ToString(), false
											 });
                        }
                        else
                        {
                            BeginInvoke(
                                       new UpdateTraceDelegate(UpdateTrace),
                                       new object[] {
												 "Downloading (Block " + address.ToString() + ")", false
											 });
                        }
                        int len = 16;
                        // Trims the last block so it never reads past the buffer: the block at
                        // 1048560 would copy 15 bytes instead of 16.
                        if (address + 16 > hexData.Length)
                        {
                            len = hexData.Length - address;
                        }
                        byte[] data = new byte[len];
                        Array.Copy(hexData, address, data, 0, len);
                        // The controller receives the buffer offset with each block, so a retried
                        // block overwrites the same address.
                        net.FirmwareData(this.ControllerIpAddress, data, address);
                        break;
                    case Phase.COMPLETE_DOWNLOAD:
                        TimeoutTimer.Start();
                        net.FirmwareUpdateEnd(this.ControllerIpAddress);
                        break;
                }
            }
        }
        #endregion

        private void bnClose_Click(object sender, System.EventArgs e)
        {
            // Detaches the handler so acks raised after the form closes are not delivered to it.
            net.FirmwareAck -= new LorvoDex_v1_Ethernet.FirmwareAckReceived(net_FirmwareAck);
            Close();
        }

        private bool LoadHexFile()
        {
            int recordLength = 0;
            int recordType = 99;
            string data = "";
            int cksum = 0;
            string line = "";
            address = 0;
            int chksumb = 0;
            // One buffer of 1048575 bytes; record addresses that fall outside it are ignored.
            hexData = new byte[1048575];
            ushort upperAddress = 0x0000;
            // Open the HEX file and read it.
            StreamReader sr = new StreamReader(this.tbFirmware.Text);
            #region For Loop
            try
            {
                for (int j = 0; j < hexData.Length; j++)
                {
                    // Erased-state fill, so gaps between records are sent as 0xFF.
                    hexData[j] = 0xff;
                }
                line = sr.ReadLine();
                // Loop thru records
                while (line != null)
                {
                    // Read Specific Elements
                    recordLength = ushort.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Fields follow the Intel HEX layout ":LLAAAATT…CC": length at 1, 16-bit
                    // address at 3, type at 7, data from 9, and checksum after the data.
                    address = ushort.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordType = ushort.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    data = line.Substring(9, recordLength * 2);
                    cksum = ushort.Parse(line.Substring((9 + recordLength * 2), 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                    // The checksum covers the length, both address bytes, the type and every data
                    // byte; the total including the checksum must end in 0x00. Example:
                    // ":0300300002337A1E" sums 0xE2 before the checksum, and 0xE2 + 0x1E = 0x100.
                    chksumb = recordLength + (address >> 8) + (address & 0xFF) + recordType;
                    for (int i = 0; i < recordLength; i++)
                    {
                        byte v = byte.Parse(data.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        chksumb += v;
                        // Normal Data record		
                        if (recordType == 00)	//HexRecord.DataRecord = 00 
                        {
                            // Program Memory
                            if (address + i < hexData.Length)
                            {
                                // Absolute address is upperAddress shifted up 16 bits plus the
                                // record address; after ":020000040001F9", a data record at 0x0010
                                // lands at 0x10010.
                                int fa = (upperAddress << 16) + address + i;
                                // The final buffer index is never written.
                                if ((fa >= 0) && (fa < hexData.Length - 1))
                                {
                                    hexData[fa] = v;
                                    if (fa > maxAddress)
                                    {
                                        maxAddress = fa;
                                    }
                                }
                            }
                        }

                        // Extended address record
                        else if (recordType == 04) //HexRecord.ExtendedLinearAddressRecord = 04
                        {
                            // Each data byte of a type 04 record overwrites upperAddress, so it
                            // ends up holding the record's last byte, the low byte of the upper
                            // word.
                            upperAddress = (ushort)(v & 0xFF);
                        }
                    }
                    // Checksum
                    chksumb += cksum;
                    // Only the low 8 bits of the running sum are tested, so any accumulated carry
                    // is ignored.
                    if ((byte)chksumb != 0)
                    {
                        // Bad checksum, this file is corrupted.
                        UpdateTrace("Invalid Checksum in file", false);
                        return false;
                    }

                    // Read Next Line
                    line = sr.ReadLine();
                }
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error reading file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error reading file", false);
                return false;
            }
            finally
            {
                sr.Close();
            }
            #endregion
            // Anything other than Yes, including Cancel, closes the form and returns false, so no
            // download starts.
            if (MessageBox.Show("Are you sure you want to Download new firmware to Controller Number " + this.tbIpAddress.Text + "?",
                "Confirm Download", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                this.Close();
                return false;
            }
            return true;
        }

        private bool LoadEncryptedFile()
        {
            int recordLength = 0;
            int recordType = 99;
            string data = "";
            int cksum = 0;
            address = 0;
            int chksumb = 0;
            // Same buffer and parsing rules as LoadHexFile, but the records come from decrypted
            // text rather than a stream.
            hexData = new byte[1048575];
            ushort upperAddress = 0x0000;

            string contType = "", firmVer = "";
            // decrypt the file
            byte[] inputFile = DecryptFile(this.tbFirmware.Text, "FIRMWARE-KEY-PLACEHOLDER", out contType, out firmVer);
            if (inputFile == null || inputFile.Length == 0)
            {
                MessageBox.Show("The is not a valid firmware file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // CRLF separates records, and empty entries are dropped, so a trailing newline adds no
            // record.
            string[] lines = System.Text.Encoding.UTF8.GetString(inputFile).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            #region For Loop
            try
            {
                // Unlike the plain loader, gaps are filled with the pair FF at even offsets and 3F
                // at odd offsets.
                for (int j = 0; j < hexData.Length; j += 2)
                {
                    hexData[j] = 0xff;		// Even address = FF
                    if (j + 1 < hexData.Length)
                        hexData[j + 1] = 0x3f;		// Odd address = 3F
                }
                // Loop thru records
                foreach (string line in lines)
                {
                    // Read Specific Elements
                    recordLength = ushort.Parse(line.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    address = ushort.Parse(line.Substring(3, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordType = ushort.Parse(line.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    data = line.Substring(9, recordLength * 2);
                    cksum = ushort.Parse(line.Substring((9 + recordLength * 2), 2), System.Globalization.NumberStyles.AllowHexSpecifier);

                    chksumb = recordLength + (address >> 8) + (address & 0xFF) + recordType;
                    for (int i = 0; i < recordLength; i++)
                    {
                        byte v = byte.Parse(data.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        chksumb += v;
                        // Normal Data record		
                        if (recordType == 00)	//HexRecord.DataRecord = 00 
                        {
                            // Program Memory
                            if (address + i < hexData.Length)
                            {
                                int fa = (upperAddress << 16) + address + i;
                                if ((fa >= 0) && (fa < hexData.Length - 1))
                                {
                                    hexData[fa] = v;
                                    if (fa > maxAddress)
                                    {
                                        maxAddress = fa;
                                    }
                                }
                            }
                        }

                        // Extended address record
                        else if (recordType == 04) //HexRecord.ExtendedLinearAddressRecord = 04
                        {
                            upperAddress = (ushort)(v & 0xFF);
                        }
                    }
                    // Checksum
                    chksumb += cksum;
                    if ((byte)chksumb != 0)
                    {
                        // Bad checksum, this file is corrupted.
                        UpdateTrace("Invalid Checksum in file", false);
                        return false;
                    }

                }
            }
            #endregion
            #region Catch
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error reading file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error reading file", false);
                return false;
            }
            #endregion
            // With no known type or version for the connected controller the file can't be
            // matched, so the user must confirm explicitly.
            if (currentFirmware == "" || currentControllerType == "")
            {
                if (MessageBox.Show("No controller connected, Are you sure you want to continue?",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return false;
            }
            else
            {
                // Types are compared after trimming, so padding in the file header does not cause
                // a mismatch.
                if (contType.Trim() != currentControllerType.Trim())
                {
                    MessageBox.Show("The firmware file is not suitable for a " + currentControllerType + " controller", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (MessageBox.Show("Are you sure you want to change the " + contType + " firmware from " + currentFirmware + " to V" + firmVer,
                    "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decrypts and returns the contents of an encrypted Lorvodex firmware file
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="securityKey"></param>
        /// <returns>The contents of the file if it was successfully decrypted, otherwise null</returns>
        internal static byte[] DecryptFile(string FileName, string securityKey, out string ControllerType, out string Version)
        {
            // The file is opened outside the try, so a missing or locked file throws to the caller
            // instead of returning null.
            FileStream fs = new FileStream(FileName, FileMode.Open);
            byte[] template = new byte[fs.Length];
            fs.Read(template, 0, template.Length);
            fs.Close();
            try
            {
                // Get decryption key
                // Input string is Security Key
                // Output is a 16 byte(128 bit) hash 
                byte[] bDatakey;
                // The whole file is Base64 text, decoded into the ciphertext.
                byte[] encData = Convert.FromBase64String(System.Text.Encoding.UTF8.GetString(template));

                // 16 byte (128 bit) hash
                MD5CryptoServiceProvider md5hasher = new MD5CryptoServiceProvider();
                // The 16-byte MD5 hash of the UTF-8 key string becomes the Triple DES key, which
                // with 16 bytes uses the two-key form.
                bDatakey = md5hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes(securityKey));
                md5hasher.Clear();

                // Decrypt
                TripleDESCryptoServiceProvider dataKey = new TripleDESCryptoServiceProvider();
                dataKey.Key = bDatakey;
                dataKey.Mode = CipherMode.ECB;
                dataKey.Padding = PaddingMode.PKCS7;
                byte[] bBytes;
                // Decrypted in ECB mode with PKCS7 padding; a wrong key or corrupt data usually
                // fails the padding check, and the catch turns that into null.
                bBytes = dataKey.CreateDecryptor().TransformFinalBlock(encData, 0, encData.Length);
                dataKey.Clear();
                // Get Contoller Type and firmware version
                string[] info = System.Text.Encoding.UTF8.GetString(bBytes, 0, 16).Split(new char[] { ',' });
                ControllerType = info[0];
                Version = info[1];
                // Return firmware
                byte[] text = new byte[bBytes.Length - 16];
                Buffer.BlockCopy(bBytes, 16, text, 0, text.Length);

                return text;
            }
            catch (Exception)
            {
                // On failure the outputs are empty strings and the return is null, which
                // LoadEncryptedFile reports as an invalid file.
                ControllerType = "";
                Version = "";
                return null;
            }
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            // Shows .hex and .ehex files together; the selected extension later decides which
            // loader runs.
            d.Filter = "Hex File|*.hex;*.ehex|All Files|*.*";
            if (d.ShowDialog() == DialogResult.OK)
            {
                this.tbFirmware.Text = d.FileName;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A way to force an end to the update if it fails
            net.FirmwareUpdateEnd(this.ControllerIpAddress);
        }

        /// <summary>
        /// Download steps in order. The acknowledgement handler advances the phase and DoDownload
        /// sends the command that matches it.
        /// </summary>
        private enum Phase { START_DOWNLOAD, SEND_DATA, COMPLETE_DOWNLOAD, FINISHED };

        /// <summary>
        /// These delegates match UpdateTrace, DoDownload and EnableButtons, so calls to them can be
        /// queued with BeginInvoke.
        /// </summary>
        private delegate void UpdateTraceDelegate(string txt, bool complete);
        private delegate void DoDownloadDelegate();
        private delegate void EnableButtonsDelegate(bool Enabled);
    }
}
