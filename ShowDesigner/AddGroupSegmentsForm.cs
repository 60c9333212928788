/*
 * A dialog that either creates a display item or picks an existing one, then adds a run of
 * numbered segments to it, optionally with channels for a chosen network. The constructor chooses
 * the mode from whether a display item was passed in. The checkbox and network handlers show, hide
 * and refill controls, then call SetDialogHeight so the form ends just below the lowest visible
 * group. On OK, bnOk_Click checks the licence count and validates the network fields before it
 * adds any segment. It then builds the rows and attaches channels to each new segment directly.
 * The displayItem field links the two modes, because bnOk_Click fills it in once it creates a new
 * item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Protocols;
using DevComponents.DotNetBar;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Adds a display item, or segments to an existing one. Each row is added as an undoable
    /// command under the controller's current transaction.
    /// </summary>
    public class AddGroupSegmentsForm : Form
    {
        Show.Show show;
        /// <summary>
        /// Null means create mode. bnOk_Click replaces it with the new item, or with the item
        /// chosen in the combo.
        /// </summary>
        DisplayItem displayItem;
        Command_Controller command_controller;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nChannelId;
        private DevComponents.DotNetBar.LabelX label8;
        private DevComponents.DotNetBar.ButtonX bnCancel;
        /// <summary>
        /// This is the divisor for the rollover test in bnOk_Click. The designer sets no minimum,
        /// so 0 can be entered. The decimal modulo then throws, and the catch reports it after the
        /// rows made so far are already in place.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nChannelsPerController;
        private DevComponents.DotNetBar.LabelX lbChanellsPerController;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbIncrement;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbItemName;
        private DevComponents.DotNetBar.LabelX labelColours;
        private DevComponents.DotNetBar.LabelX label3;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label1;
        private DevComponents.DotNetBar.ButtonX bnOk;
        /// <summary>
        /// The designer limits this to 1 to 999, so the segment loop always runs at least once.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nSegsToAdd;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSegmentName;
        private System.Windows.Forms.CheckedListBox clbColours;
        private DevComponents.DotNetBar.Controls.TextBoxX tbItemName;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbChannels;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAddSegments;
        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNetworkId;
        private DevComponents.DotNetBar.LabelX lbDMXNote;
        private DevComponents.DotNetBar.Controls.TextBoxX tbDeviceid;
        private DevComponents.DotNetBar.LabelX lbDeviceId;
        private DevComponents.DotNetBar.Controls.TextBoxX tbIPAddress;
        private DevComponents.DotNetBar.LabelX lbipAddress;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbChannels;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDisplayItem;
        private DevComponents.DotNetBar.Controls.GroupPanel gbSegments;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;

        /// <summary>
        /// Row position passed to AddGridRow_Cmd for a new display item; segments are always added
        /// with -1.
        /// </summary>
        public int InsertRowPosition = -1;

        /// <summary>
        /// InitializeComponent has to run first because every later step shows, hides or fills its
        /// controls. The three arguments are only stored, and nothing is added to the show until OK
        /// is pressed.
        /// </summary>
        public AddGroupSegmentsForm(Show.Show show, DisplayItem displayItem, Command_Controller controller)
        {
            InitializeComponent();
            this.show = show;
            this.displayItem = displayItem;
            this.command_controller = controller;

            // A null item means a new one is created on OK, named from the text box; otherwise the
            // combo lists the existing display item names.
            if (displayItem == null)
            {
                this.Text = "Add Display Item";
                tbItemName.Visible = true;
                cbItemName.Visible = false;

            }
            else
            {
                this.Text = "Add Segment";
                tbItemName.Visible = false;
                cbItemName.Visible = true;
                // The combo holds the keys of show.items whose values are display items.
                // bnOk_Click turns the chosen key back into a row with show.GetRow.
                cbItemName.DataSource = show.items.Where(i => i.Value is DisplayItem).Select(i => i.Key).ToList();
                cbItemName.SelectedItem = displayItem.Name;
                // Segments are always added to an existing item, so the option is forced on and
                // hidden. This also fires cbSegments_CheckedChanged, which shows the segment
                // group.
                cbAddSegments.Checked = true;
                cbAddSegments.Visible = false;
            }
            // This starts with the full list, including plain "RGB". A network selected later may
            // replace it.
            PopulateColours(true);

            // Assigning the data source can fire cbNetworkId_SelectedIndexChanged, which
            // repopulates the colours to suit the selected network, so it has to come after
            // PopulateColours.
            cbNetworkId.DataSource = LorvoDex.Protocols.Manager.GetNetworkIds();
            // The form is sized to the group that is visible now. In create mode that is only the
            // display item group.
            SetDialogHeight();
        }

        /// <summary>
        /// The list starts from the comma-separated SystemColours setting. For example, "Red,Green"
        /// with includeRGB false gives Red, Green, RGB - Red, RGB - Green and RGB - Blue, in that
        /// order.
        /// </summary>
        private void PopulateColours(bool includeRGB)
        {
            // Populate list or colours

            List<string> colours = new List<string>();

            colours.AddRange(LorvoDex.Designer.Properties.Settings.Default.SystemColours.Split(','));
            // Plain "RGB" is left out for DMX and E131 networks, while the three single RGB
            // components are always offered. Replacing the data source drops any check marks.
            if (includeRGB)
            {
                colours.Add("RGB");
            }
            colours.Add("RGB - Red");
            colours.Add("RGB - Green");
            colours.Add("RGB - Blue");
            clbColours.DataSource = colours;

        }

        /// <summary>
        /// This handles cbAddSegments. The constructor also triggers it when it forces the option
        /// on in add-segment mode.
        /// </summary>
        private void cbSegments_CheckedChanged(object sender, EventArgs e)
        {
            gbSegments.Visible = cbAddSegments.Checked;
            // The channel group stays hidden whenever the segment group is hidden.
            gbChannels.Visible = (gbSegments.Visible && cbChannels.Checked);
			SetDialogHeight();
        }

        /// <summary>
        /// The channel group sits inside the segment option, so this is reached only while the
        /// segment group is shown.
        /// </summary>
        private void cbChannels_CheckedChanged(object sender, EventArgs e)
        {
            gbChannels.Visible = cbChannels.Checked;
            SetDialogHeight();
        }

        void SetDialogHeight()
        {
            // The gap between outer and client height is the title bar and borders, added back so
            // the client area ends 10 pixels below the last visible group plus room for the
            // buttons. With the designer sizes, the channels group gives 209 + 303 + 10 + 25 = 547
            // client pixels plus the frame.
            int heightDifference = this.Height - this.ClientSize.Height;

            // The groups are tested from the lowest on the form upward, so the first match gives
            // the bottom edge to size to.
            if (cbChannels.Checked)
            {
                this.Height = gbChannels.Location.Y + gbChannels.Height + 10 + heightDifference + bnOk.Height;
                return;
            }

            if (cbAddSegments.Checked)
            {
                this.Height = gbSegments.Location.Y + gbSegments.Height + 10 + heightDifference + bnOk.Height;
                return;
            }
			
            this.Height = gbDisplayItem.Location.Y + gbDisplayItem.Height + 10 + heightDifference + bnOk.Height;

        }

        /// <summary>
        /// It runs in a fixed order: licence check, then the display item row, then network
        /// validation, then one segment row per count with its channels. Any early return or
        /// exception keeps the rows already executed, and the dialog stays open.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            // Counts one channel per checked colour per segment, so 10 segments with 3 colours
            // checked ask for 30 more than the show already holds. This runs before the try, so
            // anything it throws is not caught by the catch below.
            LicenceManager.ValidateChannels(show.CountChannels() + (int)nSegsToAdd.Value * clbColours.CheckedItems.Count);

            try
            {

                // Create mode takes the name from the text box as typed.
                if (displayItem==null)
                {
                    // The new item is kept in the field, so the segments below attach to it and a
                    // second OK press does not create another item.
                    displayItem = new DisplayItem(show, tbItemName.Text);

                    AddGridRow_Cmd cmd = new AddGridRow_Cmd(show, displayItem, this.InsertRowPosition);
                    this.command_controller.Execute(cmd, this.command_controller.CurrentTransaction); 
                }
                else if (cbItemName.SelectedItem != null)
                {
                    // Add-segment mode: the segments go to the item chosen in the combo.
                    displayItem = (DisplayItem)show.GetRow((string)cbItemName.SelectedItem);
                }

                if (cbAddSegments.Checked)
                {
                    string deviceId = tbDeviceid.Text;   // Has to be string for Artnet which can contain an IP port ('.'separated)
                    // This is the starting channel id. Only auto increment in the non-Ethernet
                    // branch moves it, except that the Ethernet branch adds one per segment.
                    int channelid = (int)nChannelId.Value;
                    string ethernetaddress = "";
                    int devid = 0;

                    // Checked before any segment is added, so a return here leaves only the
                    // display item added above.
                    if (cbNetworkId.SelectedValue == null)
                    {
                        MessageBoxEx.Show("Please Select a Network", "Error", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        return;
                    }

                    // The network is looked up by the combo's selected value. Its concrete type
                    // then picks the channel layout used in the loop below.
                    IProtocol network = Manager.GetNetwork(cbNetworkId.SelectedValue.ToString());

                    if (network is LorvoDex_v1_Ethernet)
                    {
                        if (!int.TryParse(tbDeviceid.Text, out devid))
                        {
                            MessageBoxEx.Show("Please enter an output port for the device.", "Error", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            return;
                        }

                        // A blank or whitespace-only address is refused, but the address is kept
                        // untrimmed when it is stored below.
                        if (tbIPAddress.Text.Trim().Length == 0)
                        {
                            MessageBoxEx.Show("Please enter Ethernet address of the device' (eg. 192.168.168.130)", "Error", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            return;
                        }

                        ethernetaddress = tbIPAddress.Text;
                    }
                    else
                    {
                        // Any integer that parses is accepted here. After this, devid changes only
                        // when a controller fills up during auto increment.
                        if (!int.TryParse(tbDeviceid.Text, out devid))
                        {
                            MessageBoxEx.Show("Device ID must be numeric in range 1 to 255", "Error", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            return;
                        }

                    }

                    // The number is padded to three digits after a space. With the default prefix
                    // "Segment ", j = 12 gives the name "Segment  012".
                    for (int j = 1; j <= nSegsToAdd.Value; j++)
                    {
                        Segment s;

                        /// Creates a segment with a given number
                        s = new Segment(this.tbSegmentName.Text + string.Format(" {0:000}", j));

                        AddGridRow_Cmd cmd = new AddGridRow_Cmd(displayItem, s, -1);
                        // Each segment is executed as its own command before its channels exist.
                        // Those channels are then added to the segment object with addChannel and
                        // never pass through the controller.
                        this.command_controller.Execute(cmd, this.command_controller.CurrentTransaction);

                        if (cbChannels.Checked)
                        {
                            Channel c;
                            if (network is LorvoDex_v1_Ethernet)
                            {
                                // Adds one "RGB" channel per segment whatever colours are checked.
                                // The device id is "address#port", and the channel id goes up by
                                // one per segment.
                                c = new Channel(s.Name, "RGB", s, "", ethernetaddress+"#"+deviceId, channelid);

                                // The network id stored on the channel is taken from the selected
                                // item's text, while the lookup above used the selected value.
                                if (cbNetworkId.SelectedItem != null)
                                {
                                    c.NetworkId = cbNetworkId.SelectedItem.ToString();
                                }
                                s.addChannel(c);
                                channelid = channelid + 1;

                            }
                            else
                            {

                                // One channel is made per checked colour, in list order. Two
                                // segments with three colours checked give six channels. Without
                                // auto increment, all six share one device id and one channel id.
                                foreach (string colour in clbColours.CheckedItems)
                                {
                                    // For example, colour "RGB - Red" on segment "Segment  001"
                                    // gives the channel name "Segment  001 (RGB - Red)".
                                    c = new Channel(s.Name + " (" + colour + ")", colour.ToString(), s, "", deviceId, channelid);

                                    if (cbNetworkId.SelectedItem != null)
                                    {
                                        c.NetworkId = cbNetworkId.SelectedItem.ToString();
                                    }
                                    s.addChannel(c);

                                    // Without auto increment, every channel of every segment gets
                                    // the same device and channel id.
                                    if (cbIncrement.Checked)
                                    {
                                        // Rolls over after every nChannelsPerController channels.
                                        // With 8 per controller, starting at device 1 channel 1
                                        // and three colours checked, the ninth channel goes to
                                        // device 2 channel 1. Device ids wrap from 255 back to 1.
                                        if ((channelid % nChannelsPerController.Value) == 0)
                                        {
                                            // Start a new controller
                                            if (deviceIdUsed)
                                            {
                                                channelid = 1;
                                            }
                                            else
                                            {
                                                // When the id is not restarted, numbering carries on
                                                // across the new device. With 8 per controller,
                                                // channel 8 is followed by channel 9 on the next
                                                // device id.
                                                channelid = channelid + 1;
                                            }

                                            if (network is LorvoDex_v1_Ethernet)
                                            {
                                                deviceId = ethernetaddress + "#" + devid.ToString();
                                            }
                                            else
                                            {
                                                if (++devid > 255)
                                                {
                                                    devid = 1;
                                                }
                                                deviceId = devid.ToString();
                                            }
                                        }
                                        else
                                        {
                                            // start a new Channel
                                            channelid = channelid + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Set only when every step finished. A validation return or an exception leaves
                // the dialog open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Only the message is shown. Segments and channels added before the failure remain
                // under the current transaction.
                MessageBoxEx.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The selected network type picks one of three layouts: DMX-style, Ethernet, or any other.
        /// Assigning cbNetworkId's data source in the constructor can also trigger this.
        /// </summary>
        private void cbNetworkId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbNetworkId.SelectedValue != null)
            {
                // The three layouts are chosen by exact comparison with the network's NetworkType
                // string.
                IProtocol network = Manager.GetNetwork(cbNetworkId.SelectedValue.ToString());
                lbDMXNote.Visible = false;
                // DMX and E131 networks hide the address box and drop the plain "RGB" colour.
                if (network.NetworkType == "DMX" || network.NetworkType == "DMX (Velleman K8062)" || network.NetworkType == "E131")
                {
                    lbDMXNote.Visible = true;
                    lbDeviceId.Text = "Device Id";
                    labelColours.Visible = true;
                    clbColours.Visible = true;
                    // Refilling the list without plain "RGB" also clears every check mark the user
                    // had set.
                    PopulateColours(false);
                    lbipAddress.Visible = false;
                    tbIPAddress.Visible = false;
                    cbIncrement.Visible = true;
                }
                else if (network.NetworkType == "LorvoDex (Ethernet)")
                {
                    // Ethernet channels take an address and output port and no colour list, and
                    // auto increment is unchecked as well as hidden.
                    lbDeviceId.Text = "Output Port";
                    tbIPAddress.Text = "192.168.168.130";
                    lbipAddress.Visible = true;
                    tbIPAddress.Visible = true;
                    lbDMXNote.Visible = false;
                    labelColours.Visible = false;
                    // Setting this before hiding the box fires cbIncrement_CheckedChanged, which
                    // also hides the channels-per-controller fields.
                    cbIncrement.Checked = false;
                    cbIncrement.Visible = false;
                    clbColours.Visible = false;
                }
                else
                {
                    lbipAddress.Visible = false;
                    tbIPAddress.Visible = false;
                    lbDMXNote.Visible = false;
                    lbDeviceId.Text = "Device Id";
                    labelColours.Visible = true;
                    clbColours.Visible = true;
                    // The full colour list comes back here, and the device label is reset after
                    // the Ethernet layout changed it to "Output Port".
                    PopulateColours(true);
                    cbIncrement.Visible = true;
                }
            }
        }

        /// <summary>
        /// The visibility follows the check state only. clbColours_SelectedIndexChanged later
        /// applies its own rule about how many channels would be made.
        /// </summary>
        private void cbIncrement_CheckedChanged(object sender, EventArgs e)
        {
            nChannelsPerController.Visible = cbIncrement.Checked;
            lbChanellsPerController.Visible = cbIncrement.Checked;
        }

        private void clbColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also wired to nSegsToAdd.ValueChanged. Auto increment is offered only when more than
            // one channel would be made.
            cbIncrement.Visible = (clbColours.CheckedItems.Count > 1 || nSegsToAdd.Value > 1);
            // When the auto increment box is hidden it stays checked, and bnOk_Click still reads
            // its Checked value.
            nChannelsPerController.Visible = cbIncrement.Checked && (clbColours.CheckedItems.Count > 1 || nSegsToAdd.Value > 1);
            lbChanellsPerController.Visible = cbIncrement.Checked && (clbColours.CheckedItems.Count > 1 || nSegsToAdd.Value > 1);
        }


        /// <summary>
        /// This is read when a controller fills up. True restarts the channel id at 1 on the next
        /// device; false keeps counting upward.
        /// </summary>
        private bool deviceIdUsed = true;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose with a non-null
        /// container. The base form then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fill-docked panel holding the display item, segment and channel groups and the
        /// two buttons. The segment and channel groups start hidden. Auto increment starts checked,
        /// with 8 channels per controller. The channel id ranges from 0 to 255 and starts at 1.
        /// nSegsToAdd.ValueChanged shares the colour list handler. Only Cancel carries a
        /// DialogResult, so OK closes the form only when bnOk_Click sets one.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGroupSegmentsForm));
            this.nChannelId = new System.Windows.Forms.NumericUpDown();
            this.label8 = new DevComponents.DotNetBar.LabelX();
            this.bnCancel = new DevComponents.DotNetBar.ButtonX();
            this.nChannelsPerController = new System.Windows.Forms.NumericUpDown();
            this.lbChanellsPerController = new DevComponents.DotNetBar.LabelX();
            this.cbIncrement = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbItemName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelColours = new DevComponents.DotNetBar.LabelX();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.bnOk = new DevComponents.DotNetBar.ButtonX();
            this.nSegsToAdd = new System.Windows.Forms.NumericUpDown();
            this.cbChannels = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbSegmentName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.clbColours = new System.Windows.Forms.CheckedListBox();
            this.tbIPAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbipAddress = new DevComponents.DotNetBar.LabelX();
            this.tbDeviceid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbDMXNote = new DevComponents.DotNetBar.LabelX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.cbNetworkId = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lbDeviceId = new DevComponents.DotNetBar.LabelX();
            this.cbAddSegments = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbItemName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.gbChannels = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.gbDisplayItem = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.gbSegments = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelsPerController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSegsToAdd)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.gbChannels.SuspendLayout();
            this.gbDisplayItem.SuspendLayout();
            this.gbSegments.SuspendLayout();
            this.SuspendLayout();
            // 
            // nChannelId
            // 
            this.nChannelId.Location = new System.Drawing.Point(135, 89);
            this.nChannelId.Margin = new System.Windows.Forms.Padding(2);
            this.nChannelId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nChannelId.Name = "nChannelId";
            this.nChannelId.Size = new System.Drawing.Size(56, 20);
            this.nChannelId.TabIndex = 42;
            this.nChannelId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label8.Location = new System.Drawing.Point(68, 91);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 15);
            this.label8.TabIndex = 41;
            this.label8.Text = "Channel Id";
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(537, 518);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(56, 25);
            this.bnCancel.TabIndex = 39;
            this.bnCancel.Text = "Cancel";
            // 
            // nChannelsPerController
            // 
            this.nChannelsPerController.Location = new System.Drawing.Point(145, 205);
            this.nChannelsPerController.Margin = new System.Windows.Forms.Padding(2);
            this.nChannelsPerController.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nChannelsPerController.Name = "nChannelsPerController";
            this.nChannelsPerController.Size = new System.Drawing.Size(56, 20);
            this.nChannelsPerController.TabIndex = 38;
            this.nChannelsPerController.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lbChanellsPerController
            // 
            this.lbChanellsPerController.AutoSize = true;
            this.lbChanellsPerController.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbChanellsPerController.Location = new System.Drawing.Point(25, 207);
            this.lbChanellsPerController.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbChanellsPerController.Name = "lbChanellsPerController";
            this.lbChanellsPerController.Size = new System.Drawing.Size(119, 15);
            this.lbChanellsPerController.TabIndex = 37;
            this.lbChanellsPerController.Text = "Channels per Controller";
            // 
            // cbIncrement
            // 
            this.cbIncrement.AutoSize = true;
            this.cbIncrement.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbIncrement.Checked = true;
            this.cbIncrement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncrement.CheckValue = "Y";
            this.cbIncrement.Location = new System.Drawing.Point(22, 184);
            this.cbIncrement.Margin = new System.Windows.Forms.Padding(2);
            this.cbIncrement.Name = "cbIncrement";
            this.cbIncrement.Size = new System.Drawing.Size(178, 15);
            this.cbIncrement.TabIndex = 36;
            this.cbIncrement.Text = "Auto Increment Device/Channel";
            this.cbIncrement.CheckedChanged += new System.EventHandler(this.cbIncrement_CheckedChanged);
            // 
            // cbItemName
            // 
            this.cbItemName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbItemName.FormattingEnabled = true;
            this.cbItemName.ItemHeight = 15;
            this.cbItemName.Location = new System.Drawing.Point(56, 5);
            this.cbItemName.Margin = new System.Windows.Forms.Padding(2);
            this.cbItemName.Name = "cbItemName";
            this.cbItemName.Size = new System.Drawing.Size(190, 21);
            this.cbItemName.TabIndex = 32;
            // 
            // labelColours
            // 
            this.labelColours.AutoSize = true;
            this.labelColours.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelColours.Location = new System.Drawing.Point(84, 116);
            this.labelColours.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelColours.Name = "labelColours";
            this.labelColours.Size = new System.Drawing.Size(40, 15);
            this.labelColours.TabIndex = 29;
            this.labelColours.Text = "Colours";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(39, 39);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 28;
            this.label3.Text = "Name (Prefix)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 15);
            this.label2.TabIndex = 27;
            this.label2.Text = "Name";
            // 
            // label1
            // 
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 26;
            this.label1.Text = "Number of segments";
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnOk.Location = new System.Drawing.Point(477, 518);
            this.bnOk.Margin = new System.Windows.Forms.Padding(2);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(56, 25);
            this.bnOk.TabIndex = 24;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // nSegsToAdd
            // 
            this.nSegsToAdd.Location = new System.Drawing.Point(118, 14);
            this.nSegsToAdd.Margin = new System.Windows.Forms.Padding(2);
            this.nSegsToAdd.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nSegsToAdd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nSegsToAdd.Name = "nSegsToAdd";
            this.nSegsToAdd.Size = new System.Drawing.Size(56, 20);
            this.nSegsToAdd.TabIndex = 25;
            this.nSegsToAdd.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nSegsToAdd.ValueChanged += new System.EventHandler(this.clbColours_SelectedIndexChanged);
            // 
            // cbChannels
            // 
            this.cbChannels.AutoSize = true;
            this.cbChannels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbChannels.Location = new System.Drawing.Point(6, 63);
            this.cbChannels.Margin = new System.Windows.Forms.Padding(2);
            this.cbChannels.Name = "cbChannels";
            this.cbChannels.Size = new System.Drawing.Size(92, 15);
            this.cbChannels.TabIndex = 45;
            this.cbChannels.Text = "Add Channels";
            this.cbChannels.CheckedChanged += new System.EventHandler(this.cbChannels_CheckedChanged);
            // 
            // tbSegmentName
            // 
            this.tbSegmentName.Border.Class = "TextBoxBorder";
            this.tbSegmentName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSegmentName.Location = new System.Drawing.Point(118, 37);
            this.tbSegmentName.Margin = new System.Windows.Forms.Padding(2);
            this.tbSegmentName.Name = "tbSegmentName";
            this.tbSegmentName.Size = new System.Drawing.Size(126, 20);
            this.tbSegmentName.TabIndex = 30;
            this.tbSegmentName.Text = "Segment ";
            // 
            // clbColours
            // 
            this.clbColours.FormattingEnabled = true;
            this.clbColours.Location = new System.Drawing.Point(133, 116);
            this.clbColours.Margin = new System.Windows.Forms.Padding(2);
            this.clbColours.Name = "clbColours";
            this.clbColours.Size = new System.Drawing.Size(125, 64);
            this.clbColours.TabIndex = 27;
            this.clbColours.SelectedIndexChanged += new System.EventHandler(this.clbColours_SelectedIndexChanged);
            // 
            // tbIPAddress
            // 
            this.tbIPAddress.Border.Class = "TextBoxBorder";
            this.tbIPAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbIPAddress.Location = new System.Drawing.Point(135, 39);
            this.tbIPAddress.Margin = new System.Windows.Forms.Padding(2);
            this.tbIPAddress.Name = "tbIPAddress";
            this.tbIPAddress.Size = new System.Drawing.Size(129, 20);
            this.tbIPAddress.TabIndex = 48;
            this.tbIPAddress.Text = "1";
            // 
            // lbipAddress
            // 
            this.lbipAddress.AutoSize = true;
            this.lbipAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbipAddress.Location = new System.Drawing.Point(68, 42);
            this.lbipAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbipAddress.Name = "lbipAddress";
            this.lbipAddress.Size = new System.Drawing.Size(56, 15);
            this.lbipAddress.TabIndex = 47;
            this.lbipAddress.Text = "IP Address";
            // 
            // tbDeviceid
            // 
            this.tbDeviceid.Border.Class = "TextBoxBorder";
            this.tbDeviceid.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbDeviceid.Location = new System.Drawing.Point(135, 63);
            this.tbDeviceid.Margin = new System.Windows.Forms.Padding(2);
            this.tbDeviceid.Name = "tbDeviceid";
            this.tbDeviceid.Size = new System.Drawing.Size(56, 20);
            this.tbDeviceid.TabIndex = 46;
            this.tbDeviceid.Text = "1";
            // 
            // lbDMXNote
            // 
            this.lbDMXNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDMXNote.ForeColor = System.Drawing.Color.Red;
            this.lbDMXNote.Location = new System.Drawing.Point(5, 230);
            this.lbDMXNote.Name = "lbDMXNote";
            this.lbDMXNote.Size = new System.Drawing.Size(275, 48);
            this.lbDMXNote.TabIndex = 45;
            this.lbDMXNote.Text = "NOTE :Device Id is not used by the DMX protocol but can be used for logical grouping of channels.";
            this.lbDMXNote.WordWrap = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(69, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "Network Id";
            // 
            // cbNetworkId
            // 
            this.cbNetworkId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNetworkId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkId.FormattingEnabled = true;
            this.cbNetworkId.ItemHeight = 15;
            this.cbNetworkId.Location = new System.Drawing.Point(133, 12);
            this.cbNetworkId.Margin = new System.Windows.Forms.Padding(2);
            this.cbNetworkId.Name = "cbNetworkId";
            this.cbNetworkId.Size = new System.Drawing.Size(129, 21);
            this.cbNetworkId.TabIndex = 43;
            this.cbNetworkId.SelectedIndexChanged += new System.EventHandler(this.cbNetworkId_SelectedIndexChanged);
            // 
            // lbDeviceId
            // 
            this.lbDeviceId.AutoSize = true;
            this.lbDeviceId.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDeviceId.Location = new System.Drawing.Point(70, 66);
            this.lbDeviceId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbDeviceId.Name = "lbDeviceId";
            this.lbDeviceId.Size = new System.Drawing.Size(54, 15);
            this.lbDeviceId.TabIndex = 31;
            this.lbDeviceId.Text = "  Device Id";
            // 
            // cbAddSegments
            // 
            this.cbAddSegments.AutoSize = true;
            this.cbAddSegments.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAddSegments.Location = new System.Drawing.Point(8, 34);
            this.cbAddSegments.Margin = new System.Windows.Forms.Padding(2);
            this.cbAddSegments.Name = "cbAddSegments";
            this.cbAddSegments.Size = new System.Drawing.Size(95, 15);
            this.cbAddSegments.TabIndex = 44;
            this.cbAddSegments.Text = "Add Segments";
            this.cbAddSegments.CheckedChanged += new System.EventHandler(this.cbSegments_CheckedChanged);
            // 
            // tbItemName
            // 
            this.tbItemName.Border.Class = "TextBoxBorder";
            this.tbItemName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbItemName.Location = new System.Drawing.Point(56, 5);
            this.tbItemName.Margin = new System.Windows.Forms.Padding(2);
            this.tbItemName.Name = "tbItemName";
            this.tbItemName.Size = new System.Drawing.Size(178, 20);
            this.tbItemName.TabIndex = 31;
            this.tbItemName.Text = "New Display Item";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.gbChannels);
            this.panelEx1.Controls.Add(this.gbDisplayItem);
            this.panelEx1.Controls.Add(this.gbSegments);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(597, 545);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 46;
            // 
            // gbChannels
            // 
            this.gbChannels.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbChannels.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbChannels.Controls.Add(this.labelX3);
            this.gbChannels.Controls.Add(this.tbIPAddress);
            this.gbChannels.Controls.Add(this.label4);
            this.gbChannels.Controls.Add(this.lbipAddress);
            this.gbChannels.Controls.Add(this.nChannelsPerController);
            this.gbChannels.Controls.Add(this.tbDeviceid);
            this.gbChannels.Controls.Add(this.lbChanellsPerController);
            this.gbChannels.Controls.Add(this.lbDMXNote);
            this.gbChannels.Controls.Add(this.label8);
            this.gbChannels.Controls.Add(this.cbIncrement);
            this.gbChannels.Controls.Add(this.cbNetworkId);
            this.gbChannels.Controls.Add(this.labelColours);
            this.gbChannels.Controls.Add(this.lbDeviceId);
            this.gbChannels.Controls.Add(this.nChannelId);
            this.gbChannels.Controls.Add(this.clbColours);
            this.gbChannels.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbChannels.Location = new System.Drawing.Point(4, 209);
            this.gbChannels.Name = "gbChannels";
            this.gbChannels.Size = new System.Drawing.Size(583, 303);
            this.gbChannels.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbChannels.Style.BackColorGradientAngle = 90;
            this.gbChannels.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbChannels.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderBottomWidth = 1;
            this.gbChannels.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbChannels.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderLeftWidth = 1;
            this.gbChannels.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderRightWidth = 1;
            this.gbChannels.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbChannels.Style.BorderTopWidth = 1;
            this.gbChannels.Style.CornerDiameter = 4;
            this.gbChannels.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbChannels.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbChannels.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbChannels.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbChannels.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbChannels.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbChannels.TabIndex = 48;
            this.gbChannels.Text = "Channels";
            this.gbChannels.Visible = false;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(285, 12);
            this.labelX3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(275, 172);
            this.labelX3.TabIndex = 49;
            this.labelX3.Text = resources.GetString("labelX3.Text");
            this.labelX3.WordWrap = true;
            // 
            // gbDisplayItem
            // 
            this.gbDisplayItem.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDisplayItem.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDisplayItem.Controls.Add(this.labelX1);
            this.gbDisplayItem.Controls.Add(this.cbAddSegments);
            this.gbDisplayItem.Controls.Add(this.label2);
            this.gbDisplayItem.Controls.Add(this.tbItemName);
            this.gbDisplayItem.Controls.Add(this.cbItemName);
            this.gbDisplayItem.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDisplayItem.Location = new System.Drawing.Point(2, 3);
            this.gbDisplayItem.Name = "gbDisplayItem";
            this.gbDisplayItem.Size = new System.Drawing.Size(583, 88);
            this.gbDisplayItem.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbDisplayItem.Style.BackColorGradientAngle = 90;
            this.gbDisplayItem.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbDisplayItem.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItem.Style.BorderBottomWidth = 1;
            this.gbDisplayItem.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDisplayItem.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItem.Style.BorderLeftWidth = 1;
            this.gbDisplayItem.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItem.Style.BorderRightWidth = 1;
            this.gbDisplayItem.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDisplayItem.Style.BorderTopWidth = 1;
            this.gbDisplayItem.Style.CornerDiameter = 4;
            this.gbDisplayItem.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDisplayItem.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbDisplayItem.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDisplayItem.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbDisplayItem.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDisplayItem.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDisplayItem.TabIndex = 47;
            this.gbDisplayItem.Text = "Display Item";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(282, 5);
            this.labelX1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(278, 62);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "A <b>Display Item</b> respresents a feature of your display. It can represent a single item or a group of related items such as a line of trees.";
            // 
            // gbSegments
            // 
            this.gbSegments.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbSegments.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbSegments.Controls.Add(this.labelX2);
            this.gbSegments.Controls.Add(this.cbChannels);
            this.gbSegments.Controls.Add(this.label1);
            this.gbSegments.Controls.Add(this.tbSegmentName);
            this.gbSegments.Controls.Add(this.label3);
            this.gbSegments.Controls.Add(this.nSegsToAdd);
            this.gbSegments.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbSegments.Location = new System.Drawing.Point(4, 97);
            this.gbSegments.Name = "gbSegments";
            this.gbSegments.Padding = new System.Windows.Forms.Padding(2);
            this.gbSegments.Size = new System.Drawing.Size(581, 106);
            this.gbSegments.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gbSegments.Style.BackColorGradientAngle = 90;
            this.gbSegments.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gbSegments.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSegments.Style.BorderBottomWidth = 1;
            this.gbSegments.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbSegments.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSegments.Style.BorderLeftWidth = 1;
            this.gbSegments.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSegments.Style.BorderRightWidth = 1;
            this.gbSegments.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbSegments.Style.BorderTopWidth = 1;
            this.gbSegments.Style.CornerDiameter = 4;
            this.gbSegments.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbSegments.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gbSegments.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbSegments.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gbSegments.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbSegments.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbSegments.TabIndex = 46;
            this.gbSegments.Text = "Segments";
            this.gbSegments.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(280, 14);
            this.labelX2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(281, 64);
            this.labelX2.TabIndex = 46;
            this.labelX2.Text = "A <b>Segment</b> respresents an item within you Display Item. For Example an individual Tree within a Line of Trees.";
            // 
            // AddGroupSegmentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(597, 545);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddGroupSegmentsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddGroupSegmentsForm";
            ((System.ComponentModel.ISupportInitialize)(this.nChannelId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nChannelsPerController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nSegsToAdd)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.gbChannels.ResumeLayout(false);
            this.gbChannels.PerformLayout();
            this.gbDisplayItem.ResumeLayout(false);
            this.gbDisplayItem.PerformLayout();
            this.gbSegments.ResumeLayout(false);
            this.gbSegments.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
