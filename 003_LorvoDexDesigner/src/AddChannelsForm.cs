using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Adds a run of channels to a segment: item, segment, network, device, first channel,
    /// count and colour. (The smallest working form; issue 13 owns the full dialog.)
    /// </summary>
    public class AddChannelsForm : Form
    {
        private LorvoDex.Show.Show show;
        private ComboBox cbGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbGroup" };
        private ComboBox cbSegment = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbSegment" };
        private TextBox tbNetwork = new TextBox { Name = "tbNetwork" };
        private TextBox tbDevice = new TextBox { Name = "tbDevice", Text = "1" };
        private NumericUpDown nFirst = new NumericUpDown { Minimum = 1, Maximum = 512, Value = 1, Name = "nFirst" };
        private NumericUpDown nCount = new NumericUpDown { Minimum = 1, Maximum = 512, Value = 1, Name = "nCount" };
        private ComboBox cbColour = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbColour" };

        public AddChannelsForm(LorvoDex.Show.Show show)
        {
            this.show = show;
            Text = "Add Channels";
            ClientSize = new Size(320, 260);
            StartPosition = FormStartPosition.CenterParent;
            cbGroup.Items.AddRange(show.items.Values.OfType<DisplayItem>().Select(d => d.Name).ToArray());
            cbColour.Items.AddRange(new object[] { "White", "Red", "Green", "Blue", "Yellow", "RGB" });
            cbColour.SelectedIndex = 0;
            cbGroup.SelectedIndexChanged += (s, e) =>
            {
                cbSegment.Items.Clear();
                DisplayItem di = show.GetRow(cbGroup.Text) as DisplayItem;
                if (di != null) cbSegment.Items.AddRange(di.GetRows().Select(r => r.Name).ToArray());
                if (cbSegment.Items.Count > 0) cbSegment.SelectedIndex = 0;
            };
            if (cbGroup.Items.Count > 0) cbGroup.SelectedIndex = 0;
            string first = LorvoDex.Protocols.Manager.GetNetworks().Select(n => n.NetworkId).FirstOrDefault();
            tbNetwork.Text = first ?? "";
            string[] labels = { "Item", "Segment", "Network", "Device", "First channel", "Count", "Colour" };
            Control[] fields = { cbGroup, cbSegment, tbNetwork, tbDevice, nFirst, nCount, cbColour };
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 30), AutoSize = true });
                fields[i].SetBounds(110, 10 + i * 30, 200, 22);
                Controls.Add(fields[i]);
            }
            Button ok = new Button { Text = "OK", Name = "bnOk" }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.SetBounds(150, 225, 75, 25);
            cancel.SetBounds(235, 225, 75, 25);
            ok.Click += bnOk_Click;
            Controls.AddRange(new Control[] { ok, cancel });
            CancelButton = cancel;
        }

        public string Group { get { return cbGroup.Text; } set { cbGroup.SelectedItem = value; } }
        public string Segment { get { return cbSegment.Text; } set { cbSegment.SelectedItem = value; } }
        public string NetworkId { get { return tbNetwork.Text; } set { tbNetwork.Text = value; } }
        public string DeviceId { get { return tbDevice.Text; } set { tbDevice.Text = value; } }

        private void bnOk_Click(object sender, EventArgs e)
        {
            Segment seg = show.GetRow(Group, Segment) as Segment;
            if (seg == null)
            {
                MessageBox.Show("Please choose an item and a segment.", Text);
                return;
            }
            for (int i = 0; i < nCount.Value; i++)
            {
                int ch = (int)nFirst.Value + i;
                seg.addChannel(new Channel(seg.Name + " " + ch, cbColour.Text, seg, NetworkId, DeviceId, ch));
            }
            show.Modified = true;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
