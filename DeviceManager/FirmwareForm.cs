/*
 * Uploads a firmware image to one controller over LorvoDex_v1, one message at a time, each waiting
 * for its acknowledgement. Download loads an Intel hex file, plain or as an encrypted .ehex, into
 * hexData, a 0xFF-filled buffer covering the chosen controller type's address range, and asks the
 * user to confirm. DoDownload sends the message for the current phase (begin, one 16-byte block,
 * or end) and starts TimeoutTimer. net_FirmwareAck advances phase and address on each good
 * acknowledgement and posts the next DoDownload to the UI thread. A timeout or error code resends
 * the same message, and after five failed tries in a row the download is abandoned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Summary description for Firmware.
    /// </summary>
    public class FirmwareForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// FirmwareAck is subscribed in the constructor and removed in bnClose_Click.
        /// </summary>
        private LorvoDex_v1 net;
        /// <summary>
        /// The id every firmware message goes to; it is taken from the spinner when Download is
        /// pressed.
        /// </summary>
        private byte ControllerId;
        /// <summary>
        /// Each entry gives a type's first and last firmware address and whether it takes halved
        /// addresses; the combo box is bound to this list.
        /// </summary>
        private List<FirmwareType> FirmwareTypes = new List<FirmwareType>();
        /// <summary>
        /// Started with every message sent and stopped by every acknowledgement; a tick means no
        /// reply came within 3 seconds.
        /// </summary>
        private System.Windows.Forms.Timer TimeoutTimer;

        /// <summary>
        /// Failed tries of the current message; reset to 0 by every good acknowledgement and when a
        /// download starts.
        /// </summary>
        private int retries = 0;
        private byte[] data;
        /// <summary>
        /// Address of the next 16-byte block to send; during SEND_DATA it climbs from minAddress in
        /// steps of 16.
        /// </summary>
        private int address;
        /// <summary>
        /// The loaders may lower minAddress and raise maxAddress from the data they read.
        /// bnDownLoad_Click then sets minAddress to the type's start and caps maxAddress at its
        /// end.
        /// </summary>
        private int minAddress = 65535;
        private int maxAddress = 1024;
        /// <summary>
        /// Version the controller reported, or empty when none is connected; it decides the wording
        /// of the .ehex confirmation.
        /// </summary>
        private string currentFirmware;

        /// <summary>
        /// The exchange runs one begin, then blocks until address passes maxAddress, then one end.
        /// A phase advances only on an acknowledgement with error code 0.
        /// </summary>
        enum Phase
        {
            START_DOWNLOAD,
            SEND_DATA,
            COMPLETE_DOWNLOAD,
            FINISHED
        }

        private Phase phase;
        /// <summary>
        /// Redraws the progress bar from address every 500 ms while a download runs.
        /// </summary>
        private System.Windows.Forms.Timer ProgressTimer;

        /// <summary>
        /// The type chosen when Download was pressed; it fixes hexData's size and the offset used
        /// to read every block.
        /// </summary>
        FirmwareType currentControllerType;

        /// <summary>
        /// Indexed from FirmwareStartAddress and sized end - start + 16, so a block read at
        /// maxAddress stays within bounds.
        /// </summary>
        private byte[] hexData;

        public FirmwareForm(LorvoDex_v1 net, byte controllerId, string controllerType, string FirmwareVer, string filename)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The first four types span 2048 to 16368 with addressDivisor set, so their block
            // addresses are sent halved; the others use byte addresses in the 0x1D000000 range.
            FirmwareTypes.Add(new FirmwareType("DC08A", 2048, 16368, true));
            FirmwareTypes.Add(new FirmwareType("DC03A", 2048, 16368, true));
            FirmwareTypes.Add(new FirmwareType("DC03A-V2", 2048, 16368, true));
            FirmwareTypes.Add(new FirmwareType("AC08A", 2048, 16368, true));
            FirmwareTypes.Add(new FirmwareType("DC24C", 0x1D000000, 0x1D012FFF, false));
            FirmwareTypes.Add(new FirmwareType("SP10", 0x1D000000, 0x1D03CFFF, false));
            FirmwareTypes.Add(new FirmwareType("GW02", 0x1D000000, 0x1D012FFF, false));

            ddlControllerType.DataSource = FirmwareTypes;
            ddlControllerType.DisplayMember = "ControllerType";

            // An empty type means the controller is unknown, and the user picks type and id. A
            // known type is selected by its display text and locked together with the id.
            if (controllerType == "")
            {
                ddlControllerType.SelectedIndex = -1;
                ddlControllerType.Enabled = true;
                nControllerId.Enabled = true;
            }
            else
            {
                ddlControllerType.Text = controllerType;
                ddlControllerType.Enabled = false;
                nControllerId.Enabled = false;
            }

            this.net = net;
            this.ControllerId = controllerId;
            nControllerId.Value = ControllerId;
            this.currentFirmware = FirmwareVer;
            //update window
            tbFirmware.Text = filename;

            // A file passed in is fixed: the path and id are locked and browsing is hidden.
            if (!string.IsNullOrEmpty(filename))
            {
                nControllerId.Enabled = false;
                tbFirmware.Enabled = false;
                bnBrowse.Visible = false;
                lbStatus.Visible = true;
                lbStatus.Text = "Update Ready. Press Download to Start Firmware Update.";
            }

            // Acknowledgements from the network drive every step after the first send.
            net.FirmwareAck += net_FirmwareAck;
            TimeoutTimer = new System.Windows.Forms.Timer();
            TimeoutTimer.Tick += new EventHandler(TimeoutTimer_Tick);
            TimeoutTimer.Interval = 3000;
            ProgressTimer = new System.Windows.Forms.Timer();
            ProgressTimer.Interval = 500;
            ProgressTimer.Tick += new EventHandler(ProgressTimmer_Tick);
        }

        /// <summary>
        /// The bar spans the sent range plus one block. Example: min 2048 and max 4096 give Maximum
        /// 2064, and address 3072 shows 1024. A value outside the bar's range is not set, and any
        /// exception is ignored.
        /// </summary>
        private void ProgressTimmer_Tick(object sender, EventArgs e)
        {
            try
            {
                progressBar1.Maximum = maxAddress - minAddress + 16;
                var val = address - minAddress;
                if (val >= progressBar1.Minimum && val <= progressBar1.Maximum)
                {
                    progressBar1.Value = val;
                }
            }
            catch (Exception) { }
        }

        private void TimeoutTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that one timeout is handled once; DoDownload restarts it when it
            // resends.
            TimeoutTimer.Stop();
            //No response from device, retry 5 times
            if (++retries < 5)
            {
                //retry the command
                UpdateTrace("Timeout - Retrying...", false);
                // DoDownload resends the message for the unchanged phase and address, so a block
                // is repeated, never skipped.
                DoDownload();
            }
            else
            {
                UpdateTrace("Timeout waiting for Controller. Download Aborted.", false);
                // On the fifth failure, polling and the controls come back while phase and address
                // stay where they stopped.
                EnableButtons(true);
            }
        }

        private delegate void UpdateTraceDelegate(string txt, bool close);

        private void UpdateTrace(string txt, bool close)
        {
            try
            {
                // Called from the acknowledgement handler's thread as well as the UI thread; off
                // the UI thread it re-posts itself.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { txt, close });
                }
                else
                {
                    // close is true only at the end of a download: the form hides, shows the text
                    // in a box owned by the first open form, then closes.
                    if (close)
                    {
                        Hide();
                        MessageBoxEx.Show(Application.OpenForms[0], txt, "Finished", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                    }
                    else
                    {
                        lbStatus.Text = txt;
                    }
                }
            }
            catch (Exception) { };
        }

        /// <summary>
        /// Runs for each acknowledgement on whatever thread the network raises it, so all UI work
        /// and the next send are posted with BeginInvoke. The lock is shared with DoDownload so
        /// that phase, address and retries change under one lock.
        /// </summary>
        private void net_FirmwareAck(int ControllerId, int ErrorCode)
        {
            lock (this)
            {

                // Any reply, good or bad, cancels the pending timeout.
                TimeoutTimer.Stop();

                if (ErrorCode != 0)
                {
                    //Error reported by device, retry 5 times
                    if (++retries < 5)
                    {
                        // An error code counts toward the same five tries as a timeout, and the
                        // message for the same phase and address is sent again after a 500 ms
                        // pause.
                        this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { "Error Code " + ErrorCode.ToString() + " from Controller - Retrying..." + retries.ToString(), false });
                        Thread.Sleep(500);
                        this.BeginInvoke(new DoDownloadDelegate(DoDownload));
                        return;
                    }
                    this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { "Error Code " + ErrorCode.ToString() + " from Controller -  Download Aborted.", false });
                    this.BeginInvoke(new EnableButtonsDelegate(EnableButtons), new object[] { true });
                    return;
                }

                // A good reply ends any run of failures, so each message gets its own five tries.
                retries = 0;

                switch (phase)
                {
                    case Phase.START_DOWNLOAD:
                        {
                            // The controller accepted the begin, so sending moves on to blocks
                            // starting at minAddress.
                            phase = Phase.SEND_DATA;
                            this.BeginInvoke(new DoDownloadDelegate(DoDownload));
                            break;
                        }

                    case Phase.SEND_DATA:
                        {
                            // Example: min 2048 and max 2080 send blocks at 2048, 2064 and 2080.
                            // The next step reaches 2096, which is past max, so the end message
                            // follows.
                            address += 16;
                            if (address > maxAddress)
                            {
                                phase = Phase.COMPLETE_DOWNLOAD;
                            }
                            this.BeginInvoke(new DoDownloadDelegate(DoDownload));
                            break;
                        }

                    case Phase.COMPLETE_DOWNLOAD:
                        {
                            // FINISHED matches no case in either switch, so a later good
                            // acknowledgement only stops the timer.
                            phase = Phase.FINISHED;
                            // Passing true makes UpdateTrace show the message box and close the
                            // form.
                            this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { "Download Completed.", true });
                            this.BeginInvoke(new EnableButtonsDelegate(EnableButtons), new object[] { true });
                            break;
                        }
                }
            }
        }

        private void bnDownLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when no type is chosen.
                currentControllerType = ddlControllerType.SelectedItem as FirmwareType;

                if (currentControllerType == null)
                {
                    MessageBoxEx.Show("Please select Controller Type", "Controller Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                ControllerId = (byte)nControllerId.Value;

                bool OK = false;
                // The extension picks the loader: .ehex is decrypted first, and anything else is
                // read as a plain hex file. Both fill hexData, may move minAddress and maxAddress,
                // and return false if the user declines.
                if (Path.GetExtension(tbFirmware.Text).ToUpper() == ".EHEX")
                {
                    OK = LoadEncryptedFile();
                }
                else
                {
                    OK = LoadHexFile();
                }

                if (OK)
                {
                    // A file whose lowest data lies below the type's start address is refused
                    // before anything is sent.
                    if (minAddress > currentControllerType.FirmwareStartAddress)
                    {
                        MessageBoxEx.Show("Please check Controller Type", "Controller Type Missmatch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Sending starts at the type's first address, whatever the file's lowest data,
                    // and never runs past the type's last address.
                    minAddress = currentControllerType.FirmwareStartAddress;
                    address = minAddress;
                    if (maxAddress > currentControllerType.FirmwareEndAddress)
                    {
                        maxAddress = currentControllerType.FirmwareEndAddress;
                    }
                    // Polling is paused and the controls are locked for the whole exchange; they
                    // return on completion, abort or error.
                    EnableButtons(false);
                    phase = Phase.START_DOWNLOAD;
                    retries = 0;
                    // Only the begin is sent from here; everything afterwards is driven by
                    // acknowledgements and timeouts.
                    DoDownload();
                }
            }
            catch (Exception ex)
            {
                // A failure while loading or starting leaves the form usable again.
                MessageBoxEx.Show(ex.Message, "Error starting download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error starting download", false);
                EnableButtons(true);
            }
        }

        private void EnableButtons(bool enabled)
        {
            // Polling is turned off for a download and back on whenever the controls are
            // re-enabled.
            net.EnablePoll(enabled);
            if (!enabled)
            {
                ProgressTimer.Start();
            }
            progressBar1.Visible = !enabled;
            bnDownLoad.Enabled = enabled;
            bnBrowse.Enabled = enabled;
            tbFirmware.Enabled = enabled;
            nControllerId.Enabled = enabled;
            bnClose.Enabled = enabled;
        }

        private delegate void DoDownloadDelegate();

        private delegate void EnableButtonsDelegate(bool Enabled);

        private void DoDownload()
        {
            // Holds the same lock as net_FirmwareAck, so a message is built from a phase and
            // address that cannot change underneath it.
            lock (this)
            {
                Thread.Sleep(100);
                switch (phase)
                {
                    case Phase.START_DOWNLOAD:
                        {
                            // Started before the message goes out; either the acknowledgement
                            // stops it or it fires after 3 seconds.
                            TimeoutTimer.Start();
                            if (retries > 0)
                            {
                                UpdateTrace("Starting Firmware Download - Retry " + retries.ToString(), false);
                            }
                            else
                            {
                                UpdateTrace("Starting Firmware Download...", false);
                            }
                            net.FirmwareUpdateBegin(ControllerId);
                            break;
                        }

                    case Phase.SEND_DATA:
                        {
                            TimeoutTimer.Start();

                            // Blocks are numbered from 0. Example: min 2048, max 4096 and address
                            // 2064 show "Block 1 of 128".
                            var block = (address - minAddress) / 16;
                            var blocks = (maxAddress - minAddress) / 16;
                            if (retries > 0)
                            {
                                this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { "Timeout - Downloading (Block " + block.ToString() + ") - Retry " + retries.ToString(), false });
                            }
                            else
                            {
                                this.BeginInvoke(new UpdateTraceDelegate(UpdateTrace), new object[] { "Downloading (Block " + block.ToString() + " of " + blocks.ToString() + ")", false });
                            }

                            byte[] block_data = new byte[16];
                            // hexData index 0 is FirmwareStartAddress, which bnDownLoad_Click also
                            // made minAddress, so the block is read at address - start.
                            Array.Copy(hexData, address - currentControllerType.FirmwareStartAddress, block_data, 0, 16);

                            // For types with addressDivisor the controller receives half the byte
                            // address; for example, byte address 4096 is sent as 2048.
                            if (currentControllerType.addressDivisor)
                            {
                                net.FirmwareData(ControllerId, block_data, address / 2);
                            }
                            else
                            {
                                net.FirmwareData(ControllerId, block_data, address);
                            }
                            break;
                        }

                    case Phase.COMPLETE_DOWNLOAD:
                        TimeoutTimer.Start();
                        // Its acknowledgement, handled in the COMPLETE_DOWNLOAD case, finishes the
                        // download.
                        net.FirmwareUpdateEnd(ControllerId);
                        break;
                }
            }
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            // Unsubscribes so the network no longer calls into this form after it closes.
            net.FirmwareAck -= net_FirmwareAck;
            Close();
        }
        
        /// <summary>
        /// Parses Intel hex records into hexData and keeps only data bytes inside the type's range.
        /// It returns true only when every record's checksum holds and the user confirms. Reading
        /// stops at end of file or at the first empty line.
        /// </summary>
        private bool LoadHexFile()
        {
            int recordLen = 0;
            int recordType = 99;
            string recordData = "";
            int recordCheckSum = 0;
            string buffer = "";
            address = 0;
            int checksum = 0;
            var MemSize = currentControllerType.FirmwareEndAddress - currentControllerType.FirmwareStartAddress;
            // Sized end - start + 16 and filled with 0xFF below, so any address the file leaves
            // out is sent as 0xFF.
            hexData = new byte[MemSize + 16];

            StreamReader sr = new StreamReader(tbFirmware.Text);
            try
            {
                for (int i = 0; i < hexData.Length; i++)
                {
                    hexData[i] = 0xFF;
                }
                buffer = sr.ReadLine();
                // Upper 16 address bits from the last type 4 record; they are added to each later
                // record's 16-bit offset.
                int uba = 0;
                while (!string.IsNullOrEmpty(buffer))
                {
                    //:02 0000 00 AAAAAAAAAAAAAAAA CC
                    recordLen = UInt16.Parse(buffer.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Fields by character position: 1-2 length, 3-6 offset, 7-8 record type, then
                    // length x 2 data characters and 2 checksum characters.
                    address = UInt16.Parse(buffer.Substring(3, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordType = UInt16.Parse(buffer.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordData = buffer.Substring(9, recordLen * 2);
                    recordCheckSum = UInt16.Parse(buffer.Substring(9 + recordLen * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // Every byte of the record, checksum included, must sum to 0 in the low 8
                    // bits. Example: for :0100000041BE, 1+0+0+0+0x41+0xBE = 0x100, whose low byte
                    // is 0. The sum uses the raw 16-bit offset, which is why uba is added only
                    // afterwards.
                    checksum = recordLen + (address >> 8) + (address & 0xFF) + recordType;
                    // Example: after a type 4 record with data 1D00, uba is 0x1D000000, and offset
                    // 0x0010 becomes 0x1D000010.
                    address = address + uba;

                    for (int i = 0; i < recordLen; i++)
                    {
                        byte c = byte.Parse(recordData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        checksum += c;
                        switch (recordType)
                        {
                            case 4: //Linear address
                                // A type 4 record's first two data bytes become the upper address;
                                // the value is reparsed for each of its bytes with the same
                                // result.
                                uba = Int32.Parse(recordData.Substring(0, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                                uba <<= 16;
                                break;
                            case 0: //Normal Data
                                // Bytes outside [start, end) still count toward the checksum but
                                // are not stored.
                                if (address + i >= currentControllerType.FirmwareStartAddress && address + i < currentControllerType.FirmwareEndAddress)
                                {
                                    if (address + 1 > maxAddress && c < 0xFF)
                                    {
                                        maxAddress = address + 8;
                                    }
                                    if (address <= minAddress && c < 255)
                                    {
                                        minAddress = address;
                                    }
                                    // Byte i of the record lands at its absolute address minus
                                    // FirmwareStartAddress.
                                    int index = address + i - currentControllerType.FirmwareStartAddress;
                                    hexData[index] = c;
                                }
                                break;
                        }
                    }

                    checksum += recordCheckSum;

                    // The first bad record stops the load, even if hexData is already partly
                    // filled.
                    if ((byte)checksum != 0)
                    {
                        UpdateTrace("Invalid Checksum in file", false);
                        return false;
                    }
                    buffer = sr.ReadLine();

                } //END WHILE CONTINUE
                
            }
            catch (Exception ex)
            {
                // Parse errors, short lines and file errors all end here and return false.
                MessageBoxEx.Show(ex.Message, "Error reading file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error reading file", false);
                return false;
            }
            finally
            {
                sr.Close();
            }

            //Sanity check!
            if (MessageBoxEx.Show("Are you sure you want to Download new firmware to Controller Number " + nControllerId.Value.ToString() + "?", "Confirm Download", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Only Yes goes ahead; No and Cancel both stop the download.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses records the same way as LoadHexFile, over lines from the decrypted .ehex content
        /// instead of the file. It also checks the type named in the file's header against the
        /// chosen type, then asks for confirmation worded by whether a controller is connected.
        /// </summary>
        bool LoadEncryptedFile()
        {
            int recordLen = 0;
            int recordType = 99;
            string recordData = "";
            int recordCheckSum = 0;
            address = 0;
            int checksum = 0;
            hexData = new byte[currentControllerType.FirmwareEndAddress - currentControllerType.FirmwareStartAddress + 16];

            string ct = "";
            string ver = "";
            // ct and ver come from the file's 16-byte header, and data is the hex text that
            // follows it.
            byte[] data = DecryptFile(tbFirmware.Text, "FIRMWARE-KEY-PLACEHOLDER", out ct, out ver);

            // DecryptFile returns null on any failure to decode.
            if (data == null || data.Length == 0)
            {
                MessageBoxEx.Show("The is not a valid firmware file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Lines are split on CRLF with empty entries dropped, so blank lines are skipped here
            // instead of ending the read as in LoadHexFile.
            string[] lines = System.Text.Encoding.UTF8.GetString(data).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                for (int i = 0; i < hexData.Length; i++)
                {
                    hexData[i] = 0xFF;
                }
                var uba = 0;
                foreach (var buffer in lines)
                {
                    //:02 0000 00 AAAAAAAAAAAAAAAA CC
                    recordLen = UInt16.Parse(buffer.Substring(1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    address = UInt16.Parse(buffer.Substring(3, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordType = UInt16.Parse(buffer.Substring(7, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    recordData = buffer.Substring(9, recordLen * 2);
                    recordCheckSum = UInt16.Parse(buffer.Substring(9 + recordLen * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                    checksum = recordLen + (address >> 8) + (address & 0xFF) + recordType;
                    address = address + uba;

                    for (int i = 0; i < recordLen; i++)
                    {
                        var c = byte.Parse(recordData.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        checksum += c;
                        switch (recordType)
                        {
                            case 4: //Linear address
                                uba = Int32.Parse(recordData.Substring(0, 4), System.Globalization.NumberStyles.AllowHexSpecifier);
                                uba <<= 16;
                                break;
                            case 0: //Normal Data
                                if (address + i >= currentControllerType.FirmwareStartAddress && address + i < currentControllerType.FirmwareEndAddress)
                                {
                                    if (address + 1 > maxAddress && c < 0xFF)
                                    {
                                        maxAddress = address + 8;
                                    }
                                    if (address <= minAddress && c < 0xFF)
                                    {
                                        minAddress = address;
                                    }
                                    int index = address + i - currentControllerType.FirmwareStartAddress;
                                    hexData[index] = c;
                                    
                                }
                                break;
                        }
                    }
                    checksum += recordCheckSum;

                    if ((byte)checksum != 0)
                    {
                        UpdateTrace("Invalid Checksum in file", false);
                        return false;
                    }
                }
            }
           catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, "Error reading file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateTrace("Error reading file", false);
                return false;
            }

            // The type check follows parsing, so a file for another type is refused even when all
            // its records are valid.
            if (ct.Trim() != currentControllerType.ControllerType)
            {
                MessageBoxEx.Show("The firmware file is not suitable for a " +
                    currentControllerType.ControllerType + " controller", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // An empty currentFirmware means no controller reported a version, so the user
            // confirms without one; otherwise the prompt names the old and new versions.
            if (currentFirmware == "")
            {
                    if (MessageBoxEx.Show("No controller connected, Are you sure you want to continue?",
                        "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return false;
                    }
            }
            else
            {
                if (MessageBoxEx.Show("Are you sure you want to change the " + ct + " firmware from " + currentFirmware + " to " + ver,
                    "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the whole file as Base64 text and decrypts it with Triple DES in ECB mode with
        /// PKCS7 padding, keyed by the MD5 hash of securityKey. It then splits off a 16-byte
        /// header. Any failure after the file is read, such as bad Base64, a wrong key or a short
        /// header, returns null with both out values empty.
        /// </summary>
        internal static byte[] DecryptFile(string FileName, string securityKey, out string ControllerType, out string Version)
        {
            FileStream fsread = new FileStream(FileName, FileMode.Open);
            byte[] data = new byte[fsread.Length];
            int iLen = data.Length;
            fsread.Read(data, 0, iLen);
            fsread.Close();

            try
            {
                var data1 = Encoding.UTF8.GetString(data);
                var data2 = Convert.FromBase64String(data1);

                //Create Triple Des Crypto Class necessary for Decryption 
                //  and set it's properties - Iv, Mode, Padding and Key 
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                //Create an MD5 Crypto Class necessary to create the key string
                using (MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider())
                {
                    //Create a Key string from a text string using MD5 hash algorithm
                    byte[] Key = MD5.ComputeHash(Encoding.UTF8.GetBytes(securityKey));
                    MD5.Clear();

                    DES.Key = Key;
                    DES.Mode = CipherMode.ECB;
                    DES.Padding = PaddingMode.PKCS7;
                }

                byte[] PlainText = DES.CreateDecryptor().TransformFinalBlock(data2, 0, data2.Length);

                DES.Clear();

                // The first 16 plaintext bytes form the header, split at commas: field one is the
                // controller type and field two the version. Everything after byte 16 is returned.
                var info = Encoding.UTF8.GetString(PlainText, 0, 16).Split(new[] { ',' });
                ControllerType = info[0];
                Version = info[1];
                var dataout = new byte[PlainText.Length - 16];
                Buffer.BlockCopy(PlainText, 16, dataout, 0, dataout.Length);

                return dataout;
            }
            catch (Exception)
            {
                ControllerType = "";
                Version = "";
                return null;
            }
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Hex File|*.hex;*.ehex|All Files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                tbFirmware.Text = ofd.FileName;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            net.FirmwareUpdateEnd((byte)nControllerId.Value);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX bnClose;
        private DevComponents.DotNetBar.ButtonX bnBrowse;
        private DevComponents.DotNetBar.LabelX lbFilename;
        private DevComponents.DotNetBar.ButtonX bnDownLoad;
        private System.Windows.Forms.NumericUpDown nControllerId;
        private DevComponents.DotNetBar.LabelX lbCtrl;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevComponents.DotNetBar.LabelX lbStatus;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbFirmware;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx ddlControllerType;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnClose = new DevComponents.DotNetBar.ButtonX();
            this.bnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lbFilename = new DevComponents.DotNetBar.LabelX();
            this.bnDownLoad = new DevComponents.DotNetBar.ButtonX();
            this.nControllerId = new System.Windows.Forms.NumericUpDown();
            this.lbCtrl = new DevComponents.DotNetBar.LabelX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbStatus = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ddlControllerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tbFirmware = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnClose
            // 
            this.bnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnClose.Location = new System.Drawing.Point(3, 149);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 23);
            this.bnClose.TabIndex = 0;
            this.bnClose.Text = "Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // bnBrowse
            // 
            this.bnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBrowse.Location = new System.Drawing.Point(355, 33);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(29, 20);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // lbFilename
            // 
            this.lbFilename.AutoSize = true;
            // 
            // 
            // 
            this.lbFilename.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFilename.Location = new System.Drawing.Point(41, 34);
            this.lbFilename.Name = "lbFilename";
            this.lbFilename.Size = new System.Drawing.Size(48, 15);
            this.lbFilename.TabIndex = 2;
            this.lbFilename.Text = "Firmware";
            // 
            // bnDownLoad
            // 
            this.bnDownLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDownLoad.Location = new System.Drawing.Point(328, 149);
            this.bnDownLoad.Name = "bnDownLoad";
            this.bnDownLoad.Size = new System.Drawing.Size(75, 23);
            this.bnDownLoad.TabIndex = 4;
            this.bnDownLoad.Text = "Download";
            this.bnDownLoad.Click += new System.EventHandler(this.bnDownLoad_Click);
            // 
            // nControllerId
            // 
            this.nControllerId.Location = new System.Drawing.Point(93, 8);
            this.nControllerId.Margin = new System.Windows.Forms.Padding(2);
            this.nControllerId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nControllerId.Name = "nControllerId";
            this.nControllerId.Size = new System.Drawing.Size(46, 20);
            this.nControllerId.TabIndex = 20;
            this.nControllerId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbCtrl
            // 
            this.lbCtrl.AutoSize = true;
            // 
            // 
            // 
            this.lbCtrl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCtrl.Location = new System.Drawing.Point(27, 9);
            this.lbCtrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCtrl.Name = "lbCtrl";
            this.lbCtrl.Size = new System.Drawing.Size(62, 15);
            this.lbCtrl.TabIndex = 19;
            this.lbCtrl.Text = "Controller Id";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 59);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(382, 23);
            this.progressBar1.TabIndex = 21;
            this.progressBar1.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lbStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStatus.Location = new System.Drawing.Point(12, 88);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(382, 23);
            this.lbStatus.TabIndex = 22;
            this.lbStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 175);
            this.panel1.TabIndex = 23;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.ddlControllerType);
            this.panelEx1.Controls.Add(this.bnClose);
            this.panelEx1.Controls.Add(this.lbCtrl);
            this.panelEx1.Controls.Add(this.lbFilename);
            this.panelEx1.Controls.Add(this.tbFirmware);
            this.panelEx1.Controls.Add(this.nControllerId);
            this.panelEx1.Controls.Add(this.bnBrowse);
            this.panelEx1.Controls.Add(this.bnDownLoad);
            this.panelEx1.Controls.Add(this.lbStatus);
            this.panelEx1.Controls.Add(this.progressBar1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(406, 175);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 26;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(146, 8);
            this.labelX1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(78, 15);
            this.labelX1.TabIndex = 27;
            this.labelX1.Text = "Controller Type";
            // 
            // ddlControllerType
            // 
            this.ddlControllerType.DisplayMember = "Text";
            this.ddlControllerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ddlControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlControllerType.FormattingEnabled = true;
            this.ddlControllerType.ItemHeight = 15;
            this.ddlControllerType.Location = new System.Drawing.Point(229, 6);
            this.ddlControllerType.Name = "ddlControllerType";
            this.ddlControllerType.Size = new System.Drawing.Size(121, 21);
            this.ddlControllerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ddlControllerType.TabIndex = 26;
            // 
            // tbFirmware
            // 
            // 
            // 
            // 
            this.tbFirmware.Border.Class = "TextBoxBorder";
            this.tbFirmware.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbFirmware.Location = new System.Drawing.Point(93, 33);
            this.tbFirmware.Name = "tbFirmware";
            this.tbFirmware.PreventEnterBeep = true;
            this.tbFirmware.Size = new System.Drawing.Size(258, 20);
            this.tbFirmware.TabIndex = 25;
            // 
            // FirmwareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(406, 175);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(412, 181);
            this.Name = "FirmwareForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Upgrade Device Firmware";
            ((System.ComponentModel.ISupportInitialize)(this.nControllerId)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
