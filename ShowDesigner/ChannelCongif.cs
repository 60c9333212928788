/*
 * Edits the show's channel layout and its networks. The tree lists the show's rows, with each
 * display item's segments under it, and selecting a node binds the matching list on the right; the
 * pixel list appears only for pixel items. The item buttons hand work to ChannelList or to the
 * item forms and then rebuild the tree. The network buttons change the manager's networks, save
 * them and refresh the lists. Initialise must be called before the form is used, since the
 * handlers read show and control.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The configuration editor: the show's items and segments on the left, the channels of the
    /// chosen one (ChannelList) or the outputs of a pixel item (ChannelListPixel) on the right,
    /// with buttons to add items, pixel items and channels, delete and renumber channels; the
    /// networks above, with buttons to add one and delete one.
    /// </summary>
    public class ChannelCongif : Form
    {
        private LorvoDex.Show.Show show;
        private Command_Controller control;
        private TreeView tvItems = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false, Name = "tvItems" };
        private ChannelList channelList = new ChannelList { Dock = DockStyle.Fill, Name = "channelList" };
        private ChannelListPixel channelListPixel = new ChannelListPixel { Dock = DockStyle.Fill, Visible = false, Name = "channelListPixel" };
        private FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.LeftToRight };
        private FlowLayoutPanel networks = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36, FlowDirection = FlowDirection.LeftToRight };
        private ComboBox cbNetworks = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260, Name = "cbNetworks" };
        /// <summary>
        /// Kept only to pass to AddNetworkForm.
        /// </summary>
        private string applicationKey;

        /// <summary>
        /// applicationKey: the designer's own, handed to the networks added here.
        /// </summary>
        public ChannelCongif(string applicationKey)
        {
            this.applicationKey = applicationKey;
            Text = "Configuration";
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterParent;
            // The Fill panel is added first so that the tree, button row and network row, added
            // after it, claim their edges before it takes the rest.
            Panel right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(channelList);
            right.Controls.Add(channelListPixel);
            Controls.Add(right);
            Controls.Add(tvItems);
            Controls.Add(buttons);
            Controls.Add(networks);
            networks.Controls.Add(new Label { Text = "Networks :", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            networks.Controls.Add(cbNetworks);
            AddButton("Add Network", bnAddNetwork_Click, networks);
            AddButton("Delete Network", bnDeleteNetwork_Click, networks);
            // The tree is rebuilt once the dialog closes, whatever its result, so new items
            // appear.
            AddButton("Add Display Item", (s, e) => { new AddGroupSegmentsForm(show, null, control).ShowDialog(this); FillTree(); });
            // Acts only when a display item, or a segment under one, is selected.
            AddButton("Add Segments", (s, e) => { DisplayItem di = SelectedDisplayItem(); if (di != null) { new AddGroupSegmentsForm(show, di, control).ShowDialog(this); FillTree(); } });
            AddButton("Add Pixel Item", (s, e) => { ShowForm.CreateNewPixelGroup(show, control); FillTree(); });
            AddButton("Add Channels", (s, e) => channelList.AddChannels());
            AddButton("Delete Channels", (s, e) => channelList.DeleteChannels());
            AddButton("Renumber", (s, e) => channelList.RenumberChannels());
            Button close = AddButton("Close", (s, e) => Close());
            CancelButton = close;
            tvItems.AfterSelect += tvItems_AfterSelect;
        }

        /// <summary>
        /// The button's Name is "bn" plus its text without spaces, so "Add Network" gives
        /// bnAddNetwork. Without a panel, the button goes to the bottom row.
        /// </summary>
        private Button AddButton(string text, EventHandler click, FlowLayoutPanel panel = null)
        {
            Button b = new Button { Text = text, AutoSize = true, Name = "bn" + text.Replace(" ", "") };
            b.Click += click;
            (panel ?? buttons).Controls.Add(b);
            return b;
        }

        public void Initialise(LorvoDex.Show.Show show, Command_Controller control)
        {
            this.show = show;
            this.control = control;
            // Both lists get the show before FillTree, which calls
            // channelList.PopulateDisplayItemCombo.
            channelList.Initialise(show);
            channelListPixel.Initialise(show);
            FillTree();
            channelList.BindAll();
            FillNetworks();
        }

        private void FillNetworks()
        {
            // The ComboBox shows each network's Description, while SelectedItem is the network
            // itself, which the delete handler reads as an IProtocol.
            cbNetworks.DataSource = Manager.GetNetworks();
            cbNetworks.DisplayMember = "Description";
        }

        private void bnAddNetwork_Click(object sender, EventArgs e)
        {
            // As the show player's network control adds one: the networks are opened again (here
            // while the lights are controlled, as the designer opens them), saved, and the
            // channel lists offer the new one.
            if (new AddNetworkForm(applicationKey).ShowDialog(this) == DialogResult.OK)
            {
                if (Properties.Settings.Default.ControlLights)
                    Manager.Connect();
                Manager.SaveNetworkConfig();
                FillNetworks();
                channelList.RefreshDisplay();
            }
        }

        private void bnDeleteNetwork_Click(object sender, EventArgs e)
        {
            IProtocol network = cbNetworks.SelectedItem as IProtocol;
            // Only Yes deletes; No and Cancel leave the networks unchanged.
            if (network != null && DevComponents.DotNetBar.MessageBoxEx.Show("Are you sure you want to delete network '" + network.Description + "'",
                "Delete Network", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The network is removed by id and the change is saved. The combo and the channel
                // list are then refreshed so neither offers the removed network.
                Manager.RemoveNetwork(network.NetworkId);
                Manager.SaveNetworkConfig();
                FillNetworks();
                channelList.RefreshDisplay();
            }
        }

        private void FillTree()
        {
            tvItems.Nodes.Clear();
            // The root has no Tag, so selecting it shows every channel.
            TreeNode all = tvItems.Nodes.Add("All Channels");
            foreach (IGridRow row in show.GetRows())
            {
                TreeNode node = all.Nodes.Add(row.Name);
                node.Tag = row;
                if (row is DisplayItem)
                {
                    foreach (IGridRow seg in ((DisplayItem)row).GetRows())
                        node.Nodes.Add(new TreeNode(seg.Name) { Tag = seg });
                }
            }
            all.ExpandAll();
            channelList.PopulateDisplayItemCombo();
        }

        private DisplayItem SelectedDisplayItem()
        {
            object tag = tvItems.SelectedNode == null ? null : tvItems.SelectedNode.Tag;
            // A segment stands for the display item holding it; this is null when its parent is
            // not a display item.
            if (tag is Segment) return ((Segment)tag).ParentGrid as DisplayItem;
            return tag as DisplayItem;
        }

        private void tvItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object tag = e.Node.Tag;
            // PixelItem is tested first. Any node that is not a pixel item, display item or
            // segment, such as the root, shows all channels.
            channelListPixel.Visible = tag is PixelItem;
            channelList.Visible = !(tag is PixelItem);
            if (tag is PixelItem) channelListPixel.BindPixelItem((PixelItem)tag);
            else if (tag is DisplayItem) channelList.BindDisplayItem((DisplayItem)tag);
            else if (tag is Segment) channelList.BindSegment((Segment)tag);
            else channelList.BindAll();
        }
    }
}
