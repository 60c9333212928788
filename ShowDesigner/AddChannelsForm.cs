/*
 * Collects where a run of new channels goes and adds them. When the form is built it fills its
 * lists: display items from the show's segment table, with the first one selected so its segments
 * load, and network ids from the manager. AddChannels then finds the display item and segment by
 * name and creates one channel per count on one network and device, with consecutive channel
 * numbers. When it can't, the form shows a warning and stays open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Protocols;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Adds a run of channels to a segment of a display item: network, device, first channel
    /// number, how many, and their colour. The channel list pre-fills Group/Segment or
    /// NetworkId/DeviceId from what it is showing.
    /// </summary>
    public class AddChannelsForm : Form
    {
        private Show.Show show;
        private ComboBox cbGroup;
        private ComboBox cbSegment;
        private ComboBox cbNetwork;
        private TextBox tbDevice;
        private NumericUpDown nudFirstChannel;
        private NumericUpDown nudCount;
        private ComboBox cbColour;
        private Button bnOK;
        private Button bnCancel;

        private static readonly string[] colourNames = new string[] { "White", "Red", "Lime", "Blue", "Yellow", "Orange", "Cyan", "Magenta",
            "RGB", "RGB - Red", "RGB - Green", "RGB - Blue" };

        public AddChannelsForm(Show.Show show)
        {
            this.show = show;
            InitializeComponent();
            cbGroup.Items.AddRange(show.GetSegments().Keys.ToArray());
            // Setting SelectedIndex raises SelectedIndexChanged, wired in InitializeComponent, so
            // the segment list fills for this group. This is why show must already be set.
            if (cbGroup.Items.Count > 0)
                cbGroup.SelectedIndex = 0;
            // A failure here leaves the list empty; cbNetwork is editable, so an id can still be
            // typed.
            try { cbNetwork.Items.AddRange(Manager.GetNetworkIds()); }
            catch { }
            if (cbNetwork.Items.Count > 0)
                cbNetwork.SelectedIndex = 0;
            cbColour.Items.AddRange(colourNames);
            cbColour.SelectedIndex = 0;
        }

        public string Group
        {
            get { return cbGroup.Text; }
            set { cbGroup.SelectedItem = value; }
        }

        public string Segment
        {
            get { return cbSegment.Text; }
            set { cbSegment.SelectedItem = value; }
        }

        /// <summary>
        /// Read and written as text rather than as a list item, so an id that is not in the list
        /// still works.
        /// </summary>
        public string NetworkId
        {
            get { return cbNetwork.Text; }
            set { cbNetwork.Text = value; }
        }

        public string DeviceId
        {
            get { return tbDevice.Text.Trim(); }
            set { tbDevice.Text = value; }
        }

        public int FirstChannel
        {
            get { return (int)nudFirstChannel.Value; }
            set { nudFirstChannel.Value = value; }
        }

        public int ChannelCount
        {
            get { return (int)nudCount.Value; }
            set { nudCount.Value = value; }
        }

        public string ColourName
        {
            get { return cbColour.Text; }
            set { cbColour.Text = value; }
        }

        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSegment.Items.Clear();
            string segments;
            // GetSegments maps a group name to its segment names joined by commas, so
            // "Top,Middle,Base" gives three entries. An empty or missing entry leaves the list
            // empty.
            if (show.GetSegments().TryGetValue(Group, out segments) && segments.Length > 0)
                cbSegment.Items.AddRange(segments.Split(','));
            if (cbSegment.Items.Count > 0)
                cbSegment.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the channels to the chosen segment. False (and nothing added) when the segment
        /// can't be found or no device is given.
        /// </summary>
        public bool AddChannels()
        {
            // Matched by name against the show's display items only; when two share a name, the
            // first wins.
            DisplayItem di = show.GetRows().OfType<DisplayItem>().FirstOrDefault(d => d.Name == Group);
            Segment seg = di == null ? null : di.GetSegment(Segment);
            if (seg == null || DeviceId.Length == 0)
                return false;
            for (int i = 0; i < ChannelCount; i++)
            {
                // Each name is the segment name and one past seg.channels.Count, read anew on each
                // pass. The channel numbers run up from FirstChannel, so FirstChannel 10 and count
                // 3 give 10, 11 and 12.
                Channel c = new Channel(seg.Name + " " + (seg.channels.Count + 1).ToString(), ColourName, seg, NetworkId, DeviceId, FirstChannel + i);
                seg.addChannel(c);
            }
            return true;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // On failure the form stays open so the choices can be corrected.
            if (!AddChannels())
            {
                MessageBox.Show("Choose a display item, a segment and a device.", "Add Channels", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lays one label and its input on a row 28 pixels below the one before. Row 6 puts the
        /// label at y 183 and its input at y 180, above the buttons at y 212.
        /// </summary>
        private Control Row(string text, int row, Control input)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(12, 15 + row * 28);
            l.Size = new Size(100, 20);
            input.Location = new Point(115, 12 + row * 28);
            input.Size = new Size(180, 21);
            this.Controls.Add(l);
            this.Controls.Add(input);
            return input;
        }

        private void InitializeComponent()
        {
            this.cbGroup = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbGroup" };
            this.cbSegment = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbSegment" };
            this.cbNetwork = new ComboBox() { Name = "cbNetwork" };
            this.tbDevice = new TextBox() { Name = "tbDevice" };
            this.nudFirstChannel = new NumericUpDown() { Minimum = 1, Maximum = 65535, Value = 1, Name = "nudFirstChannel" };
            this.nudCount = new NumericUpDown() { Minimum = 1, Maximum = 1024, Value = 1, Name = "nudCount" };
            this.cbColour = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbColour" };
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            Row("Display item :", 0, cbGroup);
            Row("Segment :", 1, cbSegment);
            Row("Network :", 2, cbNetwork);
            Row("Device :", 3, tbDevice);
            Row("First channel :", 4, nudFirstChannel);
            Row("Channels :", 5, nudCount);
            Row("Colour :", 6, cbColour);
            this.cbGroup.SelectedIndexChanged += new EventHandler(this.cbGroup_SelectedIndexChanged);
            this.bnOK.Location = new Point(139, 212);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "Add";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            this.bnCancel.Location = new Point(220, 212);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(310, 246);
            this.Controls.AddRange(new Control[] { this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Add Channels";
            this.ResumeLayout(false);
        }
    }
}
