/*
 * Builds a device page for one controller from the identity record it reported, then turns the
 * user's edits back into configuration bytes. The constructor walks the reported data blocks and
 * hands each kind to a display method, which fills its controls and reveals the matching tab or
 * group. It also starts a background firmware check whose callback returns to the UI thread. Each
 * Add…Changes method looks up its block again in the same stored identity record and compares it
 * with the current control values. When they differ, it appends one record to a shared byte list:
 * an id byte, a length byte, then the payload.
 */
using LorvoDex.Protocols;
using static LorvoDex.Protocols.EventIdentityResponceGeneric;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    public partial class SDCard2Control : UserControl
    {
        /// <summary>
        /// Keeps the protocol and identity record in fields, because every Add…Changes method later
        /// compares the controls against this same record. A device id string is taken from the
        /// identity block on a serial link or from the reported IP address otherwise, and stays
        /// unset if that block is absent. The pixel output count and the pixels per output are read
        /// during the block loop and decide afterwards which pixel tab is shown.
        /// </summary>
        public SDCard2Control(IProtocol net,  EventIdentityResponceGeneric info)
        {

            InitializeComponent();
            // The diagnostics group follows the application-wide setting, read once when the
            // control is built.
            gpDiagnostics.Visible = global::LorvoDex.DeviceManager.Properties.Settings.Default.Diagnostics;

            this.net = net;
            this.info = info;
            lblFirmwareUpdateMsg.Text = "";
            // The label is cleared first so that nothing shows until UpdateCheckCompleted reports
            // a result, which may arrive on a background thread.
            FirmwareUpdate.CheckForUpdateInBackground(info.CtrlType, info.firmwareVer, UpdateCheckCompleted);
            int pixelOutputs = 0;
            int pixelsPerOutput = 0;
            // Only the first matching block is used when a kind appears more than once; a missing
            // block leaves deviceId unassigned.
            if (net is LorvoDex_v1)
            {
                IdentityBlock_Identity identity = (IdentityBlock_Identity)info.dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (identity != null)
                {
                    deviceId = identity.controllerId.ToString();
                }
            }
            else
            {
                IdentityBlock_Ethernet identityEthernet = (IdentityBlock_Ethernet)info.dataBlocks.Where(x => x is IdentityBlock_Ethernet).FirstOrDefault();
                if (identityEthernet != null)
                {
                    deviceId = IdentityBlock_Ethernet.IPToString(identityEthernet.IPAddress);
                }
            }
            // Blocks are handled in the order the device sent them, each by the overload for its
            // concrete type; kinds with no branch here are ignored.
            foreach (IIdentityBlock ib in info.dataBlocks)
            {
                if (ib is IdentityBlock_Identity)
                {
                    DisplayDetails(ib as IdentityBlock_Identity);
                }
                else if (ib is IdentityBlock_RS485)
                {
                    DisplayDetails(ib as IdentityBlock_RS485);
                }
                else if (ib is IdentityBlock_PixelOutput)
                {
                    // Single pixel output blocks get no display of their own; only the parallel
                    // output block feeds the pixel settings and the counts below.
                    continue;
                }
                else if (ib is IdentityBlock_PixelParallelOutput)
                {
                    IdentityBlock_PixelParallelOutput pp = ib as IdentityBlock_PixelParallelOutput;
                    pixelOutputs = pp.numberOfOutputs;
                    pixelsPerOutput = pp.pixelsPerOutput;
                    // The supported pixel types block is looked up in the whole list rather than
                    // taken from the loop, so it is found whether it comes before or after this
                    // block, and it is null if the device sent none.
                    IdentityBlock_SupportedPixelTypes supportedTypes = info.dataBlocks.Where(x => x is IdentityBlock_SupportedPixelTypes).FirstOrDefault() as IdentityBlock_SupportedPixelTypes;
                    DisplayDetails(pp, supportedTypes);

                }
                else if (ib is IdentityBlock_Schedule)
                {
                    DisplayDetails(ib as IdentityBlock_Schedule);
                }
                else if (ib is IdentityBlock_ShowPlayer)
                {
                    DisplayDetails(ib as IdentityBlock_ShowPlayer);
                }
                else if (ib is IdentityBlock_VirtualOutput)
                {
                    DisplayDetails(ib as IdentityBlock_VirtualOutput);
                }
                else if (ib is IdentityBlock_Clock)
                {
                    DisplayDetails(ib as IdentityBlock_Clock);
                }
                else if (ib is IdentityBlock_Outputs)
                {
                    DisplayDetails(ib as IdentityBlock_Outputs);
                    // The channel test drives serial outputs only.
                    if (net is LorvoDex_v1)
                        channelControl1.InitControl((LorvoDex_v1)net, info.ctrlId, ib as IdentityBlock_Outputs);
                }
                else if (ib is IdentityBlock_SDCardStatus)
                {
                    DisplayDetails(ib as IdentityBlock_SDCardStatus);
                }
                else if (ib is IdentityBlock_Ethernet)
                {
                    DisplayDetails(ib as IdentityBlock_Ethernet);
                }
                else if (ib is IdentityBlock_FanTemperature)
                {
                    DisplayDetails(ib as IdentityBlock_FanTemperature);
                }
                else if (ib is IdentityBlock_Temperature)
                {
                    DisplayDetails(ib as IdentityBlock_Temperature);
                }
                else if (ib is IdentityBlock_GenericOptions)
                {
                    DisplayDetails(ib as IdentityBlock_GenericOptions);
                }
                else if (ib is IdentityBlock_DutyCycleLimits)
                {
                    DisplayDetails(ib as IdentityBlock_DutyCycleLimits);
                }
            }
            // The Ethernet subtype is tested first because it is presumably also a LorvoDex_v1;
            // reversing the order would send Ethernet devices into the serial branch.
            if (net is  LorvoDex_v1_Ethernet) {
                // The pixel tab appears for more than one output or any nonzero pixel count. For
                // example, 1 output with 0 pixels keeps it hidden, while 1 output with 50 pixels
                // shows it.
                if (pixelOutputs > 1 || pixelsPerOutput > 0) {
                    pixelControl1.InitControl(net as LorvoDex_v1_Ethernet, deviceId, pixelOutputs, pixelsPerOutput);
                    pixelControl1.Visible = true;
                    stiPixelControl.Visible = true;
                }
            } else if (net is LorvoDex_v1) {
                // Serial devices that pass the same test get a different tab and no pixel control
                // setup.
                if (pixelOutputs > 1 || pixelsPerOutput > 0) {
                    stiControl.Visible = true;
                }
            }             
        }
        
        private void DisplayDetails(IdentityBlock_Temperature identityBlock_Temperature)
        {
            try
            {
                // The temperatures are nullable values. Reading one that is empty throws, and the
                // catch leaves the tab and group hidden, though labels set before the failure keep
                // their text.
                lbTemperature.Text = identityBlock_Temperature.temperature.Value.ToString() + "°C";
                lbMinTemperature.Text = identityBlock_Temperature.minTemperature.Value.ToString() + "°C";
                lbMaxTemperature.Text = identityBlock_Temperature.maxTemperature.Value.ToString() + "°C";
                stiTemperature.Visible = true;
                gbTemperature.Visible = true;
                
            }
            catch
            {
            }
        }

        private void DisplayDetails(IdentityBlock_GenericOptions identityBlock_Options)
        {
            try
            {
                gpOptions1.Text = identityBlock_Options.Title;
                cbOption1.Items.AddRange(identityBlock_Options.Options);
                // ComboBox throws if the reported index is outside the option list just added. The
                // catch then skips making the group visible, but the items stay in the list.
                cbOption1.SelectedIndex = identityBlock_Options.SelectedIdx;
                gpOptions1.Visible = true;  
            }
            catch
            {
            }   
        }

        private void DisplayDetails(IdentityBlock_FanTemperature identityBlock_FanTemperature)
        {
            try
            {
                
                // NumericUpDown throws if the reported value lies outside its Minimum and Maximum.
                // The catch then leaves the fan group hidden, and the temperature tab hidden
                // unless another block already showed it.
                nudFanOnTemp.Value = (decimal)identityBlock_FanTemperature.fanTemperature.Value;               
                nudShutdownTemp.Value = (decimal)identityBlock_FanTemperature.shutdownTemperature.Value;
                stiTemperature.Visible = true;
                gpFanSettings.Visible = true;
            }
            catch
            {
            }
        }

        private void DisplayDetails(IdentityBlock_DutyCycleLimits identityBlock_limits)
        {
            // Clearing the grid first lets the row index i match the limit index. Rows are
            // labelled from 1, so limit 0 appears as "Output 1". The limits tab is always shown,
            // even when the array is empty.
            dgvDutyLimits.Rows.Clear();
            for(int i=0; i<identityBlock_limits.Limits.Length; i++)
            {
                this.dgvDutyLimits.Rows.Add(); 
                dgvDutyLimits.Rows[i].Cells[0].Value = "Output " + (i + 1).ToString();
                dgvDutyLimits.Rows[i].Cells[1].Value = identityBlock_limits.Limits[i].ToString();
            }
            stiLimits.Visible = true;
        }

        private void UpdateCheckCompleted(string controllerType, string FirmwareVersion, bool updateAvailable, string  version)
        {
            try
            {
                // The firmware check can finish off the UI thread. In that case the same arguments
                // are posted back through BeginInvoke, and this method runs again on the control's
                // thread before any label is touched.
                if (InvokeRequired)
                {
                    BeginInvoke(new FirmwareUpdate.CheckCompleted(UpdateCheckCompleted), new object[] { controllerType, FirmwareVersion, updateAvailable, version });
                }
                else if (info != null && info.CtrlType == controllerType && info.firmwareVer == FirmwareVersion)
                {
                    // Results are applied only when the controller type and firmware version match
                    // the stored record, so a reply that belongs to other details is ignored.
                    if (updateAvailable)
                    {
                        lblFirmwareUpdateMsg.ForeColor = System.Drawing.Color.Red;
                        lblFirmwareUpdateMsg.Text = "New firmware V" + version + " is available for this device.";
                        lblFirmwareUpdateMsg.Visible = true;
                    }
                    else
                    {
                        lblFirmwareUpdateMsg.ForeColor = System.Drawing.SystemColors.ControlText;
                        lblFirmwareUpdateMsg.Text = "This device has the latest firmware installed";
                        lblFirmwareUpdateMsg.Visible = true;
                    }
                }
            }
            catch { }

        }

        private void cbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Option record layout: id 20, length 2, option id, selected index. It is written only
        /// when the selection differs from the reported one.
        /// </summary>
        private bool AddOptionsChanges(List<byte> config)
        {
            // The option record is written only when a GenericOptions block exists; with no block
            // the combo box is never compared.
            IdentityBlock_GenericOptions identityBlock_Options = (IdentityBlock_GenericOptions)info.dataBlocks.Where(x => x is IdentityBlock_GenericOptions).FirstOrDefault();
            bool valid = false;
            if (identityBlock_Options != null  && identityBlock_Options.SelectedIdx != cbOption1.SelectedIndex )
            {
                config.Add((byte)20);
                config.Add((byte)2);
                config.Add(identityBlock_Options.OptionId);
                // The selected index goes into a single byte, so the combo box must stay below 256
                // entries for the value to arrive as chosen.
                config.Add((byte)cbOption1.SelectedIndex);
                valid = true;
            }
            return valid;
        }

        

        /// <summary>
        /// Each port record has id 1 and length 3: the port number, device id and baud index.
        /// </summary>
        private bool AddRS485Changes(List<byte> config)
        {
            // Each reported port is handled separately, so two changed ports add two records. For
            // example, port 2 with device id 5 and baud index 3 adds 1, 3, 2, 5, 3.
            List<IIdentityBlock> rs485 = info.dataBlocks.Where(x => x is IdentityBlock_RS485).ToList();
            bool valid = false;
            foreach (IIdentityBlock block in rs485)
            {
                IdentityBlock_RS485 rs = (IdentityBlock_RS485)block;
                bool changes = false;
                // Only ports 1 and 2 have controls on this page; a block with any other port id
                // adds nothing. The result is true if at least one port was written.
                if (rs.internalPortId == 1)
                {
                    if (cbBaudRate1.SelectedIndex != rs.baudRate || intDeviceId1.Value != rs.controllerId)
                    {
                        changes = true;
                    }
                    if (changes)
                    {
                        config.Add((byte)1);
                        config.Add(3);
                        config.Add((byte)1);
                        config.Add((byte)intDeviceId1.Value);
                        config.Add((byte)cbBaudRate1.SelectedIndex);
                        valid = true;
                    }
                }
                else if (rs.internalPortId == 2)
                {
                    if (cbBaudRate2.SelectedIndex != rs.baudRate || intDeviceId2.Value != rs.controllerId)
                    {
                        changes = true;
                    }
                    if (changes)
                    {
                        config.Add((byte)1);
                        config.Add(3);
                        config.Add((byte)2);
                        config.Add((byte)intDeviceId2.Value);
                        config.Add((byte)cbBaudRate2.SelectedIndex);
                        valid = true;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Writes identity record 0 with length 21: one device id byte followed by exactly 20 name
        /// bytes. It returns true whenever the identity block exists, whether or not a record was
        /// added, and false only when the block is missing.
        /// </summary>
        private bool AddIdentityChanges(List<byte> config)
        {
            IdentityBlock_Identity identity = (IdentityBlock_Identity)info.dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();

            if (identity != null)
            {
                Boolean changes = false;
                if (tbCtrlName.Text != identity.controllerName)
                {
                    changes = true;
                }
                // The device id field counts as a change only while it is visible. The record
                // written below still takes its byte from the same field.
                if (intDeviceId1.Visible && intDeviceId1.Value != identity.controllerId)
                {
                    changes = true;
                }
                if (changes)
                {
                    config.Add((byte)0);
                    config.Add(21);
                    config.Add((byte)intDeviceId1.Value);
                    // The name is cut or padded with spaces to 20 bytes, and each character is
                    // cast to a byte. For example, "Yard" gives its four letters and then 16
                    // spaces.
                    for (int i = 0; i < 20; i++)
                    {
                        config.Add((byte)(tbCtrlName.TextLength > i ? tbCtrlName.Text[i] : ' '));
                    }
                }
               
                    

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Show player record 6 has length 4, in the order mode, interval, number of shows, then
        /// the consume flag as 1 or 0. The compare order above differs from this byte order, so
        /// keep the written order when editing.
        /// </summary>
        private bool AddShowPlayerChanges(List<byte> config)
        {
            if (gpShowPlayer.Visible)
            {
                IdentityBlock_ShowPlayer player = (IdentityBlock_ShowPlayer)info.dataBlocks.Where(x => x is IdentityBlock_ShowPlayer).FirstOrDefault();

                if (player != null)
                {
                    bool changes = false;
                    if (cbConsumeLocalEvents.Checked != player.consumeLocalEvents)
                    {
                        changes = true;
                    }
                    if ((int)cbShowPlayerMode.SelectedIndex != (int)player.mode)
                    {
                        changes = true;
                    }
                    if ((int)intNumShows.Value != (int)player.numToPlay)
                    {
                        changes = true;
                    }
                    if ((int)intInterval.Value != (int)player.interval)
                    {
                        changes = true;
                    }
                    if (changes)
                    {
                        config.Add((byte)6);
                        config.Add(4);
                        config.Add((byte)cbShowPlayerMode.SelectedIndex);
                        config.Add((byte)intInterval.Value);
                        config.Add((byte)intNumShows.Value);
                        byte b = (byte)(cbConsumeLocalEvents.Checked ? 1 : 0);
                        config.Add(b);
                    }

                    // True means the player block exists and its group is visible, not that a
                    // record was added. False comes back when the group is hidden or the block is
                    // missing.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Writes pixel record 11. It returns false, and shows a message without adding bytes, when
        /// the total pixel count breaks the licence or the hardware limit. Otherwise it returns
        /// true only when a complete record was appended.
        /// </summary>
        private bool AddPixelOutputChanges(List<byte> config)
        {
            if (stiPixels.Visible)
            {
                IdentityBlock_PixelParallelOutput pixelOutput = (IdentityBlock_PixelParallelOutput)info.dataBlocks.Where(x => x is IdentityBlock_PixelParallelOutput).FirstOrDefault();
                if (pixelOutput != null)
                {
                    // The licence check runs before the hardware maximum, so a setting that breaks
                    // both reports only the licence. For example, 8 outputs times 512 is 4096,
                    // which is above a licence of 2048.
                    if (nudPixelOutputs.Value * nudPixelsPerOutput.Value > pixelOutput.licencedPixels)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("The controller is licenced for " + pixelOutput.licencedPixels.ToString() + " pixels, but you have " + (nudPixelOutputs.Value * nudPixelsPerOutput.Value).ToString() + " pixels configured (" + nudPixelOutputs.Value.ToString() + " * " + nudPixelsPerOutput.Value.ToString() + ")", "Invalid Licence",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        return false;
                    }
                    if (nudPixelOutputs.Value * nudPixelsPerOutput.Value > pixelOutput.maxPixels)
                    {
                        DevComponents.DotNetBar.MessageBoxEx.Show("The controller supprts " + pixelOutput.maxPixels.ToString() + " pixels, but you have " + (nudPixelOutputs.Value * nudPixelsPerOutput.Value).ToString() + " pixels configured (" + nudPixelOutputs.Value.ToString() + " * " + nudPixelsPerOutput.Value.ToString() + ")", "Invalid Setting", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    Boolean changes = false;
                    // The output count, pixels per output, LEDs per pixel and pixel type are all
                    // compared. The RGB order column is compared only when the output count is
                    // unchanged.
                    if (pixelOutput.pixelType != cbxPixelType.SelectedIndex)
                    {
                        changes = true;
                    }
                    if ((decimal)pixelOutput.pixelsPerOutput != nudPixelsPerOutput.Value)
                    {
                        changes = true;
                    }
                    if ((decimal)pixelOutput.numberOfOutputs != nudPixelOutputs.Value)
                    {
                        changes = true;
                    }
                    else
                    {
                        // Any exception while walking the grid ends the RGB comparison early, for
                        // example a missing row, an empty cell or an index past rgbFormat.
                        // Differences already found still count.
                        try
                        {
                            for (int i = 0; (decimal)i < nudPixelOutputs.Value; i++)
                            {
                                
                                if (dgvOutputSettings.Rows[i].Cells["colRGBOrder"].Value.ToString() != pixelOutput.rgbFormat[i].ToString())
                                {
                                    changes = true;
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    if ((decimal)pixelOutput.ledsPerPixel != nudLedsPerPixel.Value)
                    {
                        changes = true;
                    }
                    if (changes)
                    {
                        // The list length is saved before writing so that the catch below can
                        // remove just this record and leave earlier records in the list untouched.
                        int start = config.Count;
                        try
                        {
                            config.Add((byte)11);
                            // The length is the five fixed bytes plus one RGB order byte per
                            // output. For example, 4 outputs give a length of 9.
                            config.Add((byte)(5 + nudPixelOutputs.Value));
                            config.Add((byte)cbxPixelType.SelectedIndex);
                            config.Add((byte)(int)nudPixelOutputs.Value);
                            // Pixels per output is sent as two bytes, high byte first. For
                            // example, 300 becomes 0x01, 0x2C.
                            config.Add((byte)((int)nudPixelsPerOutput.Value >> 8));
                            config.Add((byte)((int)nudPixelsPerOutput.Value & 0xff));
                            config.Add((byte)nudLedsPerPixel.Value);
                            // If parsing an RGB order fails, the catch removes the bytes already
                            // added and no change is reported.
                            for (int i = 0; (decimal)i < nudPixelOutputs.Value; i++)
                            {
                                IdentityBlock_PixelParallelOutput.RgbOrder order = (IdentityBlock_PixelParallelOutput.RgbOrder)Enum.Parse(typeof(IdentityBlock_PixelParallelOutput.RgbOrder), dgvOutputSettings.Rows[i].Cells["colRGBOrder"].Value.ToString());
                                config.Add((byte)order);
                            }
                        }
                        catch (Exception)
                        {
                            // An RGB order text that Enum.Parse cannot match, or a missing cell,
                            // removes everything from start and makes the method return false.
                            config.RemoveRange(start, config.Count - start);
                            changes = false;
                        }
                    }


                    return changes;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Ethernet record 17 is built from the five address fields and the MAC box. It returns
        /// true whenever the tab is visible and the block exists, even when nothing changed, and
        /// false otherwise.
        /// </summary>
        private bool AddEthernetChanges(List<byte> config)
        {
            if (stiEthernet.Visible)
            {
                IdentityBlock_Ethernet identityEthernet = (IdentityBlock_Ethernet)info.dataBlocks.Where(x => x is IdentityBlock_Ethernet).FirstOrDefault();

                if (identityEthernet != null)
                {
                    Boolean changes = false;


                    // Each field is compared as text against the reported address formatted by
                    // IPToString, so the compare depends on the two using the same format.
                    if (ethernetIp.Value != IdentityBlock_Ethernet.IPToString(identityEthernet.IPAddress))
                    {
                        changes = true;
                    }
                    if (ethernetSubnet.Value != IdentityBlock_Ethernet.IPToString(identityEthernet.Subnet))
                    {
                        changes = true;
                    }
                    if (ethernetGateway.Value != IdentityBlock_Ethernet.IPToString(identityEthernet.Gateway))
                    {
                        changes = true;
                    }
                    if (tbEthernetMAC.Text != IdentityBlock_Ethernet.MACToString(identityEthernet.MAC))
                    {
                        changes = true;
                    }
                    if (ethernetDNS.Value != IdentityBlock_Ethernet.IPToString(identityEthernet.DNS))
                    {
                        changes = true;
                    }
                    if (ethernetMulticast.Value != IdentityBlock_Ethernet.IPToString(identityEthernet.Multicast))
                    {
                        changes = true;
                    }

                    if (changes)
                    {
                        // The declared length 27 fits one DHCP byte, five addresses of four bytes
                        // and a six-byte MAC, provided the conversion helpers return those sizes.
                        config.Add((byte)17);
                        config.Add((byte)27);

                        // The DHCP flag is copied from the reported block, not from any control,
                        // so this record resends whatever the device last reported.
                        config.Add((byte)(identityEthernet.UseDHCP ? 1 : 0));
                        config.AddRange(IdentityBlock_Ethernet.IPStringToByte(ethernetIp.Value));
                        config.AddRange(IdentityBlock_Ethernet.IPStringToByte(ethernetSubnet.Value));
                        config.AddRange(IdentityBlock_Ethernet.IPStringToByte(ethernetGateway.Value));
                        config.AddRange(IdentityBlock_Ethernet.MACStringToByte(tbEthernetMAC.Text));
                        config.AddRange(IdentityBlock_Ethernet.IPStringToByte(ethernetDNS.Value));
                        config.AddRange(IdentityBlock_Ethernet.IPStringToByte(ethernetMulticast.Value));
                    }
                    
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Duty limit record 21 carries one byte per output, and its length byte is the number of
        /// limits. Any exception, such as an empty cell whose Value is null, is caught and makes
        /// the method return false.
        /// </summary>
        private bool AddDutyLimitChanges(List<byte> config)
        {
            try
            {
                if (stiLimits.Visible)
                {
                    IdentityBlock_DutyCycleLimits identityLimits = (IdentityBlock_DutyCycleLimits)info.dataBlocks.Where(x => x is IdentityBlock_DutyCycleLimits).FirstOrDefault();

                    if (identityLimits != null)
                    {
                        Boolean changes = false;
                        // Limits are compared only when the grid has exactly one row per reported
                        // limit. If the counts differ, no record is written and the method returns
                        // false.
                        if (identityLimits.Limits.Length == dgvDutyLimits.Rows.Count) {
                            int[] limits = new int[identityLimits.Limits.Length];
                            for (int idx=0; idx < identityLimits.Limits.Length; idx++) {
                                // A cell that does not parse leaves its entry at 0, as
                                // int.TryParse does on failure, and does not count as a change. If
                                // another limit did change, that 0 is still written for the cell.
                                if (int.TryParse(dgvDutyLimits.Rows[idx].Cells[1].Value.ToString(), out limits[idx]))
                                {
                                    if (limits[idx] != identityLimits.Limits[idx])
                                    {
                                        changes = true;
                                    }
                                }
                            }

                            if (changes)
                            {
                                // Each limit is cast to a byte, so a value above 255 wraps. For
                                // example, 300 is sent as 44.
                                config.Add(21);
                                config.Add ((byte)limits.Length);
                                for (int i = 0; i < limits.Length; i++) {
                                    config.Add((byte)limits[i]);
                                }
                            }
                        }


                        // Unlike the identity and Ethernet methods, this returns true only when a
                        // record was actually appended.
                        return changes;
                    }
                }
            }
            catch (Exception) { }
            return false;
            
        }
    }
}
