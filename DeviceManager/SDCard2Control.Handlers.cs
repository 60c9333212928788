/*
 * Event handlers for a device settings control: they build and send configuration changes, manage
 * the show player and run SD card file operations, tests and resets over the current link in
 * `net`. The link can be a serial LorvoDex_v1 or a LorvoDex_v1_Ethernet, and each handler checks
 * which one before calling it. Saving walks every visible settings area in turn, and each area
 * appends its own changed bytes to one shared list. SD card listing is filled by a callback that
 * can arrive on another thread. File copies in both directions share `fileTransferIdx`: a click
 * starts the first file, and each completion callback starts the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using LorvoDex.DeviceManager.DeviceScreens;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
	public partial class SDCard2Control : System.Windows.Forms.UserControl
	{
		#region Config Control Events

		/// <summary>
		/// Nothing can be compared without the identity data in `info`, so the save is skipped when
		/// it is absent.
		/// </summary>
		private void bnSaveConfig_Click(object sender, EventArgs e)
		{
			if (info == null)
				return;

			List<Byte> config = new List<byte>();
			// Each Add* call appends zero or more sections to the same list, so the bytes go out
			// in the order of these calls; a hidden area contributes nothing.
			AddIdentityChanges(config);

			if (gpRS4851.Visible)
				AddRS485Changes(config);
			if (gpShowPlayer.Visible)
				AddShowPlayerChanges(config);
			if (stiPixels.Visible)
				AddPixelOutputChanges(config);
			if (stiEthernet.Visible)
				AddEthernetChanges(config);
			if (stiScheduler.Visible)
				AddScheduleChanges(config);
			if (stiTemperature.Visible && gpFanSettings.Visible)
				AddFanTemperatureChanges(config);
			if (gpOptions1.Visible)
				AddOptionsChanges(config);
			if (stiLimits.Visible)
				AddDutyLimitChanges(config);

			// When nothing has changed the array is empty, and no message is sent. A serial link
			// also needs a controller id above zero; the Ethernet link addresses the device by
			// `deviceId` instead.
			byte[] cfg = config.ToArray();
			if (cfg.Length > 0)
			{
				//
				// Send configuration changes to device.
				//
				if (net is LorvoDex_v1 && info.ctrlId > 0)
					(net as LorvoDex_v1).Reconfigure((byte)info.ctrlId, cfg);
				else if (net is LorvoDex_v1_Ethernet)
					(net as LorvoDex_v1_Ethernet).Reconfigure(this.deviceId, cfg);
			}
		}

		/// <summary>
		/// Appends the fan section only when the identity data has a fan/temperature block and
		/// either spinner differs from it. With no such block, nothing is added even if the
		/// spinners were edited.
		/// </summary>
		private void AddFanTemperatureChanges(List<Byte> config)
		{
			bool changed = false;
			EventIdentityResponceGeneric.IdentityBlock_FanTemperature fanTemp=(EventIdentityResponceGeneric.IdentityBlock_FanTemperature)
				info.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_FanTemperature).FirstOrDefault();

			if (fanTemp != null)
			{
				// Both stored values are compared as decimals, so a change to either one resends
				// the whole two-value section.
				if (fanTemp.fanTemperature != (decimal)nudFanOnTemp.Value || fanTemp.shutdownTemperature != (decimal)nudShutdownTemp.Value)
					changed = true;
			}

			if (changed)
			{
				// The section is laid out as an id byte, a length byte and then that many value
				// bytes, so the length stays 2 for the two temperatures. A spinner value of 45
				// goes out as byte 45; the explicit decimal-to-byte cast throws if a value falls
				// outside 0 to 255.
				config.Add(0x13);		// Fan settings
				config.Add(0x02);		// Config length
				config.Add((byte)nudFanOnTemp.Value);
				config.Add((byte)nudShutdownTemp.Value);
			}
		}

		private bool AddScheduleChanges(List<byte> config)
		{
			// A hidden schedule editor adds nothing and reports no change.
			if (!scheduleEditControl.Visible)
				return false;

			//
			// Let the Schedule control test for and add changes.
			//
			return scheduleEditControl.AddScheduleChanged(config);
		}

		//
		// Pixel Output Configuration handlers
		//
		private void OutputConfig_ValueChanged(object sender, EventArgs e)
		{
			StoreOutputChanges();
		}

		private void StoreOutputChanges()
		{
		}

		#endregion
		#region Virtual Mapped Output Config Event handlers

		private void StoreVirtualOutputChanges()
		{
		}

		private void VirtualOutput_ValueChanged(object sender, EventArgs e)
		{
			StoreVirtualOutputChanges();
		}

		private void cbVitualMapped_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 hides all the virtual mapping fields; any other choice shows them.
			bool bEnable = (cbVitualMapped.SelectedIndex != 0);
			lbVirtualDeviceId.Visible = bEnable;
			nudVirtualDeviceId.Visible = bEnable;
			lbVirtualChannels.Visible = bEnable;
			nudVirtualChannels.Visible = bEnable;
			lbVirtualStart.Visible = bEnable;
			nudVirtualStart.Visible = bEnable;
			lbVirtualPixelsPerChannel.Visible = bEnable;
			nudVirtualPixelsPerChannel.Visible = bEnable;
			StoreVirtualOutputChanges();
		}

		private void cbVirtualOutput_SelectedIndexChanged(object sender, EventArgs e)
		{
			isLoading = true;
		}

		#endregion
		#region Network Event Handlers

		private void cbUseDHCP_CheckedChanged(object sender, EventArgs e)
		{
			// When DHCP is ticked, the static address, gateway and subnet fields are locked.
			this.ipAddress.Enabled = !cbUseDHCP.Checked;
			this.ipGateway.Enabled = !cbUseDHCP.Checked;
			this.ipSubnet.Enabled = !cbUseDHCP.Checked;
		}

		/// <summary>
		/// Only the serial link offers the SSID scan. It uses the controller id from `info` as a
		/// byte.
		/// </summary>
		private void bnScanSSID_Click(object sender, EventArgs e)
		{
			if (net is LorvoDex_v1)
			{
				WifiScanSSIDForm frm = new WifiScanSSIDForm((net as LorvoDex_v1), (byte)info.ctrlId);
				frm.StartPosition = FormStartPosition.CenterParent;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					// The chosen SSID and its password are kept in fields, and only the SSID is
					// shown in the text box.
					newSSID = frm.SSID;
					this.tbSSID.Text = newSSID;
					this.newSSIDPWD = frm.SSID_PWD;
				}
			}
		}

		#endregion
		#region Show Player Event Handlers

		private void bnPlayAudio_Click(object sender, EventArgs e)
		{
			// The play and stop buttons act only on a serial link and pass the file names typed in
			// the boxes.
			if (net is LorvoDex_v1)
				(net as LorvoDex_v1).StartAudio(this.deviceId, tbAudioFile.Text);
		}

		private void bnPlaySequence_Click(object sender, EventArgs e)
		{
			if (net is LorvoDex_v1)
				(net as LorvoDex_v1).StartSequence(this.deviceId, tbSequenceFile.Text);
		}

		private void bnStopPlaying_Click(object sender, EventArgs e)
		{
			if (net is LorvoDex_v1)
				(net as LorvoDex_v1).StopPlaying(this.deviceId);
		}

		private void cbShowPlayerMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only mode index 2 shows the interval and show-count inputs; every other mode hides
			// them.
			if (cbShowPlayerMode.SelectedIndex == 2)
			{
				intInterval.Visible = true;
				intNumShows.Visible = true;
				lbNumShows.Visible = true;
				lbInterval.Visible = true;
			}
			else
			{
				intInterval.Visible = false;
				intNumShows.Visible = false;
				lbNumShows.Visible = false;
				lbInterval.Visible = false;
			}
		}

		#endregion
		#region SD Card User Interface Events and Handlers

		/// <summary>
		/// Clears the list and asks the device for the root folder. Entries then arrive one at a
		/// time through `net_SDCard_RequestFilesResponse`.
		/// </summary>
		private void bnOpenSDCard_Click(object sender, EventArgs e)
		{
			lvSDCardFiles.Items.Clear();

			//
			// Open the SD Card to read it's content and refresh our file list.
			//
			((ISDCardDevice)net).SDCard_RequestFilesResponse -= new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse);
			((ISDCardDevice)net).SDCard_RequestFilesResponse += new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse);

			// Over Ethernet the request is addressed by the IP address from the identity Ethernet
			// block. If that block is missing, no request goes out and the list stays empty.
			if (net is LorvoDex_v1_Ethernet)
			{
				//
				// Let's get the devices IP address.
				//
				EventIdentityResponceGeneric.IdentityBlock_Ethernet eth =
					(EventIdentityResponceGeneric.IdentityBlock_Ethernet)info.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_Ethernet).FirstOrDefault();
				if (eth != null)
					((ISDCardDevice)net).SDCard_RequestFiles(EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(eth.IPAddress), "/", "*.*");
			}
			else
			{
				((ISDCardDevice)net).SDCard_RequestFiles(this.deviceId, "/", "*.*");
			}
		}

		/// <summary>
		/// Called once for each directory entry reported by the device; an empty file name adds
		/// nothing.
		/// </summary>
		void net_SDCard_RequestFilesResponse(string deviceId, string filename, byte attribs, ulong fileSize, ulong timestamp)
		{
			// The callback can arrive off the UI thread, so it re-posts itself with BeginInvoke
			// and returns. The list view is then changed only on the control's own thread.
			if (this.InvokeRequired)
			{
				BeginInvoke(new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse), new Object[] { deviceId.ToString(), filename, attribs, fileSize, timestamp });
				return;
			}

			if (!String.IsNullOrEmpty(filename))
			{
				//
				// Let's add this file to the SD Card File list
				//
				ListViewItem item = new ListViewItem();
				item.Text = filename;

				// Any exception while filling the columns is swallowed. The item is still added,
				// possibly with some cells missing.
				try
				{
					String ext = System.IO.Path.GetExtension(filename).ToUpper();
					// The icon is picked by extension first and then by attribute bit 0x10, the
					// FAT directory flag. Index 0 marks a folder, and the double-click and open
					// logic depends on that value.
					if (ext == ".SEQ")
						item.ImageIndex = 1;
					else if (ext == ".WAV")
						item.ImageIndex = 3;
					else if ((attribs & 0x10) > 0)
						item.ImageIndex = 0;
					else
						item.ImageIndex = 2;

					// Sizes above 1024 are shown in whole kilobytes by integer division: 5000
					// bytes becomes 4 KB, while exactly 1024 shows as 1024 bytes.
					if (fileSize > 1024)
						item.SubItems.Add((fileSize / 1024).ToString("N0") + " KB");
					else
						item.SubItems.Add(fileSize.ToString() + " bytes");
					// The size is stored as a boxed ulong, and the download handlers unbox it with
					// a (ulong) cast, so the type here must stay ulong.
					item.Tag = fileSize;

					if (timestamp > 0)
					{
						// The timestamp uses the packed FAT layout: 5 bits of two-second units, 6
						// bits of minutes, 5 bits of hours, 5 bits of day, 4 bits of month and 7
						// bits of years after 1980. For example, 7 in the low five bits gives 14
						// seconds.
						int second = (int)(timestamp & 31) * 2;
						int minute = (int)((timestamp >> 5) & 63);
						int hour = (int)((timestamp >> 11) & 31);
						int day = (int)((timestamp >> 16) & 31);
						int month = (int)((timestamp >> 21) & 15);
						int year = 1980+(int)((timestamp >> 25) & 127);
						string dateTime = String.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, hour, minute, second);

						DateTime dt;
						// Impossible fields, such as month 0, fail to parse, and the date cell is
						// then left blank instead of throwing.
						if (DateTime.TryParse(dateTime, out dt))
						{
							item.SubItems.Add(dt.ToString());
						}
						else
							item.SubItems.Add("");
					}
					else
						item.SubItems.Add("");
				}
				catch (Exception)
				{
				}

				//
				// Add file to the list.
				//
				lvSDCardFiles.Items.Add(item);
			}
		}

		private void lvSDCardFiles_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lvSDCardFiles.SelectedItems.Count > 0)
			{
				String selected = lvSDCardFiles.SelectedItems[0].Text;

				// A folder entry is opened by requesting its listing, using the entry name as the
				// path and always addressing the device by `deviceId`.
				if (lvSDCardFiles.SelectedItems[0].ImageIndex == 0)
				{
					//
					// Open a folder.
					//
					lvSDCardFiles.Items.Clear();
					((ISDCardDevice)this.net).SDCard_RequestFiles(this.deviceId, selected, "*.*");
				}
				else
				{
					// Files start playback only on links that implement ISDShowPlayer. .SEQ and
					// .SHP files start a sequence, .WAV files start audio, and other types do
					// nothing.
					if (this.net is ISDShowPlayer)
					{
						String extension = System.IO.Path.GetExtension(selected).ToUpper();
						if (extension == ".SEQ" || extension == ".SHP")
						{
							(this.net as ISDShowPlayer).StartSequence(this.deviceId, selected);
						}
						else if (extension == ".WAV")
						{
							(this.net as ISDShowPlayer).StartAudio(this.deviceId, selected);
						}
					}
				}
			}
		}

		private void bnSendToSDCard_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The selected paths go into `fileTransfers` so that the SendFileForm completion
				// handler can step through them after the first one.
				fileTransfers = dlg.FileNames;
				fileTransferIdx = 0;

				if (fileTransfers.Count() >= 1)
				{
					//
					// Send this file to the SD card
					//
					String filename = fileTransfers[fileTransferIdx];
					// Only the first path is checked here. If it no longer exists, no dialog opens
					// and none of the files are sent.
					if (File.Exists(filename))
					{
						//
						// Show the progress dialog to display the file transfer progress.
						//
						SendFileForm frm = new SendFileForm(net as ISDCardDevice, this.deviceId, this.cbxHighSpeed.Checked);
						frm.StartPosition = FormStartPosition.CenterParent;
						// The transfer is started before ShowDialog, which then blocks until the
						// dialog closes while the completion handler chains the remaining files.
						frm.TransferCompleted += new SendFileForm.TransferComplete(frm_TransferCompleted);
						frm.SendFile(filename);
						frm.ShowDialog();
					}
				}
			}
		}

		private void bnDelete_Click(object sender, EventArgs e)
		{
			// A multi-selection gets one confirmation for all the files. The list is reloaded from
			// the card afterwards whether or not the user confirmed.
			if (lvSDCardFiles.SelectedItems.Count > 1)
			{
				if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to delete the " + lvSDCardFiles.SelectedItems.Count.ToString() + " selected files?", "Confirm Delete",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
				{
					for (int i = 0; i < lvSDCardFiles.SelectedItems.Count; i++)
						((ISDCardDevice)net).SDCard_DeleteFile(deviceId.ToString(), lvSDCardFiles.SelectedItems[i].Text);
				}
				bnOpenSDCard_Click(sender, e);
			}
			else if (lvSDCardFiles.SelectedItems.Count == 1)
			{
				if (DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to delete '" + lvSDCardFiles.SelectedItems[0].Text + "'?", "Confirm Delete",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
				{
					((ISDCardDevice)net).SDCard_DeleteFile(deviceId.ToString(),  lvSDCardFiles.SelectedItems[0].Text);
				}
				bnOpenSDCard_Click(sender, e);
			}
		}

		private void superTabControl1_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
		{

		}

		private void lvSDCardFiles_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// A drop reuses the upload chain: the dropped paths replace `fileTransfers` and
				// the index restarts at 0.
				fileTransfers = (string[])e.Data.GetData(DataFormats.FileDrop);
				fileTransferIdx = 0;

				//
				// Send this file to the SD card
				//
				String filename = fileTransfers[fileTransferIdx];
				if (File.Exists(filename))
				{
					//
					// Show the progress dialog to display the file transfer progress.
					//
					SendFileForm frm = new SendFileForm(net as ISDCardDevice, this.deviceId, this.cbxHighSpeed.Checked);
					frm.Text = "Copying file " + (fileTransferIdx + 1).ToString() + " of " + fileTransfers.Count().ToString();
					frm.StartPosition = FormStartPosition.CenterParent;
					frm.TransferCompleted += new SendFileForm.TransferComplete(frm_TransferCompleted);
					frm.SendFile(filename);
					frm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Advances the shared index and starts the next upload. It returns false while files
		/// remain and true once the index passes the last one, after setting the title to "Copy
		/// Completed".
		/// </summary>
		private bool frm_TransferCompleted(SendFileForm frm, string filename)
		{
			//
			// Move to next file.
			//
			fileTransferIdx++;
			if (fileTransferIdx < fileTransfers.Count())
			{
				frm.Text = "Copying file " + (fileTransferIdx + 1).ToString() + " of " + fileTransfers.Count().ToString();

				String next = fileTransfers[fileTransferIdx];
				frm.SendFile(next);
				return false;
			}
			else
			{
				frm.Text = "Copy Completed";
				return true;
			}
		}

		private void lvSDCardFiles_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted as a copy, and other data leaves the effect unchanged.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))				
				e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Downloads every selected entry into the chosen folder, one at a time. Each file's size
		/// comes from the Tag stored when the listing was filled.
		/// </summary>
		private void bnGetFromSDCard_Click(object sender, EventArgs e)
		{
			if (lvSDCardFiles.SelectedItems.Count > 0)
			{
				FolderBrowserDialog dlg = new FolderBrowserDialog();
				dlg.Description = "Select folder to copy files to.";
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					String path = dlg.SelectedPath;
					fileTransferIdx = 0;

					//
					// Show the progress dialog to display the file transfer progress.
					//
					String filename = lvSDCardFiles.SelectedItems[fileTransferIdx].Text;
					ulong fileSize = (ulong)lvSDCardFiles.Items[lvSDCardFiles.SelectedItems[fileTransferIdx].Index].Tag;
					GetFileForm frm = new GetFileForm(net as ISDCardDevice, this.deviceId, path, this.cbxHighSpeed.Checked);
					frm.StartPosition = FormStartPosition.CenterParent;
					frm.TransferCompleted += new GetFileForm.TransferComplete(frm_TransferCompleted);
					frm.GetFile(filename, fileSize);
					// With three files selected, the title reads "Copying file 1 of 3", and each
					// completion moves it on until the index reaches 3.
					frm.Text = "Copying file " + (fileTransferIdx + 1).ToString() + " of " + lvSDCardFiles.SelectedItems.Count.ToString();
					frm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Works like the upload overload but reads from the list's current selection, so changing
		/// the selection during a transfer changes which files come next.
		/// </summary>
		private bool frm_TransferCompleted(GetFileForm frm, string filename)
		{
			//
			// Move to next file.
			//
			fileTransferIdx++;
			if (fileTransferIdx < lvSDCardFiles.SelectedItems.Count)
			{
				frm.Text = "Copying file " + (fileTransferIdx + 1).ToString() + " of " + lvSDCardFiles.SelectedItems.Count.ToString();

				String fileToGet = lvSDCardFiles.SelectedItems[fileTransferIdx].Text;
				ulong fileSize = (ulong)lvSDCardFiles.Items[lvSDCardFiles.SelectedItems[fileTransferIdx].Index].Tag;
				frm.GetFile(fileToGet, fileSize);
				return false;
			}
			else
			{
				frm.Text = "Copy Completed";
				return true;
			}
		}
		#endregion

		#region Comms Tests and control Test Handlers

		/// <summary>
		/// The comms and LCD tests are offered only on a serial link and address the controller by
		/// its id.
		/// </summary>
		private void btxCommsTest_Click(object sender, EventArgs e)
		{
			if (net is LorvoDex_v1)
			{
				//
				// Open the comms test dialog.
				//
				CommsTestForm frm = new CommsTestForm((net as LorvoDex_v1), (byte)info.ctrlId);
				frm.ShowDialog();
			}
		}

		private void btxLCDSettingsTest_Click(object sender, EventArgs e)
		{
			if (net is LorvoDex_v1)
			{
				//
				// Open the LCD test dialog.
				//
				LCDSettingsTestForm frm = new LCDSettingsTestForm((net as LorvoDex_v1), (byte)info.ctrlId);
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog();
			}
		}
		#endregion

		private void checkBoxX2_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void dgvSchedules_SelectionChanged(object sender, EventArgs e)
		{

		}

		private void nudPixelOutputs_ValueChanged(object sender, EventArgs e)
		{
			// Matches the grid to the spinner: rows are removed from the end, or appended. Going
			// from 2 rows to 4 adds rows labelled "3" and "4", each with the first RGB order
			// choice.
			while (nudPixelOutputs.Value < dgvOutputSettings.RowCount)
				dgvOutputSettings.Rows.RemoveAt(dgvOutputSettings.RowCount - 1);
			while (nudPixelOutputs.Value > dgvOutputSettings.RowCount)
			{
				int rIdx=dgvOutputSettings.Rows.Add();
				dgvOutputSettings.Rows[rIdx].Cells[0].Value = (rIdx + 1).ToString();
				dgvOutputSettings.Rows[rIdx].Cells[1].Value = colRGBOrder.Items[0].ToString();
			}
		}

		#region Device Identification, Registration and Reset handlers

		private void bnRegister_Click(object sender, EventArgs e)
		{
			if (info != null)
			{
				EventIdentityResponceGeneric.IdentityBlock_Ethernet eth =
					(EventIdentityResponceGeneric.IdentityBlock_Ethernet)info.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_Ethernet).FirstOrDefault();
				EventIdentityResponceGeneric.IdentityBlock_Registration registration =
					(EventIdentityResponceGeneric.IdentityBlock_Registration)info.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_Registration).FirstOrDefault();
				// Registration needs both the Ethernet and the Registration identity blocks;
				// without either, nothing happens.
				if (eth != null && registration != null)
				{
					String ipaddress = EventIdentityResponceGeneric.IdentityBlock_Ethernet.IPToString(eth.IPAddress);

					//
					// Open registration code dialog
					//
					DeviceRegistrationForm frm=new DeviceRegistrationForm(net as LorvoDex_v1_Ethernet, ipaddress, info.CtrlType, info.firmwareVer, registration.serialNumber);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						//
						// Identify the device again.
						//
						(net as LorvoDex_v1_Ethernet).IdentificationRequest("");
					}
				}
			}
		}

		private void bnReset_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Are you sure you wish to Reboot this Device ?", "Device Reboot", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				if (net is LorvoDex_v1_Ethernet)
				{
					// On Ethernet, `deviceId` is used as the address to ping, and the reset is
					// sent only if one echo reply succeeds.
					if (Ping(this.deviceId))
					{
						(net as LorvoDex_v1_Ethernet).ResetController(this.deviceId, 0);
					}
					else
					{
						MessageBox.Show("Error - Please ensure the controller is connected and on the same subnet. The controller maybe visible but you cannot change settings on the controller if it is on a different subnet.", "Connect Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else if (net is LorvoDex_v1)
				{
					// On a serial link, `deviceId` must parse as a byte. A non-numeric or
					// out-of-range id throws, and the catch drops the reset silently.
					try
					{
						(net as LorvoDex_v1).ResetController(Byte.Parse(this.deviceId), 0);
					}
					catch { }
				}
			}
		}

		private void bnFactoryReset_Click(object sender, EventArgs e)
		{
			// The modifier keys are read at click time, before the confirmation boxes. Holding
			// Shift+Ctrl together sends mode 2 instead of 1 to Ethernet devices.
			bool bootloader = Control.ModifierKeys == (Keys.Shift | Keys.Control);
			
			if (MessageBox.Show("Are you sure you wish to Reset this Device to its Factory Settings?", "Device Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes &&
				MessageBox.Show("All settings on this device will be lost and it will restart with its Factory default settings. Are you sure you want to continue?", "Device Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
			{
				if (net is LorvoDex_v1_Ethernet)
				{
					if (Ping(this.deviceId))
					{
						if (bootloader)
						(net as LorvoDex_v1_Ethernet).ResetController(this.deviceId, 2);
						else
							(net as LorvoDex_v1_Ethernet).ResetController(this.deviceId, 1);
					}
					else
					{
						MessageBox.Show("Error - Please ensure the controller is connected and on the same subnet. The controller maybe visible but you cannot change settings on the controller if it is on a different subnet.", "Connect Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else if (net is LorvoDex_v1)
				{
					try
					{
						(net as LorvoDex_v1).ResetController(Byte.Parse(this.deviceId), 1);
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Sends a single echo request and reports true only for a Success status.
		/// </summary>
		bool Ping(string ipaddress)
		{
			Ping p = new Ping();
			PingReply r = p.Send(ipaddress);
			if (r.Status == IPStatus.Success)
				return true;

			return false;
		}

		#endregion

		/// <summary>
		/// Detaches the SD listing callback so the link no longer calls into this control. The
		/// catch covers a link that is not an ISDCardDevice, where the cast throws.
		/// </summary>
		internal void Close()
		{
			//
			// Perform any clean-up here before we close.
			//
			try
			{
				((ISDCardDevice)net).SDCard_RequestFilesResponse -= new SD_RequestFilesResponse(net_SDCard_RequestFilesResponse);
			}
			catch (Exception)
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer-created components only when called from Dispose(), and then
			// lets the base control release its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
