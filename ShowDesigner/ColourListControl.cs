/*
 * Keeps an ordered list of colours that the user builds by picking from a combo and pressing Add,
 * then trims with Remove and reorders with Up and Down. The combo offers a limited set given by
 * SetLimitedColours, or else nine basic colours, or, with "Show All" ticked, every named
 * non-system known colour. Each list item stores its Color in Tag, and Colours reads those tags
 * back in list order. Every button action that changes the list raises OnColoursChanged with the
 * new array, and CheckSelected keeps the buttons enabled only when their move is possible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LorvoDex.Designer
{
    public partial class ColourListControl : UserControl
    {
        /// <summary>
        /// Raised by the button handlers only; assigning Colours does not raise it.
        /// </summary>
        public event EventHandler<Color[]> OnColoursChanged;


        /// <summary>
        /// When non-empty this overrides both the basic and the full lists in BindColoursCombo.
        /// </summary>
        private Color[] LimitedColors;
        private bool isLoading;
        public ColourListControl()
        {
            InitializeComponent();
            isLoading = true;
            checkBoxX1.Checked = false;
            BindColoursCombo(true);
        }

        public void SetLimitedColours(Color[] cols)
        {
            LimitedColors = cols;

            // The basic/all toggle has no effect once a limited set is given, so it is hidden.
            checkBoxX1.Visible = false;
            BindColoursCombo(true);
        }

        public Color[] Colours
        {
            get
            {
                List<Color> cols = new List<Color>();
                foreach (ListBoxItem i in listBoxAdv1.Items)
                {
                    cols.Add((Color)i.Tag);
                }

                return cols.ToArray();
            }
            set
            {
                listBoxAdv1.Items.Clear();

                foreach (Color col in value)
                {
                    // Items are added in array order, so the getter returns the same colours in
                    // the same order.
                    AddColorToList(col);
                }
            }
        }

        void AddColorToList(Color c)
        {
            ListBoxItem lbi = new ListBoxItem();
            // For an unnamed colour Color.Name is its ARGB value in hex, so that text is shown.
            lbi.Text = c.Name;
            lbi.Tag = c;
            Bitmap b = new Bitmap(20, 20);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(c);
                // The rectangle spans 0..19, drawing the border on the outermost pixels of the
                // 20x20 swatch.
                g.DrawRectangle(Pens.Black, 0, 0, 19, 19);
            }
            lbi.Image = b;

            listBoxAdv1.Items.Add(lbi);
        }



        private void UpdateColours()
        {
            if (OnColoursChanged != null)
            {
                OnColoursChanged.Invoke(this, Colours);
            }
        }


        private void bnAdd_Click(object sender, EventArgs e)
        {

            AddColorToList((Color)colorComboBox1.SelectedItem);
            CheckSelected();
            UpdateColours();
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            List<object> delobjs = new List<object>();
            // Selected items are copied out first so the removal loop does not walk SelectedItems
            // while it changes.
            foreach (ListBoxItem i in listBoxAdv1.SelectedItems)
            {
                delobjs.Add(i);
            }

            foreach (object o in delobjs)
            {
                listBoxAdv1.Items.Remove(o);
            }
            UpdateColours();
        }



        private void bnUp_Click(object sender, EventArgs e)
        {
            List<int> sels = new List<int>();
            foreach (int i in listBoxAdv1.SelectedIndices)
            {
                sels.Add(i);
            }
            // Ascending order matters: with 2 and 3 selected, 2 moves to 1 before 3 moves to 2, so
            // neither move displaces the other. The Up button is enabled only when the smallest
            // index is above 0, so i - 1 never goes below 0.
            sels.Sort();

            foreach (int i in sels)
            {
                object o = listBoxAdv1.Items[i];
                listBoxAdv1.Items.RemoveAt(i);
                listBoxAdv1.Items.Insert(i - 1, o);
                listBoxAdv1.SetSelected(i - 1, true);
            }
            UpdateColours();
            CheckSelected();
        }

        private void bnDown_Click(object sender, EventArgs e)
        {
            List<int> sels = new List<int>();
            foreach (int i in listBoxAdv1.SelectedIndices)
            {
                sels.Add(i);
            }
            sels.Sort();
            // Descending order mirrors Up: with 2 and 3 selected, 3 moves to 4 first, then 2 to 3.
            // Down is enabled only when the largest index is below the last.
            sels.Reverse();

            foreach (int i in sels)
            {
                object o = listBoxAdv1.Items[i];
                listBoxAdv1.Items.RemoveAt(i);
                listBoxAdv1.Items.Insert(i + 1, o);
                listBoxAdv1.SetSelected(i + 1, true);
            }
            UpdateColours();
            CheckSelected();
        }

        private void CheckSelected()
        {
            List<int> sels = new List<int>();
            foreach (int i in listBoxAdv1.SelectedIndices)
            {
                sels.Add(i);
            }


            if (sels.Count > 0)
            {

                // With items 0..4 and 1 and 4 selected, Down is off (4 is last) and Up is on (1 >
                // 0).
                bnDown.Enabled = sels.Max() < listBoxAdv1.Items.Count - 1;
                bnUp.Enabled = sels.Min() > 0;
                bnRemove.Enabled = sels.Count > 0;
            }
            else
            {
                bnDown.Enabled = false;
                bnUp.Enabled = false;
                bnRemove.Enabled = false;
            }
        }

        private void BindColoursCombo(bool basic)
        {
            List<Color> cols = new List<Color>();
            // The limited set wins whatever basic says, so the checkbox cannot replace it.
            if (LimitedColors != null && LimitedColors.Length > 0)
            {
                colorComboBox1.DataSource = LimitedColors;
                return;
            }
            if (basic)
            {
                cols.Add(Color.Red);
                cols.Add(Color.Green);
                cols.Add(Color.Blue);
                cols.Add(Color.Black);
                cols.Add(Color.Cyan);
                cols.Add(Color.Magenta);
                cols.Add(Color.Yellow);
                cols.Add(Color.Orange);
                cols.Add(Color.White);
                colorComboBox1.DataSource = cols;
                return;
            }

            foreach (String cname in Enum.GetNames(typeof(KnownColor)))
            {
                Color col = Color.FromName(cname);

                // System colours (UI element colours) are skipped, and so is Transparent on the
                // next check.
                if (col.IsNamedColor && col.IsSystemColor == false)
                {
                    if (col.Name != Color.Transparent.Name)
                    {
                        cols.Add(col);
                    }
                }
            }


            colorComboBox1.DataSource = cols;
        }

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticked means "Show All", so the basic list is used only when unticked.
            BindColoursCombo(!checkBoxX1.Checked);
        }

        private void listBoxAdv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelected();
        }
    }
}
