/*
 * A modal picker for images. The constructor builds one tab per library category, each holding a
 * list view of that category's images. Double-clicking an item, or pressing OK with one item
 * selected, stores "category/name" in SelectedImageName and closes with OK. The load button stores
 * a chosen file path instead. Both forms are what ResourceImageLibrary.LoadImage accepts. The
 * image lists are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;



namespace Lorvodex.ImageLibrary
{
    public partial class ViewerForm : Form
    {
        /// <summary>
        /// Used both ways: the caller sets it to the current value before showing the form, and
        /// reads the result from it after OK.
        /// </summary>
        public string SelectedImageName { get; set; }

        public ViewerForm()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(ViewerForm_FormClosing);

            // The placeholder tab from the designer is removed, leaving one tab per category.
            tabControl1.Tabs.Clear();
            foreach (string category in ResourceImageLibrary.Instance().Categories)
            {
                TabItem tab = tabControl1.CreateTab(category);

                ListViewEx lv = new ListViewEx();
                lv.DoubleClick += new EventHandler(Lv_DoubleClick);
                lv.MultiSelect = false;
                lv.Dock = DockStyle.Fill;

                // Each list view gets its own ImageList from the library; the closing handler
                // disposes these lists.
                PopulateListView(lv, category);

                tab.AttachedControl.Controls.Add(lv);
            }
        }

        /// <summary>
        /// Each tab's list view is the first control on its attached panel, because that is where
        /// the constructor added it; that is where its image list is found and disposed.
        /// </summary>
        private void ViewerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (TabItem tab in tabControl1.Tabs)
            {
                if (tab.AttachedControl != null  && tab.AttachedControl.Controls != null && tab.AttachedControl.Controls.Count > 0)
                {
                    if (tab.AttachedControl.Controls[0] is ListViewEx lv)
                    {
                        if (lv.LargeImageList != null)
                            lv.LargeImageList.Dispose();
                    }
                }
            }
        }

        private void Lv_DoubleClick(object sender, EventArgs e)
        {
            // Try to assign selected image based on current tab
            if (GetSelectedImage())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void PopulateListView(ListViewEx lv, string category)
        {  
            ImageList il = ResourceImageLibrary.Instance().GetImages(category);
            lv.LargeImageList = il;

            // The image key is both the item text and its ImageKey, so the item text is the bare
            // image name that GetSelectedImage later reads.
            foreach (string str in il.Images.Keys)
            {
                ListViewItem lvi = new ListViewItem(str);
                lvi.ImageKey = str;
                lv.Items.Add(lvi);
            }
        }

        /// <summary>
        /// The OK button has no DialogResult of its own, so the form stays open when nothing is
        /// selected. Cancel closes the form through the DialogResult set on its button.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            if (GetSelectedImage())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
  
        /// <summary>
        /// Sets SelectedImageName and returns true only when the current tab's list has exactly one
        /// item selected. The category comes from the tab text, which is the category name that
        /// CreateTab was given. Any exception, such as a panel with no controls, makes it return
        /// false.
        /// </summary>
        private bool GetSelectedImage()
        {
            try
            {
                if (tabControl1.SelectedPanel!= null)
                {
                    if (tabControl1.SelectedPanel.Controls[0] is ListViewEx lv)
                    {
                        if (lv.SelectedItems != null && lv.SelectedItems.Count == 1)
                        {
                            string category = tabControl1.SelectedTab.Text;
                            string image = lv.SelectedItems[0].Text.ToString();

                            SelectedImageName = category + "/" + image;
                            return true;
                        }
                    }
                }
            }
            catch
            {

            }

            return false;
        }

        private void bnLoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The current value is preloaded into the dialog only when it contains a dot, which is
            // how LoadImage tells a file path from a "category/name" library name.
            if (!string.IsNullOrEmpty(SelectedImageName) && SelectedImageName.Contains("."))
            {
                ofd.FileName = SelectedImageName;
            }

            ofd.Filter = "Image Files|*.bmp;*.jpg;*.png;*.gif|All Files|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                SelectedImageName = ofd.FileName;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
