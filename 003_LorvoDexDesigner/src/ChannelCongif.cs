using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The configuration editor: the show's items and segments on the left, the channels of the
    /// chosen one (ChannelList) or the outputs of a pixel item (ChannelListPixel) on the right,
    /// with buttons to add items, pixel items and channels, delete and renumber channels.
    /// </summary>
    public class ChannelCongif : Form
    {
        private LorvoDex.Show.Show show;
        private Command_Controller control;
        private TreeView tvItems = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false, Name = "tvItems" };
        private ChannelList channelList = new ChannelList { Dock = DockStyle.Fill, Name = "channelList" };
        private ChannelListPixel channelListPixel = new ChannelListPixel { Dock = DockStyle.Fill, Visible = false, Name = "channelListPixel" };
        private FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.LeftToRight };

        public ChannelCongif()
        {
            Text = "Configuration";
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterParent;
            Panel right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(channelList);
            right.Controls.Add(channelListPixel);
            Controls.Add(right);
            Controls.Add(tvItems);
            Controls.Add(buttons);
            AddButton("Add Display Item", (s, e) => { new AddGroupSegmentsForm(show, null, control).ShowDialog(this); FillTree(); });
            AddButton("Add Segments", (s, e) => { DisplayItem di = SelectedDisplayItem(); if (di != null) { new AddGroupSegmentsForm(show, di, control).ShowDialog(this); FillTree(); } });
            AddButton("Add Pixel Item", (s, e) => { ShowForm.CreateNewPixelGroup(show, control); FillTree(); });
            AddButton("Add Channels", (s, e) => channelList.AddChannels());
            AddButton("Delete Channels", (s, e) => channelList.DeleteChannels());
            AddButton("Renumber", (s, e) => channelList.RenumberChannels());
            Button close = AddButton("Close", (s, e) => Close());
            CancelButton = close;
            tvItems.AfterSelect += tvItems_AfterSelect;
        }

        private Button AddButton(string text, EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true, Name = "bn" + text.Replace(" ", "") };
            b.Click += click;
            buttons.Controls.Add(b);
            return b;
        }

        public void Initialise(LorvoDex.Show.Show show, Command_Controller control)
        {
            this.show = show;
            this.control = control;
            channelList.Initialise(show);
            channelListPixel.Initialise(show);
            FillTree();
            channelList.BindAll();
        }

        private void FillTree()
        {
            tvItems.Nodes.Clear();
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
            if (tag is Segment) return ((Segment)tag).ParentGrid as DisplayItem;
            return tag as DisplayItem;
        }

        private void tvItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            object tag = e.Node.Tag;
            channelListPixel.Visible = tag is PixelItem;
            channelList.Visible = !(tag is PixelItem);
            if (tag is PixelItem) channelListPixel.BindPixelItem((PixelItem)tag);
            else if (tag is DisplayItem) channelList.BindDisplayItem((DisplayItem)tag);
            else if (tag is Segment) channelList.BindSegment((Segment)tag);
            else channelList.BindAll();
        }
    }
}
