/*
 * Collects a name, a network, a device id and a first channel id, then on OK adds a new display
 * item to the show and gives each of its segments one channel. The constructor used picks the item
 * kind, suggests a free default name and binds the network list. Selecting a network sets which
 * fields show, and on most networks it suggests the next free device id. OK checks the name, the
 * network and the Ethernet address, and then runs the add commands in the controller's current
 * transaction, item first and then its segments. A talking face also stores its lip-sync settings
 * under the item name. After a successful add the dialog closes with DialogResult.OK, and after a
 * failed check it stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
	/// <summary>
	/// Dialog that adds one display item through undoable commands: either a talking face of eight
	/// segments with lip-sync settings, or an item with a chosen number of one-channel segments.
	/// </summary>
	public class QuickAddDisplayItemForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The show whose rows are searched for names and device ids, and which receives the new
		/// item and its lip-sync settings.
		/// </summary>
		private Show.Show show;
		/// <summary>
		/// Each add command runs through this controller in its CurrentTransaction at the time of
		/// the call.
		/// </summary>
		private Command_Controller command_controller;
		/// <summary>
		/// Passed only to the command that adds the item itself. Segments are always added with -1.
		/// </summary>
		private int insertPosition;
		/// <summary>
		/// Decides whether OK builds a talking face or a generic item.
		/// </summary>
		private bool addTalkingFace;
        /// <summary>
        /// Read only by the generic path. The talking-face constructor leaves it at 0.
        /// </summary>
        private int channelsToAdd;

		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private System.Windows.Forms.TextBox tbName;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.ButtonX bnCancel;
		private DevComponents.DotNetBar.ButtonX bnOK;
		private DevComponents.DotNetBar.LabelX lbChannelId;
		private DevComponents.DotNetBar.LabelX lbDeviceId;
		private DevComponents.DotNetBar.LabelX lbIpAddress;
		private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetwork;
		/// <summary>
		/// First channel of the item, limited by the field to 1 through 512.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudChannelId;
		private DevComponents.DotNetBar.SuperTooltip superTooltip1;
		/// <summary>
		/// Limited to 1 through 255. Non-Ethernet networks store it as the channel's device id. The
		/// Ethernet path appends it after the address.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDeviceId;
		/// <summary>
		/// Shown and checked only for the Ethernet network type.
		/// </summary>
		private System.Windows.Forms.TextBox tbIPAddress;
	    /// <summary>
	    /// Shown only for the DMX, DMX (Velleman K8062) and E131 network types.
	    /// </summary>
	    private System.Windows.Forms.Label lbDMXNote;
	    private DevComponents.DotNetBar.LabelX labelX3;

		/// <summary>
		/// Builds the eight-segment talking-face variant.
		/// </summary>
		public QuickAddDisplayItemForm( Show.Show show, Command_Controller controller , int insertPosition)
		{			
			this.show = show;
			this.insertPosition = insertPosition;
			this.command_controller = controller;
			addTalkingFace = true;
			// The controls must exist before the name and network fields are filled below.
			InitializeComponent();
			this.Text = "Quick Add - Talking Face";				
			string name = "Talking Face 1";			
			int count = 2;
			// Picks the first free default name. For example, with "Talking Face 1" and "Talking
			// Face 2" taken, this yields "Talking Face 3".
			while(show.GetRow(name) != null)
			{
				name = "Talking Face " + count++;
			} 
			tbName.Text = name;
			// This is set after InitializeComponent, where SelectedIndexChanged is wired, so
			// selecting the first network can update the labels and device id.
			cbNetwork.DataSource = LorvoDex.Protocols.Manager.GetNetworkIds();
		}

        /// <summary>
        /// The channel count comes before the insert position here, which is the opposite order
        /// from the other constructor's trailing arguments, so callers must not swap them.
        /// </summary>
        public QuickAddDisplayItemForm(Show.Show show, Command_Controller controller, int numChannelsToAdd, int insertPosition)
		{			
			this.show = show;
			this.insertPosition = insertPosition;
			this.command_controller = controller;
			addTalkingFace = false;
            this.channelsToAdd = numChannelsToAdd;
			InitializeComponent();
            this.Text = "Quick Add - " + numChannelsToAdd + " Channel Display Item";				
			string name = "Display Item 1";			
			int count = 2;
			while(show.GetRow(name) != null)
			{
				name = "Display Item " + count++;
			} 
			tbName.Text = name;
			cbNetwork.DataSource = LorvoDex.Protocols.Manager.GetNetworkIds();
		}

		/// <summary>
		/// Runs on each change of network, including the first selection made by binding the list
		/// in the constructors.
		/// </summary>
		private void cbNetwork_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cbNetwork.SelectedValue != null)
			{

			    var network = LorvoDex.Protocols.Manager.GetNetwork(cbNetwork.SelectedValue.ToString());
                lbDMXNote.Visible = false;
                // These network types keep whatever device id is already in the field, so no
                // suggestion is made for them.
                if (network.NetworkType == "DMX" || network.NetworkType == "DMX (Velleman K8062)" || network.NetworkType == "E131")
				{
                    lbDMXNote.Visible = true;
					lbDeviceId.Text = "Device Id";
					lbIpAddress.Visible = false;
					tbIPAddress.Visible = false;
                    lbDMXNote.Visible = true;
				}
				else if (network.NetworkType == "LorvoDex (Ethernet)")
				{
					// For Ethernet this field is written after the address in the channel's device
					// id, as the port.
					lbDeviceId.Text = "Output Port";
					// Reselecting an Ethernet network resets any address typed earlier to this
					// default.
					tbIPAddress.Text = "192.168.168.130";
					lbIpAddress.Visible = true;
					tbIPAddress.Visible = true;
					lbDMXNote.Visible = false;
				}
				else
				{
					// Any other network type hides the address and suggests a device id.
					lbIpAddress.Visible = false;
					tbIPAddress.Visible = false;
					lbDMXNote.Visible = false;
                    lbDeviceId.Text = "Device Id";

					//Find out what the next free device id is.
					try
					{
						// Suggests one past the highest numeric device id on this network. For
						// example, ids "3" and "7" give 8. Starting at 0 keeps the result at least
						// 1, the field's minimum.
						int maxUsedId = 0;
						foreach (IGridRow item in show.GetRows())
						{
							if (item is DisplayItem)
							{
								foreach (Segment seg in ((DisplayItem)item).Segments.Values)
								{
									foreach (Channel ch in seg.channels)
									{
										if (ch.NetworkId == network.NetworkId)
										{
											try
											{
												// Non-numeric ids are skipped, such as the
												// "address#port" form written for Ethernet channels.
												int dev = int.Parse(ch.DeviceId);
												if (dev > maxUsedId)
												{
													maxUsedId = dev;
												}
											}
											catch { }
										}
									}
								}
							}
						}
						// Above the field's maximum of 255 the setter throws, and the outer catch
						// then leaves the previous value.
						nudDeviceId.Value = maxUsedId + 1;
					}
					catch { }
				}
			}
		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			// A name that is already taken shows a message, and the dialog stays open for editing.
			if (show.GetRow(tbName.Text) != null)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("An item with the name '" + tbName.Text + "'already exists.", "Duplicate item", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (cbNetwork.SelectedValue == null)
			{
				DevComponents.DotNetBar.MessageBoxEx.Show("Please Select a Network", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
                var prot = LorvoDex.Protocols.Manager.GetNetwork(cbNetwork.SelectedValue.ToString());
				// Only the Ethernet protocol needs an address, so other networks skip this check.
				if (prot is Protocols.LorvoDex_v1_Ethernet && tbIPAddress.Text.Trim().Length == 0)
				{
					DevComponents.DotNetBar.MessageBoxEx.Show("Please enter Ethernet address of the device' (eg. 192.168.168.130)", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Both branches look up the selected network again and close the dialog with OK.
				if (addTalkingFace)
				{
					AddTalkingFace();
				}
                else
                {
                    AddGenericItem();
                }
			}
		}

        // This adds a basic item i.e. display item with x segments.
        private void AddGenericItem()
        {
            var prot = LorvoDex.Protocols.Manager.GetNetwork(cbNetwork.SelectedValue.ToString());
            DisplayItem di = new DisplayItem(this.show, tbName.Text);
            // The item is added first, so the segment commands below run in the same current
            // transaction against an item already in the show.
            AddGridRow_Cmd add = new AddGridRow_Cmd(this.show, di, this.insertPosition);
            command_controller.Execute(add, command_controller.CurrentTransaction);

            // Only this first id is held to the field's range of 1 to 512. Later ids keep counting
            // up, so 3 channels from 511 use 511, 512 and 513.
            int chanId = (int)nudChannelId.Value;

            // Channels run consecutively from the first id. For example, 4 channels from 10 use 10
            // to 13. Zero or fewer gives an item with no segments.
            for (int i = 1; i <= channelsToAdd; i++)
            {
                AddSegment(prot, di, "Segment " + i, chanId++);
            }
            // The result is set before Close, so a caller showing the dialog modally receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }


		/// <summary>
		/// Segments are created in display order, so their channels follow this order. The settings
		/// list uses its own order and is matched to segments by name.
		/// </summary>
		private void AddTalkingFace()
		{
            var prot = LorvoDex.Protocols.Manager.GetNetwork(cbNetwork.SelectedValue.ToString());
			DisplayItem di = new DisplayItem(this.show, tbName.Text);
			AddGridRow_Cmd add = new AddGridRow_Cmd(this.show, di, this.insertPosition);
			command_controller.Execute(add, command_controller.CurrentTransaction);

			// For example, a first id of 20 gives Face Outline 20, Eyes Open 21, and so on, ending
			// with Mouth OOH at 27.
			int chanId = (int)nudChannelId.Value;

			// The eight segments take consecutive channels, from the first id through the first id
			// plus 7.
			AddSegment(prot, di, "Face Outline", chanId++);
			AddSegment(prot, di, "Eyes Open", chanId++);
			AddSegment(prot, di, "Eyes Closed", chanId++);

			AddSegment(prot, di, "Top Lip", chanId++);
			AddSegment(prot, di, "Mouth Open", chanId++);
			AddSegment(prot, di, "Mouth Wide", chanId++);
			AddSegment(prot, di, "Mouth Rounded", chanId++);
			AddSegment(prot, di, "Mouth OOH", chanId++);

			// Settings find segments by name, so these strings must match the segment names above.
			// Mouth Open and Mouth Wide also name Top Lip.
			List<LipSyncSetting> settings = new List<LipSyncSetting>();

			// The last argument is null for single-segment elements, and "Top Lip" for the two
			// mouth shapes that also light the top lip.
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.FACE_OUTLINE, di.Name, "Face Outline", null));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.EYES_OPEN, 	 di.Name, "Eyes Open",    null));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.EYES_CLOSED,   di.Name, "Eyes Closed",  null));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_CLOSED, di.Name, "Top Lip",null));				
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_OOH, di.Name, "Mouth OOH", null));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_ROUNDED, di.Name, "Mouth Rounded", null));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_OPEN, di.Name, "Mouth Open", "Top Lip"));
			settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_WIDE, di.Name, "Mouth Wide", "Top Lip"));

			// Replaces any settings already stored under this name instead of adding a second
			// entry.
			if (show.LipSyncConfig.Settings.ContainsKey(di.Name))
			{				
				show.LipSyncConfig.Settings[di.Name] = settings;
			}
			else
			{
				show.LipSyncConfig.Settings.Add(di.Name, settings);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Runs the command that adds the segment to the item in the current transaction, then
		/// attaches exactly one "White" channel to that segment. The channel is added directly on
		/// the segment object, not through a command.
		/// </summary>
		private void AddSegment(LorvoDex.Protocols.IProtocol prot, DisplayItem di, string segName, int channelId)
		{
			Segment seg = new Segment(segName);
			AddGridRow_Cmd addSeg = new AddGridRow_Cmd(di, seg, -1);
            command_controller.Execute(addSeg, command_controller.CurrentTransaction);

		    Channel c;
            if (prot is LorvoDex.Protocols.LorvoDex_v1_Ethernet)
            {
                c = new Channel(seg.Name, "White", seg, prot.NetworkId,
                    tbIPAddress.Text + "#" + nudDeviceId.Value, channelId);
            }
            else
            {
                // Here the device id is the plain number, for example "1", which the device-id
                // scan counts toward the next suggestion.
                c = new Channel(seg.Name, "White", seg, prot.NetworkId,
                    nudDeviceId.Value.ToString(), channelId);
		    }
            seg.addChannel(c);
		}

		private void bnCancel_Click(object sender, System.EventArgs e)
		{
			// The dialog closes without running any command.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			// Only when disposing is true is the component container disposed. The base form still
			// cleans up either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbDMXNote = new System.Windows.Forms.Label();
            this.cbNetwork = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudChannelId = new System.Windows.Forms.NumericUpDown();
            this.nudDeviceId = new System.Windows.Forms.NumericUpDown();
            this.tbIPAddress = new System.Windows.Forms.TextBox();
            this.lbChannelId = new DevComponents.DotNetBar.LabelX();
            this.lbDeviceId = new DevComponents.DotNetBar.LabelX();
            this.lbIpAddress = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.bnOK = new DevComponents.DotNetBar.ButtonX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChannelId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceId)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.lbDMXNote);
            this.panelEx1.Controls.Add(this.cbNetwork);
            this.panelEx1.Controls.Add(this.nudChannelId);
            this.panelEx1.Controls.Add(this.nudDeviceId);
            this.panelEx1.Controls.Add(this.tbIPAddress);
            this.panelEx1.Controls.Add(this.lbChannelId);
            this.panelEx1.Controls.Add(this.lbDeviceId);
            this.panelEx1.Controls.Add(this.lbIpAddress);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.tbName);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.bnOK);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(356, 243);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // lbDMXNote
            // 
            this.lbDMXNote.ForeColor = System.Drawing.Color.Red;
            this.lbDMXNote.Location = new System.Drawing.Point(162, 90);
            this.lbDMXNote.Name = "lbDMXNote";
            this.lbDMXNote.Size = new System.Drawing.Size(182, 53);
            this.lbDMXNote.TabIndex = 27;
            this.lbDMXNote.Text = "NOTE :Device Id is not used by the DMX protocol but can be used for logical groupi" +
                "ng of channels.";
            this.lbDMXNote.Visible = false;
            // 
            // cbNetwork
            // 
            this.cbNetwork.DisplayMember = "Text";
            this.cbNetwork.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetwork.FormattingEnabled = true;
            this.cbNetwork.ItemHeight = 14;
            this.cbNetwork.Location = new System.Drawing.Point(93, 38);
            this.cbNetwork.Name = "cbNetwork";
            this.cbNetwork.Size = new System.Drawing.Size(121, 20);
            this.cbNetwork.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.superTooltip1.SetSuperTooltip(this.cbNetwork, new DevComponents.DotNetBar.SuperTooltipInfo("Network", "", "The configured network name to which your controller will be connected.", null, null, DevComponents.DotNetBar.eTooltipColor.DarkGreen));
            this.cbNetwork.TabIndex = 12;
            this.cbNetwork.SelectedIndexChanged += new System.EventHandler(this.cbNetwork_SelectedIndexChanged);
            // 
            // nudChannelId
            // 
            this.nudChannelId.Location = new System.Drawing.Point(93, 116);
            this.nudChannelId.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.nudChannelId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudChannelId.Name = "nudChannelId";
            this.nudChannelId.Size = new System.Drawing.Size(63, 20);
            this.superTooltip1.SetSuperTooltip(this.nudChannelId, new DevComponents.DotNetBar.SuperTooltipInfo("Channel Id", "", "The first output on the controller to which the lights will be connected for thi" +
                        "s item. ", null, null, DevComponents.DotNetBar.eTooltipColor.DarkGreen));
            this.nudChannelId.TabIndex = 11;
            this.nudChannelId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudDeviceId
            // 
            this.nudDeviceId.Location = new System.Drawing.Point(93, 90);
            this.nudDeviceId.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudDeviceId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDeviceId.Name = "nudDeviceId";
            this.nudDeviceId.Size = new System.Drawing.Size(63, 20);
            this.nudDeviceId.TabIndex = 10;
            this.nudDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Location = new System.Drawing.Point(93, 64);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(121, 20);
            this.superTooltip1.SetSuperTooltip(this.tbIPAddress, new DevComponents.DotNetBar.SuperTooltipInfo("IP Address", "", "The Network IP Address of the Ethernet pixel controller that will control this i" +
                        "tem.", null, null, DevComponents.DotNetBar.eTooltipColor.DarkGreen));
            this.tbIPAddress.TabIndex = 9;
            this.tbIPAddress.Text = "192.168.168.130";
            // 
            // lbChannelId
            // 
            this.lbChannelId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbChannelId.Location = new System.Drawing.Point(12, 113);
            this.lbChannelId.Name = "lbChannelId";
            this.lbChannelId.Size = new System.Drawing.Size(75, 23);
            this.lbChannelId.TabIndex = 7;
            this.lbChannelId.Text = "Channel Id:";
            this.lbChannelId.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbDeviceId
            // 
            this.lbDeviceId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDeviceId.Location = new System.Drawing.Point(12, 87);
            this.lbDeviceId.Name = "lbDeviceId";
            this.lbDeviceId.Size = new System.Drawing.Size(75, 23);
            this.lbDeviceId.TabIndex = 6;
            this.lbDeviceId.Text = "Device Id:";
            this.lbDeviceId.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lbIpAddress
            // 
            this.lbIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbIpAddress.Location = new System.Drawing.Point(12, 62);
            this.lbIpAddress.Name = "lbIpAddress";
            this.lbIpAddress.Size = new System.Drawing.Size(75, 23);
            this.lbIpAddress.TabIndex = 5;
            this.lbIpAddress.Text = "IP Address:";
            this.lbIpAddress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 35);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "Network:";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(93, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(201, 20);
            this.superTooltip1.SetSuperTooltip(this.tbName, new DevComponents.DotNetBar.SuperTooltipInfo("Name", "", "Enter a unique Name for this item in your show.", null, null, DevComponents.DotNetBar.eTooltipColor.DarkGreen));
            this.tbName.TabIndex = 3;
            this.tbName.Text = "TalkingFace";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "Name :";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.Location = new System.Drawing.Point(269, 208);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 23);
            this.bnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bnCancel.TabIndex = 1;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnOK
            // 
            this.bnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOK.Location = new System.Drawing.Point(188, 208);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bnOK.TabIndex = 0;
            this.bnOK.Text = "OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.DarkGreen);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(12, 142);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(332, 60);
            this.labelX3.TabIndex = 28;
            this.labelX3.Text = "Tip : Use the Configuration Editior after the item has been created to update cha" +
                "nnel colours and device IDs etc.";
            this.labelX3.WordWrap = true;
            // 
            // QuickAddDisplayItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 243);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Name = "QuickAddDisplayItemForm";
            this.Text = "Add Talking Face";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudChannelId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceId)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
