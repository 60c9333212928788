/*
 * Loads a layout definition XML string into an editable grid and rebuilds a Show from the edited
 * rows. Each channel of a display item gets its own row, and each pixel item gets one row. The
 * constructor keeps the incoming XML in layoutLDF and fills the grid through PopulateGrid. Next
 * and Wizard both call ValidateShow before CreateShowFromGrid, because the rebuild reads cells
 * with ToString and int.Parse without null checks of its own. Next replaces layoutLDF with the
 * rebuilt show's XML and closes with OK, while Wizard lets the wizard edit a rebuilt show and then
 * reloads the grid from its XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using LorvoDex.Show;
using LorvoDex.Generic;

namespace LorvoDex.ShowBuilderClient
{
    public partial class LayoutReview1 : Form
    {
        /// <summary>
        /// Item list of the colour combo column. AddItemToGrid leaves a channel's colour blank when
        /// its name is not in this list, and ValidateShow then counts it. CreateShowFromGrid
        /// filters "RGB" and the three "RGB - " entries by allowRGBPixels and allowRGB.
        /// </summary>
        private string[] AvailableColours = { "White", "Red", "Green", "Blue", "Yellow", "Orange", "Purple", "RGB", "RGB - Red", "RGB - Green", "RGB - Blue" };
        /// <summary>
        /// Holds the constructor's XML until Next succeeds or the wizard returns OK; each of those
        /// replaces it with XML regenerated from the grid's rows.
        /// </summary>
        internal string LDF { get { return layoutLDF; } }
        private string layoutLDF = "";
        private bool allowRGB;
        private bool allowRGBPixels;

        /// <summary>
        /// Both allow flags default to false. Without them, rows coloured "RGB" or "RGB -
        /// Red/Green/Blue" are left out when the show is rebuilt.
        /// </summary>
        internal LayoutReview1(string layoutXML, bool allowRGBPixels = false, bool allowRGB=false)
        {
            layoutLDF = layoutXML;
            this.allowRGB = allowRGB;
            this.allowRGBPixels = allowRGBPixels;

            InitializeComponent();

            // The data source is set after InitializeComponent creates the column and before
            // PopulateGrid writes colour values, so the combo cells already have their item list.
            colColour.DataSource=AvailableColours;
            lblValidateMessage.Text = "";
            PopulateGrid(layoutXML);
        }

        /// <summary>
        /// Clears the grid, parses the XML and walks only the direct children of the root, turning
        /// DisplayItem and PixelItem elements into rows and skipping any other element name. Every
        /// exception, including malformed XML or a wrong root name, ends in a message box, and rows
        /// added before the failure stay in the grid. The local Show only serves as the owner
        /// passed to the item constructors.
        /// </summary>
        private void PopulateGrid(string layoutXML) {
            try {
                dataGridView1.Rows.Clear();
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(layoutXML);
                Show.Show show = new Show.Show();
                if (xd.DocumentElement.Name!="LayoutDefinition") {
                    throw new Exception("Invalid file format - LayoutDefinition Expected");
                }
                // A loaded document always has a root, so the loop starts at its first child; an
                // empty root gives an empty grid.
                if (xd.HasChildNodes) {
                    XmlNode xdi =  xd.DocumentElement.FirstChild;
                    while (xdi!=null) {
                        switch (xdi.Name) {
                            case "DisplayItem":
                                DisplayItem di = new Show.DisplayItem(show);
                                di.InitialiseFromXml(xdi);
                                AddItemToGrid(di);
                                break;
                            case "PixelItem":
                                PixelItem pix = new Show.PixelItem(show);
                                pix.InitialiseFromXml(xdi);
                                AddItemToGrid(pix);
                                break;
                        }
                        xdi = xdi.NextSibling;
                    }
                }
              } catch (Exception x) {
                MessageBox.Show(x.Message, "Error in layout definition", MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
        }


        /// <summary>
        /// Adds one row per channel, taking segments in Segments.Values order and channels within
        /// each segment. An item with two segments of three channels yields six rows, all tagged
        /// with the same DisplayItem object, which CreateShowFromGrid may later reuse. An item
        /// without channels adds no rows.
        /// </summary>
        private void AddItemToGrid(DisplayItem di) {
            foreach (Segment s in di.Segments.Values)
                foreach (Channel c in s.channels) {
                    int r = dataGridView1.Rows.Add();
                    dataGridView1.Rows[r].Tag = di;
                    dataGridView1.Rows[r].Cells["colDisplayItem"].Value =di.Name;
                    dataGridView1.Rows[r].Cells["colSegment"].Value = s.Name;
                    dataGridView1.Rows[r].Cells["colChannel"].Value = c.Name;
                    // An unlisted colour leaves the cell null rather than giving the combo cell a
                    // value outside its items.
                    if (AvailableColours.Contains(c.ColourName)) {
                        dataGridView1.Rows[r].Cells["colColour"].Value = c.ColourName;
                    }
                    
                    dataGridView1.Rows[r].Cells["colNetwork"].Value = c.NetworkId;
                    dataGridView1.Rows[r].Cells["colDevice"].Value =  c.DeviceId;
                    dataGridView1.Rows[r].Cells["colOutput"].Value =  c.ChannelId;

                }
        }

        /// <summary>
        /// A pixel item becomes a single row whose name, segment, channel and colour cells are
        /// read-only. The segment cell shows the count, e.g. "(50 Pixels)". Only the first
        /// controller is shown: its network, its IP in the device column and its output port in the
        /// output column.
        /// </summary>
        private void AddItemToGrid(PixelItem pi) {
            int r = dataGridView1.Rows.Add();
            dataGridView1.Rows[r].Tag = pi;
            dataGridView1.Rows[r].Cells["colDisplayItem"].Value = pi.Name;
            dataGridView1.Rows[r].Cells["colDisplayItem"].ReadOnly=true;
            dataGridView1.Rows[r].Cells["colSegment"].Value = "(" + pi.NumberOfPixels + " Pixels)";
            dataGridView1.Rows[r].Cells["colSegment"].ReadOnly=true;
            dataGridView1.Rows[r].Cells["colChannel"].Value = "(Pixels)";
            dataGridView1.Rows[r].Cells["colChannel"].ReadOnly=true;
            // The fixed "RGB" only satisfies ValidateShow's colour check. Pixel rows take their
            // own branch in CreateShowFromGrid, so the RGB filter never drops them.
            dataGridView1.Rows[r].Cells["colColour"].Value = "RGB";
            dataGridView1.Rows[r].Cells["colColour"].ReadOnly=true;
                    
            dataGridView1.Rows[r].Cells["colNetwork"].Value = pi.controllers[0].networkId;
            dataGridView1.Rows[r].Cells["colDevice"].Value = pi.controllers[0].ControllerIP;
            dataGridView1.Rows[r].Cells["colOutput"].Value = pi.controllers[0].ControllerOutputPort;
        }

        private void bnValidate_Click(object sender, EventArgs e) {
            ValidateShow();
        }

        /// <summary>
        /// Checks each non-new row and adds one error per failed check, so a single row can add
        /// several. Failing cells turn yellow, and passing cells get SystemColors.Window back,
        /// which clears marks left by an earlier run. It returns true only when the count is zero,
        /// and the outcome is also shown in lblValidateMessage.
        /// </summary>
        private bool ValidateShow() {
            lblValidateMessage.Text = "";
            List<string> uniqueDeviceOutput = new List<string>();
            List<string> uniqueNames = new List<string>();


            int errors = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows) {
                if (!row.IsNewRow) {
                    if (row.Cells["colDisplayItem"].Value == null || row.Cells["colDisplayItem"].Value.ToString().Trim().Length < 1) {
                        errors++;
                        row.Cells["colDisplayItem"].Style.BackColor = Color.Yellow;
                        row.Cells["colDisplayItem"].ToolTipText = "Name cannot be blank!";
                    } else {
                        row.Cells["colDisplayItem"].Style.BackColor = SystemColors.Window;
                        row.Cells["colDisplayItem"].ToolTipText = "";
                    }
                    if (row.Cells["colSegment"].Value == null || row.Cells["colSegment"].Value.ToString().Trim().Length < 1) {
                        errors++;
                        row.Cells["colSegment"].Style.BackColor = Color.Yellow;
                        row.Cells["colSegment"].ToolTipText = "Name cannot be blank!";
                    } else {
                        row.Cells["colSegment"].Style.BackColor = SystemColors.Window;
                        row.Cells["colSegment"].ToolTipText = "";
                    }
                    if (row.Cells["colChannel"].Value == null || row.Cells["colChannel"].Value.ToString().Trim().Length < 1) {
                        errors++;
                        row.Cells["colChannel"].Style.BackColor = Color.Yellow;
                        row.Cells["colChannel"].ToolTipText = "Name cannot be blank!";
                    } else {
                        row.Cells["colChannel"].Style.BackColor = SystemColors.Window;
                        row.Cells["colChannel"].ToolTipText = "";
                    }



                    string testKey = "";

                    // The key joins the trimmed item, segment and channel names with "#", e.g.
                    // "Tree#Top#Left". The second and any later rows with the same key are
                    // flagged, never the first. The check needs only non-null cells, so
                    // whitespace-only names still form a key; this runs after the blank check and
                    // overrides its channel colouring.
                    if (row.Cells["colDisplayItem"].Value != null && row.Cells["colSegment"].Value != null && row.Cells["colChannel"].Value != null) {
                        testKey = row.Cells["colDisplayItem"].Value.ToString().Trim() + "#" + row.Cells["colSegment"].Value.ToString().Trim() + "#" + row.Cells["colChannel"].Value.ToString().Trim();
                        if (uniqueNames.Contains(testKey)) {
                            errors++;
                            row.Cells["colChannel"].Style.BackColor = Color.Yellow;
                            row.Cells["colChannel"].ToolTipText = "Channel name not unique!";
                        } else {
                            uniqueNames.Add(testKey);
                        }
                    }

                    // Device and output must both be non-blank, and output must parse as an int.
                    // The pair, e.g. "D1#3", must then be unique across every row. Pixel rows take
                    // part in this rule with their controller IP and port.
                    if (row.Cells["colDevice"].Value == null || row.Cells["colOutput"].Value == null || row.Cells["colDevice"].Value.ToString().Trim().Length == 0 || row.Cells["colOutput"].Value.ToString().Trim().Length == 0) {
                        errors++;
                        row.Cells["colDevice"].Style.BackColor = Color.Yellow;
                        row.Cells["colOutput"].Style.BackColor = Color.Yellow;
                    } else {
                        int intIn = 0;
                        if (!int.TryParse(row.Cells["colOutput"].Value.ToString(), out intIn)) {
                            row.Cells["colOutput"].Style.BackColor = Color.Yellow;
                            row.Cells["colOutput"].ToolTipText = "Output must be numeric";
                            errors++;
                        } else {
                            testKey = row.Cells["colDevice"].Value.ToString().Trim() + "#" + row.Cells["colOutput"].Value.ToString().Trim();
                            if (uniqueDeviceOutput.Contains(testKey)) {
                                errors++;
                                row.Cells["colDevice"].Style.BackColor = Color.Yellow;
                                row.Cells["colOutput"].Style.BackColor = Color.Yellow;
                                row.Cells["colOutput"].ToolTipText = "Device and Output already used!";
                            } else {
                                uniqueDeviceOutput.Add(testKey);
                                row.Cells["colDevice"].Style.BackColor = SystemColors.Window;
                                row.Cells["colOutput"].Style.BackColor = SystemColors.Window;
                                row.Cells["colOutput"].ToolTipText = "";
                            }
                        }
                    }
                    // Colour is not trimmed here, unlike the name cells.
                    if (row.Cells["colColour"].Value == null || row.Cells["colColour"].Value.ToString().Length == 0) {
                        row.Cells["colColour"].Style.BackColor = Color.Yellow;
                        errors++;
                    } else {
                        row.Cells["colColour"].Style.BackColor = SystemColors.Window;
                    }
                }
            }

            // Picks singular or plural wording; any non-zero count shows in red.
            if (errors == 0) {
                lblValidateMessage.Text = "Validation OK";
                lblValidateMessage.ForeColor = Color.Green;
            } else if (errors == 1) {
                lblValidateMessage.Text = " 1 Validation error found";
                lblValidateMessage.ForeColor = Color.Red;
            } else {
                lblValidateMessage.Text = errors.ToString() + " Validation errors found";
                lblValidateMessage.ForeColor = Color.Red;
            }

            return (errors == 0);

        }

        /// <summary>
        /// CreateShowFromGrid is called without warnings here, so it cannot return null on this
        /// path.
        /// </summary>
        private void bnNext_Click(object sender, EventArgs e) {
            if (ValidateShow()) {
                Show.Show show = CreateShowFromGrid();
                this.layoutLDF = show.toLayoutXML();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Rows are grouped by trimmed display item name via show.GetRow, then by segment name and
        /// channel name, so rows sharing all three names update one channel with the last row's
        /// values. numDisplayItems and numChannels count only new items and channels. They matter
        /// only when showWarnings is true: then each ignored RGB kind gets a warning, and fewer
        /// than 1 item or 4 channels returns null.
        /// </summary>
        private LorvoDex.Show.Show CreateShowFromGrid(bool showWarnings = false) {
            int numChannels = 0;
            int numDisplayItems = 0;
            bool foundRGB = false;
            bool foundRGBPixels = false;
            // Lets each tagged DisplayItem be taken over once. If rows of one item are renamed
            // into two names, the first name reuses the original object and the second gets a new
            // DisplayItem.
            List<DisplayItem> reusedItems = new List<DisplayItem>();
            Show.Show show = new Show.Show();
            foreach (DataGridViewRow row in dataGridView1.Rows) {
                if (!row.IsNewRow) {

                    string displayItemName = row.Cells["colDisplayItem"].Value.ToString().Trim();
                    IGridRow di = show.GetRow(displayItemName);
                    // Writes the row's network and "device#output" into the tagged item's first
                    // controller. Any exception while doing so is swallowed, and the item is still
                    // added.
                    if (row.Tag is PixelItem) {
                        PixelItem pitem = (PixelItem)row.Tag;
                        try {
                            pitem.controllers[0].networkId = row.Cells["colNetwork"].Value.ToString().Trim();
                            pitem.controllers[0].controllerId = row.Cells["colDevice"].Value.ToString().Trim() + "#" + row.Cells["colOutput"].Value.ToString().Trim();
                        } catch (Exception) {
                        }
                        show.Add(pitem);
                    } else {
                        // Null when no entry with this name is in the show yet, or when the entry
                        // is not a DisplayItem.
                        DisplayItem displayItem = di as DisplayItem;

                        // The first row for a name reuses the tagged item, unless an earlier row
                        // already reused it, and the item keeps its other properties. Its segments
                        // and segment order are then emptied so that only the grid rows fill them
                        // again.
                        if (displayItem == null && row.Tag is DisplayItem && !reusedItems.Contains(row.Tag as DisplayItem)) {
                            displayItem = row.Tag as DisplayItem;
                            reusedItems.Add(displayItem);
                            displayItem.Name = displayItemName;
                            show.Add(displayItem);
                            displayItem.Segments.Clear();
                            displayItem.SegmentOrder.Clear();
                            numDisplayItems++;
                        }


                        // Reached when the name is new and the row's tagged item was already
                        // reused or is absent, e.g. a name the user typed or split off.
                        if (displayItem == null) {
                            numDisplayItems++;
                            displayItem = new DisplayItem(show);
                            displayItem.Name = displayItemName;
                            show.Add(displayItem);
                        }

                        String segmentName = row.Cells["colSegment"].Value.ToString().Trim();
                        // Segments are looked up by name within the item, so rows with the same
                        // segment name join one segment.
                        Segment segment = displayItem.GetSegment(segmentName);

                        if (segment == null) {
                            segment = new Segment(displayItem);
                            segment.Name = segmentName;
                            displayItem.Add(segment);
                        }
                        // A null colour skips the channel, but the item and segment above were
                        // already created.
                        if (row.Cells["colColour"].Value != null) {
                            string colorName = row.Cells["colColour"].Value.ToString();
                            bool doAdd = true;

                            // "RGB" marks a pixel-type channel and the three "RGB - " entries mark
                            // RGB strips. Each sets its found flag for the warnings, and when its
                            // allow flag is false the row adds no channel. With allowRGB false,
                            // for example, a "RGB - Red" row leaves its segment without that
                            // channel.
                            if (colorName == "RGB") {
                                foundRGBPixels = true;
                                if (!allowRGBPixels)
                                    doAdd = false;
                            } else if (colorName == "RGB - Red" || colorName == "RGB - Green" || colorName == "RGB - Blue") {
                                foundRGB = true;
                                if (!allowRGB)
                                    doAdd = false;
                            }

                            if (doAdd) {
                                string chanName =  row.Cells["colChannel"].Value.ToString().Trim();
                                // An existing channel of the same name is reused and overwritten
                                // below; only newly created channels count toward numChannels.
                                Channel channel = segment.channels.Where(c => c.Name == chanName).FirstOrDefault();

                                if (channel == null) {
                                    channel = new Channel();
                                    channel.Name = chanName;
                                    segment.addChannel(channel);
                                    numChannels++;
                                }

                                channel.ColourName = colorName;
                                channel.DeviceId = row.Cells["colDevice"].Value.ToString();
                                // int.Parse relies on ValidateShow having already parsed the
                                // output cell; an empty network cell leaves NetworkId null.
                                channel.ChannelId = int.Parse(row.Cells["colOutput"].Value.ToString());
                                channel.NetworkId = row.Cells["colNetwork"].Value == null ? null : row.Cells["colNetwork"].Value.ToString();
                            }
                        }
                    }
                }
            }
            if (showWarnings) {
                if (foundRGBPixels && !allowRGBPixels) {
                    MessageBox.Show("Your layout uses RGB channels for Pixels or addressable strips. These are currently not supported by the Show Builder. These channels will be ignored.", "Pixels not supported", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }

                if (foundRGB && !allowRGB) {
                    MessageBox.Show("Your layout uses RGB channels for RGB strips etc. These are currently not supported by the Show Builder. These channels will be ignored.", "RGB Channels not supported", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // For example, one display item with three channels is rejected here and null is
                // returned.
                if (numDisplayItems < 1 || numChannels < 4) {
                    MessageBox.Show("Please add more items to your layout. You need at least 4 Channels to build a display.", "Add Channels", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;                                
                }
            }
            return show;
        }

        /// <summary>
        /// The grid is validated first, and the wizard receives a show built from it. On OK, the XML is
        /// regenerated from that same object and the grid is reloaded; on cancel, the grid is left
        /// as it was.
        /// </summary>
        private void bnWizard_Click(object sender, EventArgs e) {
            if (!ValidateShow()) {
                return;
            }
            Show.Show show = CreateShowFromGrid();
            // The wizard receives the same show object and the allow flags, so its edits are made
            // directly on that show.
            LorvoDex.ShowBuilderClient.LayoutWizard.WizardForm ln = new LayoutWizard.WizardForm(show, this.allowRGBPixels, this.allowRGB);
            if (ln.ShowDialog()== DialogResult.OK) {
                this.layoutLDF = show.toLayoutXML();
                // The reload parses the regenerated XML into new objects, so the new rows are
                // tagged with those objects and not with the wizard's show.
                PopulateGrid(this.layoutLDF);
            }
        }

        
    }
}
