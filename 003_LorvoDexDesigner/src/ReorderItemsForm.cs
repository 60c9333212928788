using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Reorders the show's rows: the row names in order, moved up and down; OK applies the order.
    /// (The smallest working form; issue 13 owns the full dialog.)
    /// </summary>
    public class ReorderItemsForm : Form
    {
        private LorvoDex.Show.Show show;
        private ListBox lbItems = new ListBox { Dock = DockStyle.Fill, Name = "lbItems" };

        public ReorderItemsForm(LorvoDex.Show.Show show)
        {
            this.show = show;
            Text = "Reorder Items";
            ClientSize = new Size(320, 360);
            StartPosition = FormStartPosition.CenterParent;
            foreach (IGridRow row in show.GetRows()) lbItems.Items.Add(row.Name);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            Button up = new Button { Text = "Up", Name = "bnUp" }, down = new Button { Text = "Down", Name = "bnDown" };
            Button ok = new Button { Text = "OK", Name = "bnOk" }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            up.Click += (s, e) => Move(-1);
            down.Click += (s, e) => Move(1);
            ok.Click += bnOk_Click;
            buttons.Controls.AddRange(new Control[] { up, down, ok, cancel });
            Controls.Add(lbItems);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        private void Move(int by)
        {
            int i = lbItems.SelectedIndex;
            if (i < 0 || i + by < 0 || i + by >= lbItems.Items.Count) return;
            object item = lbItems.Items[i];
            lbItems.Items.RemoveAt(i);
            lbItems.Items.Insert(i + by, item);
            lbItems.SelectedIndex = i + by;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // Each name in turn goes to the top, so the last one moved ends up first: the list is
            // walked from the bottom.
            foreach (string name in lbItems.Items.Cast<string>().Reverse())
                show.Reposition(name, null);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
