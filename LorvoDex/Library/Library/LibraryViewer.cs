/*
 * Shows the entries of the shared pixel effect library as large icons, filtered by two groups of
 * checkboxes, and lets the user edit, delete, rename, duplicate and save them. The constructor
 * opens PixelLibrary.Instance and fills the list. Every filter change rebuilds the list through
 * PopulateListView, which passes each matching entry to AddToListView. Each list item keeps its
 * LibraryItem in Tag, and the double-click and rename handlers read it back from there. Changes
 * set isDirty, a successful Save clears it, and closing while it is set asks whether to save
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using LorvoDex.Generic;

namespace Lorvodex.Library
{
    public class LibraryViewer : RibbonForm
    {
        // A list of the images that we will use
        private ImageList images = new ImageList();
        /// <summary>
        /// The shared library taken in the constructor; every handler reads and changes entries
        /// through it.
        /// </summary>
        private PixelLibrary library;
        /// <summary>
        /// Set by a double-click edit, delete, duplicate or rename, and cleared only by a
        /// successful press of the Save button; the closing handler reads it to decide whether to
        /// prompt.
        /// </summary>
        private bool isDirty = false;

        private IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPanel ribbonPanel1;
        private RibbonBar ribbonBar1;
        private RibbonTabItem ribbonTabItem1;
        private StyleManager styleManager1;
        private ListView listView2;
        private RibbonBar ribbonBar2;
        private ItemContainer itemContainer1;
        private CheckBoxItem cbxStrings;
        private CheckBoxItem cbxGrids;
        private CheckBoxItem cbxMegaTrees;
        private CheckBoxItem cbxMultiple;
        private ButtonItem btiSave;
        private RibbonBar ribbonBar3;
        private ButtonItem btiDelete;
        private ButtonItem btiRename;
        private ButtonItem btiDuplicate;
        private ItemContainer itemContainer2;
        private CheckBoxItem cbStatic;
        private CheckBoxItem cbOneShot;
        private CheckBoxItem cbAnimation;
        private CheckBoxItem cbStaticColor;

        /// <summary>
        /// Raised with the effect of a double-clicked entry; this window does not edit the effect
        /// itself.
        /// </summary>
        public event EventHandler<IPlayPixelEffect> OnEditPixelEffect;

        public LibraryViewer()
        {
            // Must run first: PopulateListView below reads the filter checkboxes and list view
            // that this creates.
            InitializeComponent();

            // Get the library
            library = PixelLibrary.Instance;
            // With no library instance the form closes and skips all setup below.
            if (library == null)
            {
                // error getting the library!
                Close();
                return;
            }

            // Possibly do an open on the library 
            library.Open();

            // Start to catch events
            this.FormClosing += new FormClosingEventHandler(LibraryViewer_FormClosing);

            // Setup up images we can use
            images.ImageSize = new Size(64, 64);
            images.ColorDepth = ColorDepth.Depth32Bit;
            // Large icons index into this list, so the ImageIndex values set in AddToListView
            // depend on the order in which icons were added.
            this.listView2.LargeImageList = images; 

            // Add the entries
            PopulateListView();

            // Make sure its in a nice view style
            this.listView2.View = View.LargeIcon;
        }

        /// <summary>
        /// Update the items for each entry
        /// </summary>
        private void PopulateListView()
        {
            // Both lists are cleared together so that icon indices restart at zero, in step with
            // the rebuilt items.
            listView2.Clear();
            images.Images.Clear();

            // Add all the items that are suitable
            if(cbxStrings.Checked && cbxGrids.Checked && cbxMegaTrees.Checked && cbxMultiple.Checked
                && cbStatic.Checked && cbOneShot.Checked && cbStaticColor.Checked && cbAnimation.Checked)
            {
                // As we have everything then we can simply add them all
                foreach (var lib in library.Entries)
                    AddToListView(lib);
            }
            else
            {
                // Builds a flags mask from the four target boxes. With only Strings and Grids
                // checked, an entry whose Suitability includes PIXEL_GRIDS passes because the AND
                // is non-zero. With none checked the mask is 0 and no entry passes.
                LibraryItem.ESuitability suitability = (cbxStrings.Checked ? LibraryItem.ESuitability.PIXEL_STRINGS : 0) |
                                                       (cbxGrids.Checked ? LibraryItem.ESuitability.PIXEL_GRIDS : 0) |
                                                       (cbxMegaTrees.Checked ? LibraryItem.ESuitability.PIXEL_MEGATREE : 0) |
                                                       (cbxMultiple.Checked ? LibraryItem.ESuitability.PIXEL_MULTIPLE : 0);

                foreach (var lib in library.Entries)
                {
                    // Add any selected checkboxes
                    if ((lib.Suitability & suitability) > 0)
                    {
                        // An entry must also match a checked style box; within each box group the
                        // boxes combine with OR, and the two groups combine with AND.
                        if ((cbStatic.Checked && lib.Style == LibraryItem.EStyle.STATIC) ||
                        (cbOneShot.Checked && lib.Style == LibraryItem.EStyle.ONE_SHOT) ||
                        (cbStaticColor.Checked && lib.Style == LibraryItem.EStyle.STATIC_SETABLE_COLOR) ||
                        (cbAnimation.Checked && lib.Style == LibraryItem.EStyle.REPEATING))
                        {
                            AddToListView(lib);
                        }
                    }
                }
             
            }
        }

        /// <summary>
        /// Enable checking if we wish to 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LibraryViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no unsaved changes the form closes without a prompt.
            if (isDirty)
            { 
                // Ask if we should save it! 
                DialogResult result =  MessageBoxEx.Show("Changed have been made to the Library, Do you wish to save these changes?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Attempt to save it likewise 
                    if(!library.Save())
                    {
                        // Revert back to cancel
                        MessageBox.Show("Failed to Save Library");
                        // A failed save is treated as Cancel, so the window stays open and the
                        // changes are kept.
                        result = DialogResult.Cancel; 
                    }
                }

                // Yes (after a successful save) and No both let the form close; only Cancel or a
                // failed save keeps it open.
                e.Cancel = result == DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Add an item to the list view so that it contains the icon and the name
        /// </summary>
        /// <param name="item"></param>
        private void AddToListView(LibraryItem item)
        {
            // The item's text is the library name, which delete later uses to find the entry in
            // the library.
            ListViewItem l = new ListViewItem(item.Name);

            // Matches the entry's effect Name against each effect info's DisplayName; an entry
            // with no match is added without an icon.
            PixelEffectInfo effectInfo = PixelUtilities.GetPixelEffectsInfo().Where(p => p.DisplayName == item.Effect.Name).FirstOrDefault();
            if (effectInfo != null)
            {
                // Add this to the image list
                images.Images.Add(effectInfo.Icon);

                // Set the image index
                l.ImageIndex = (images.Images.Count - 1);
            }

            // Store the library item here
            l.Tag = item;

            listView2.Items.Add(l);
        }

        private void listView2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listView2.SelectedItems.Count == 1)
            {
                // Edit the item
                var item = listView2.SelectedItems[0];
                // With no handler attached nothing happens and isDirty stays unchanged; otherwise
                // the window is marked dirty whether or not the effect was changed.
                if (OnEditPixelEffect != null && item.Tag is LibraryItem)
                {
                    OnEditPixelEffect.Invoke(this, ((LibraryItem)item.Tag).Effect);
                    isDirty = true;
                }
            }
        }

        private void ribbonControl1_Click(object sender, EventArgs e)
        {

        }

        private void btiDelete_Click(object sender, EventArgs e)
        {
            // Remove anything we wish to
            if (listView2.SelectedItems.Count > 0)
            {
                // Starts as Cancel; only Yes goes on, while No and Cancel both leave the library
                // untouched.
                DialogResult result = DialogResult.Cancel;
                if (listView2.SelectedItems.Count == 1)
                    result = MessageBoxEx.Show("Are you sure you want to delete the selected item from the library?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                else
                    result = MessageBoxEx.Show("Are you sure you want to delete the " + listView2.SelectedItems.Count.ToString() + " selected items from the library?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // Remove them
                    foreach (ListViewItem item in listView2.SelectedItems)
                        if(library.Remove(item.Text))
                        {
                            // An item leaves the list, and the window is marked dirty, only when
                            // library.Remove succeeds for that name.
                            listView2.Items.Remove(item);
                            isDirty = true;
                        }
                }
            }
        }

        private void btiDuplicate_Click(object sender, EventArgs e)
        {
            // Duplicate any item we wish to
            if (listView2.SelectedItems.Count == 1)
            {
                var item = listView2.SelectedItems[0];
                // First tries "Name(Copy)", then "Name(Copy 1)", "Name(Copy 2)" and so on until
                // library.Get finds no entry. For example, if "Fire(Copy)" and "Fire(Copy 1)"
                // exist, the result is "Fire(Copy 2)".
                string newName = item.Text + "(Copy)";
                int count = 0;
                while(library.Get(newName) != null)
                {
                    count += 1;
                    newName = item.Text + "(Copy " + count.ToString() + ")";
                }

                // Make a new item which is based on this
                LibraryItem newItem = new LibraryItem(item.Tag as LibraryItem); // Copy this object as this will become a list item we can use
                // The copy is built from the selected entry through LibraryItem's copy constructor
                // and then given the unique name.
                newItem.Name = newName;
                if(library.Add(newItem))
                {

                    // The copy has the same suitability and style as the selected entry, which
                    // already passed the filters, so it is appended without a rebuild.
                    AddToListView(newItem);
                    isDirty = true;
                }
            }
        }

        private void btiRename_Click(object sender, EventArgs e)
        {
            // rename the item
            if (listView2.SelectedItems.Count == 1)
            {
                var item = listView2.SelectedItems[0];

                // Ask for a new Name
                GetNameForm form = new GetNameForm();
                // The dialog is seeded with the entry's current name, suitability and style.
                form.EffectName = item.Text;
                form.Suitability = ((LibraryItem)item.Tag).Suitability;
                form.Style = ((LibraryItem)item.Tag).Style;
                // On OK the values are written into the LibraryItem held in Tag. The item is not
                // filtered again, so an entry that no longer matches the checkboxes stays visible
                // until the next PopulateListView.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Rename the item
                    ((LibraryItem)item.Tag).Name = form.EffectName;
                    ((LibraryItem)item.Tag).Suitability = form.Suitability;
                    ((LibraryItem)item.Tag).Style = form.Style;
                    isDirty = true;

                    // Update the text in the list view
                    item.Text = form.EffectName;
                }
            }
        }

        private void btiSave_Click(object sender, EventArgs e)
        {
            // Save the library back down 
            if(!library.Save())
            {
                // On failure isDirty stays set, so the closing prompt still appears.
                MessageBox.Show("Failed to Save Library");
                return;
            }


            isDirty = false;
        }

        /// <summary>
        /// Shared by all eight filter checkboxes; every change rebuilds the list from scratch.
        /// </summary>
        private void filter_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Populate the list again 
            PopulateListView();
        }

        /// <summary>
        /// Builds the File (Save), Filter (two columns of four checkboxes) and Edit (Delete,
        /// Rename, Duplicate) ribbon bars above the list view, and wires every handler above. All
        /// filter boxes start checked, so the constructor's first PopulateListView adds every
        /// entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbonControl1 = new RibbonControl();
            this.ribbonPanel1 = new RibbonPanel();
            this.ribbonBar3 = new RibbonBar();
            this.btiDelete = new ButtonItem();
            this.btiRename = new ButtonItem();
            this.btiDuplicate = new ButtonItem();
            this.ribbonBar2 = new RibbonBar();
            this.itemContainer1 = new ItemContainer();
            this.cbxStrings = new CheckBoxItem();
            this.cbxGrids = new CheckBoxItem();
            this.cbxMegaTrees = new CheckBoxItem();
            this.cbxMultiple = new CheckBoxItem();
            this.ribbonBar1 = new RibbonBar();
            this.btiSave = new ButtonItem();
            this.ribbonTabItem1 = new RibbonTabItem();
            this.styleManager1 = new StyleManager(this.components);
            this.listView2 = new ListView();
            this.itemContainer2 = new ItemContainer();
            this.cbStatic = new CheckBoxItem();
            this.cbOneShot = new CheckBoxItem();
            this.cbAnimation = new CheckBoxItem();
            this.cbStaticColor = new CheckBoxItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackgroundStyle.CornerType = eCornerType.Square;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Dock = DockStyle.Top;
            this.ribbonControl1.Items.AddRange(new BaseItem[] { this.ribbonTabItem1 });
            this.ribbonControl1.KeyTipsFont = new Font("Tahoma", 7F);
            this.ribbonControl1.Location = new Point(5, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new Padding(0, 0, 0, 3);
            this.ribbonControl1.Size = new Size(1283, 154);
            this.ribbonControl1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 1;
            this.ribbonControl1.Text = "ribbonControl1";
            this.ribbonControl1.Click += new EventHandler(this.ribbonControl1_Click);
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar3);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = DockStyle.Fill;
            this.ribbonPanel1.Location = new Point(0, 53);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new Size(1283, 98);
            this.ribbonPanel1.Style.CornerType = eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = DockStyle.Left;
            this.ribbonBar3.DragDropSupport = true;
            this.ribbonBar3.Items.AddRange(new BaseItem[] { this.btiDelete, this.btiRename, this.btiDuplicate });
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new Point(306, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new Size(172, 95);
            this.ribbonBar3.Style = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar3.TabIndex = 2;
            this.ribbonBar3.Text = "Edit";
            this.ribbonBar3.TitleStyle.CornerType = eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = eCornerType.Square;
            // 
            // btiDelete
            // 
            this.btiDelete.Image = global::Library.Properties.Resources.cross;
            this.btiDelete.ImagePosition = eImagePosition.Top;
            this.btiDelete.Name = "btiDelete";
            this.btiDelete.SubItemsExpandWidth = 14;
            this.btiDelete.Text = "Delete";
            this.btiDelete.Click += new EventHandler(this.btiDelete_Click);
            // 
            // btiRename
            // 
            this.btiRename.Image = global::Library.Properties.Resources.edit;
            this.btiRename.ImagePosition = eImagePosition.Top;
            this.btiRename.Name = "btiRename";
            this.btiRename.SubItemsExpandWidth = 14;
            this.btiRename.Text = "Rename";
            this.btiRename.Click += new EventHandler(this.btiRename_Click);
            // 
            // btiDuplicate
            // 
            this.btiDuplicate.Image = global::Library.Properties.Resources.duplicate_clip;
            this.btiDuplicate.ImagePosition = eImagePosition.Top;
            this.btiDuplicate.Name = "btiDuplicate";
            this.btiDuplicate.SubItemsExpandWidth = 14;
            this.btiDuplicate.Text = "Duplicate";
            this.btiDuplicate.Click += new EventHandler(this.btiDuplicate_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.Items.AddRange(new BaseItem[] { this.itemContainer1, this.itemContainer2 });
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new Point(50, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new Size(256, 95);
            this.ribbonBar2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar2.TabIndex = 1;
            this.ribbonBar2.Text = "Filter";
            this.ribbonBar2.TitleStyle.CornerType = eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = eCornerType.Square;
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = eCornerType.Square;
            this.itemContainer1.LayoutOrientation = eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new BaseItem[] { this.cbxStrings, this.cbxGrids, this.cbxMegaTrees, this.cbxMultiple });
            this.itemContainer1.TitleStyle.CornerType = eCornerType.Square;
            // 
            // cbxStrings
            // 
            this.cbxStrings.Checked = true;
            this.cbxStrings.CheckState = CheckState.Checked;
            this.cbxStrings.Name = "cbxStrings";
            this.cbxStrings.Text = "Pixel String";
            this.cbxStrings.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbxGrids
            // 
            this.cbxGrids.Checked = true;
            this.cbxGrids.CheckState = CheckState.Checked;
            this.cbxGrids.Name = "cbxGrids";
            this.cbxGrids.Text = "Pixel Grid";
            this.cbxGrids.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbxMegaTrees
            // 
            this.cbxMegaTrees.Checked = true;
            this.cbxMegaTrees.CheckState = CheckState.Checked;
            this.cbxMegaTrees.Name = "cbxMegaTrees";
            this.cbxMegaTrees.Text = "Pixel Mega Tree";
            this.cbxMegaTrees.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbxMultiple
            // 
            this.cbxMultiple.Checked = true;
            this.cbxMultiple.CheckState = CheckState.Checked;
            this.cbxMultiple.Name = "cbxMultiple";
            this.cbxMultiple.Text = "Across Mutiple";
            this.cbxMultiple.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new BaseItem[] { this.btiSave });
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new Size(47, 95);
            this.ribbonBar1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.Text = "File";
            this.ribbonBar1.TitleStyle.CornerType = eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = eCornerType.Square;
            // 
            // btiSave
            // 
            this.btiSave.Image = global::Library.Properties.Resources.file;
            this.btiSave.ImagePosition = eImagePosition.Top;
            this.btiSave.Name = "btiSave";
            this.btiSave.SubItemsExpandWidth = 14;
            this.btiSave.Text = "Save";
            this.btiSave.Click += new EventHandler(this.btiSave_Click);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Library";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154));
            // 
            // listView2
            // 
            this.listView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView2.HideSelection = false;
            this.listView2.Location = new Point(5, 155);
            this.listView2.Name = "listView2";
            this.listView2.Size = new Size(1283, 318);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.MouseDoubleClick += new MouseEventHandler(this.listView2_MouseDoubleClick);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = eCornerType.Square;
            this.itemContainer2.LayoutOrientation = eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new BaseItem[] { this.cbStatic, this.cbStaticColor, this.cbOneShot, this.cbAnimation });
            this.itemContainer2.TitleStyle.CornerType = eCornerType.Square;
            // 
            // cbStatic
            // 
            this.cbStatic.Checked = true;
            this.cbStatic.CheckState = CheckState.Checked;
            this.cbStatic.Name = "cbStatic";
            this.cbStatic.Text = "Static Effect Style";
            this.cbStatic.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbOneShot
            // 
            this.cbOneShot.Checked = true;
            this.cbOneShot.CheckState = CheckState.Checked;
            this.cbOneShot.Name = "cbOneShot";
            this.cbOneShot.Text = "One Shot Style";
            this.cbOneShot.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbAnimation
            // 
            this.cbAnimation.Checked = true;
            this.cbAnimation.CheckState = CheckState.Checked;
            this.cbAnimation.Name = "cbAnimation";
            this.cbAnimation.Text = "Repeating Style";
            this.cbAnimation.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // cbStaticColor
            // 
            this.cbStaticColor.Checked = true;
            this.cbStaticColor.CheckState = CheckState.Checked;
            this.cbStaticColor.Name = "cbStaticColor";
            this.cbStaticColor.Text = "Static Colour (Settable)";
            this.cbStaticColor.CheckedChanged += new CheckBoxChangeEventHandler(this.filter_CheckedChanged);
            // 
            // LibraryViewer
            // 
            this.ClientSize = new Size(1293, 475);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.listView2);
            this.Name = "LibraryViewer";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pixel Effect Library";
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
