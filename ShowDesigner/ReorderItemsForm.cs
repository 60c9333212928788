/*
 * Lists the show's rows by name in a dialog and lets the user move the selected one up or down. On
 * OK the list order is written back to the show; Cancel closes without touching it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Puts the rows (display items, pixel items, aux rows) of a show in a new order. The order is
    /// applied to the show on OK.
    /// </summary>
    public class ReorderItemsForm : Form
    {
        private Show.Show show;
        private ListBox lbItems;
        private Button bnUp;
        private Button bnDown;
        private Button bnOK;
        private Button bnCancel;

        public ReorderItemsForm(Show.Show show)
        {
            this.show = show;
            InitializeComponent();
            // Only names go into the list, so ApplyOrder finds the rows again by name.
            foreach (IGridRow row in show.GetRows())
                lbItems.Items.Add(row.Name);
            if (lbItems.Items.Count > 0)
                lbItems.SelectedIndex = 0;
        }

        /// <summary>
        /// Moves the selected item by offset places (-1 up, +1 down).
        /// </summary>
        public void MoveSelected(int offset)
        {
            int idx = lbItems.SelectedIndex;
            int newIdx = idx + offset;
            // Moves past either end do nothing, and so does a move with nothing selected: index 0
            // with offset -1 gives -1 and returns.
            if (idx < 0 || newIdx < 0 || newIdx >= lbItems.Items.Count)
                return;
            object item = lbItems.Items[idx];
            lbItems.Items.RemoveAt(idx);
            lbItems.Items.Insert(newIdx, item);
            // Reselecting the moved item lets repeated clicks keep moving the same one.
            lbItems.SelectedIndex = newIdx;
        }

        /// <summary>
        /// Gives the show the order of the list: each row, last first, is moved to the top.
        /// </summary>
        public void ApplyOrder()
        {
            // Going from last to first leaves the first item on top. For A, B, C the show gets C
            // moved up, then B above it, then A above both.
            for (int i = lbItems.Items.Count - 1; i >= 0; i--)
                show.Reposition((string)lbItems.Items[i], null);
        }

        private void bnUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void bnDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            ApplyOrder();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbItems = new ListBox();
            this.bnUp = new Button();
            this.bnDown = new Button();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lbItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbItems.Location = new Point(12, 12);
            this.lbItems.Size = new Size(220, 290);
            this.lbItems.Name = "lbItems";
            this.bnUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bnUp.Location = new Point(240, 12);
            this.bnUp.Size = new Size(75, 23);
            this.bnUp.Text = "Up";
            this.bnUp.Click += new EventHandler(this.bnUp_Click);
            this.bnDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bnDown.Location = new Point(240, 41);
            this.bnDown.Size = new Size(75, 23);
            this.bnDown.Text = "Down";
            this.bnDown.Click += new EventHandler(this.bnDown_Click);
            this.bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnOK.Location = new Point(240, 250);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            this.bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnCancel.Location = new Point(240, 279);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(327, 314);
            this.Controls.AddRange(new Control[] { this.lbItems, this.bnUp, this.bnDown, this.bnOK, this.bnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reorder Items";
            this.ResumeLayout(false);
        }
    }
}
