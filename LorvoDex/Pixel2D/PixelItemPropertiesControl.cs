/*
 * Edits the settings of one pixel item: its name, its layout type, its pixel count (width and
 * height for grid and tree layouts, or one count for string and shape), and an ordered list of
 * controllers that supply the LEDs. The controller list view is the working copy of the
 * controllers. Each row holds six text sub-items: network, controller id, LED count, "Rev" or
 * "Fwd", data mode as an integer, and start offset. Only the first four of these have columns.
 * Add, edit, delete and reorder change the rows in place and keep the LED total and the Modified
 * flag up to date. Generate turns the rows back into controller objects. isConfigValid checks that
 * the LED total matches the pixel count the layout needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using LorvoDex.Generic;
using LorvoDex.Show;
namespace LorvoDex.Pixel2D
{
    public partial class PixelItemPropertiesControl : UserControl
    {
        /// <summary>
        /// Running sum of the LED-count sub-item over all rows. Every handler that adds, removes or
        /// edits a row adjusts it by the same amount, so that isConfigValid can compare it without
        /// rescanning the list.
        /// </summary>
        int controllerLEDs;
        /// <summary>
        /// Set by Init to the list it was given, including the list taken from an import.
        /// </summary>
        List<RGB_Controller> controllers;
        /// <summary>
        /// Pixel positions from the last successful import; it stays unchanged until a later import
        /// succeeds.
        /// </summary>
        public List<Pixel> Pixels;

        public int ControllerLEDs
        {
            get
            {
                return controllerLEDs;
            }
        }

        /// <summary>
        /// Set to true by any change made through the controls or the setters that raise
        /// ValueChanged. Nothing in this class sets it back to false.
        /// </summary>
        public bool Modified { get; set; }

        public PixelItemPropertiesControl()
        {
            InitializeComponent();
            // Starts the control in string layout, which hides the width input and shows the
            // height input as the pixel count.
            bnLayoutButton_Click(bnString, null);
        }

        internal void Init(List<RGB_Controller> controllers)
        {
            this.controllers = controllers;
            // Rebuilds the rows from the given controllers, replacing any rows already there.
            PopulateListView(controllers);
        }

        private void PopulateListView(List<RGB_Controller> controllers)
        {
            try
            {
                lsvControllers.Items.Clear();

                // With null, the rows are cleared but the LED total and its label keep their old
                // values.
                if (controllers == null)
                    return;

                // Reset only after the null check, so the total counts just the rows added below.
                controllerLEDs = 0;

                foreach (var item in controllers)
                {
                    // The last two values have no column, so they are not shown, but they travel
                    // with the row. Generate and the edit dialog read them back by position 4 and
                    // 5. The data mode is stored as its integer value, for example "0" rather than
                    // the name.
                    string[] values = new string[6] {
                       item.networkId,
                       item.controllerId.ToString(),
                       item.channels.ToString(),
                       item.ReverseWired ? "Rev" : "Fwd",
                       ((int)item.DataMode).ToString(),
                       item.StartOffset.ToString()
                     };

                    controllerLEDs += item.channels;

                    lsvControllers.Items.Add(new ListViewItem(values));
                }

                lblConfiguredValue.Text = "Pixels Configured : " + controllerLEDs.ToString();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Delete works on any selection. Move and edit need exactly one row, because they act on a
        /// single index.
        /// </summary>
        private void lsvControllers_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDelete.Enabled = lsvControllers.SelectedItems.Count > 0;
            btnUp.Enabled = lsvControllers.SelectedItems.Count == 1;
            btnDown.Enabled = lsvControllers.SelectedItems.Count == 1;
            btnEdit.Enabled = lsvControllers.SelectedItems.Count == 1;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvControllers.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in lsvControllers.SelectedItems)
                    {
                        // Subtracts the row's own LED count before removing it, so a row of 50
                        // LEDs taken from a total of 150 leaves 100.
                        controllerLEDs -= int.Parse(item.SubItems[2].Text);
                        lsvControllers.Items.Remove(item);
                        Modified = true;
                    }
                }

                lblConfiguredValue.Text = "Pixels Configured : " + controllerLEDs.ToString();
            }
            catch
            {

            }
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddControllerForm frmAddController = new AddControllerForm();

                if (frmAddController.ShowDialog() == DialogResult.OK)
                {
                    // Builds the row in the same six-value order that PopulateListView uses, so
                    // Generate and edit can parse it the same way.
                    string[] values = new string[6] {
                   frmAddController.NetworkId,
                   frmAddController.ControllerId.ToString(),
                   frmAddController.NoOfLEDs.ToString(),
                   frmAddController.ReverseWired ? "Rev" : "Fwd",
                   ((int)frmAddController.Compression).ToString(),
                   frmAddController.FirstPixelOffset.ToString()
                 };

                    lsvControllers.Items.Add(new ListViewItem(values));
                    controllerLEDs += frmAddController.NoOfLEDs;

                    Modified = true;

                    lblConfiguredValue.Text = "Pixels Configured : " + controllerLEDs.ToString();

                }

            }
            catch
            {

            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvControllers.SelectedItems.Count == 1)
                {
                    int index = lsvControllers.SelectedIndices[0];

                    // The first row cannot move up, so index 0 does nothing and Modified stays as
                    // it was.
                    if (index > 0)
                    {
                        ListViewItem item = lsvControllers.Items[index];

                        lsvControllers.Items.RemoveAt(index);

                        // The row is removed and reinserted one place higher, and then selected
                        // again so that repeated clicks keep moving the same row.
                        lsvControllers.Items.Insert(index - 1, item).Selected = true;

                        // Gives the list focus so the new selection can be seen.
                        lsvControllers.Select();

                        Modified = true;
                    }
                }
            }
            catch
            {

            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvControllers.SelectedItems.Count == 1)
                {
                    int index = lsvControllers.SelectedIndices[0];

                    // The last row cannot move down. For 3 rows, only index 0 or 1 moves.
                    if (index < (lsvControllers.Items.Count - 1))
                    {
                        ListViewItem item = lsvControllers.Items[index];

                        lsvControllers.Items.RemoveAt(index);

                        // Inserting at index + 1 after the removal puts the item just below its
                        // old neighbour. For example, index 1 of A,B,C gives A,C,B.
                        lsvControllers.Items.Insert(index + 1, item).Selected = true;

                        lsvControllers.Select();

                        Modified = true;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Converts each row back into a controller in list order, which sets the LED order.
        /// Network, id and LED count come from sub-items 0, 1 and 2. If any row throws outside the
        /// inner guards, the rows converted so far are returned.
        /// </summary>
        internal List<RGB_Controller> Generate()
        {
            List<RGB_Controller> controllersNew = new List<RGB_Controller>();

            try
            {
                foreach (ListViewItem item in lsvControllers.Items)
                {
                    // The constructor gets the RGB mode and offset 0. The lines below override
                    // them from the row.
                    RGB_Controller controller = new RGB_Controller(item.SubItems[1].Text, int.Parse(item.SubItems[2].Text), item.SubItems[0].Text, RGB_Controller.Mode.RGB,0);
                    if (item.SubItems[3].Text == "Rev")
                    {
                        controller.ReverseWired = true;
                    }
                    else
                    {
                        controller.ReverseWired = false;
                    }

                    try
                    {
                        // Enum.Parse accepts the integer text stored in the row, such as "2". If
                        // parsing fails, the RGB mode from the constructor remains.
                        controller.DataMode = (RGB_Controller.Mode)Enum.Parse(typeof(RGB_Controller.Mode), item.SubItems[4].Text);
                    }
                    catch { }

                    try {
                        controller.StartOffset = int.Parse(item.SubItems[5].Text);
                    }
                    catch
                    {
                        // An offset that is missing or cannot be parsed becomes 1, not the 0
                        // passed to the constructor.
                        controller.StartOffset = 1;
                    }

                    controllersNew.Add(controller);
                }
            }
            catch
            {

            }

            return controllersNew;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvControllers.SelectedItems.Count == 1)
                {
                    ListViewItem item = lsvControllers.SelectedItems[0];

                    AddControllerForm frmAddController = new AddControllerForm();

                    // Fills the dialog with the row's current values so it opens as an edit of
                    // that controller.
                    frmAddController.NetworkId = item.SubItems[0].Text;
                    frmAddController.ControllerId = item.SubItems[1].Text;
                    frmAddController.NoOfLEDs = int.Parse(item.SubItems[2].Text);
                    frmAddController.ReverseWired = (item.SubItems[3].Text == "Rev");
                    frmAddController.FirstPixelOffset = int.Parse(item.SubItems[5].Text);

                    try
                    {
                        RGB_Controller.Mode mode;

                        // TryParse accepts the stored integer text. If it fails, the dialog keeps
                        // its own default mode.
                        if (Enum.TryParse(item.SubItems[4].Text,out mode))
                        {
                            frmAddController.Compression = mode;
                        }
                    }
                    catch
                    {

                    }

                    frmAddController.Text = "Edit Controller";

                    if (frmAddController.ShowDialog() == DialogResult.OK)
                    {
                        // Takes out the old LED count before the sub-item is overwritten, then
                        // adds the new one. Changing 50 to 80 with a total of 200 gives 230.
                        controllerLEDs -= int.Parse(item.SubItems[2].Text);
                        item.SubItems[0].Text = frmAddController.NetworkId;
                        item.SubItems[1].Text = frmAddController.ControllerId.ToString();
                        item.SubItems[2].Text = frmAddController.NoOfLEDs.ToString();
                        item.SubItems[3].Text = frmAddController.ReverseWired ? "Rev" : "Fwd";
                        // Writes the values back in the same six positions, with the mode stored
                        // as its integer, so later edits and Generate read them the same way.
                        item.SubItems[4].Text = ((int)frmAddController.Compression).ToString();
                        item.SubItems[5].Text = frmAddController.FirstPixelOffset.ToString();
                        controllerLEDs += frmAddController.NoOfLEDs;
                        frmAddController.Dispose();

                        Modified = true;
                    }
                }

                lblConfiguredValue.Text = "Pixels Configured : " + controllerLEDs.ToString();
            }
            catch
            {

            }
        }

        private void lsvControllers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Runs the same path as the Edit button, so a double-click does nothing unless exactly
            // one row is selected.
            btnEdit_Click(sender, e);
        }

        private void ValueChanged(object sender, EventArgs e)
        {

            // Product of the two inputs. The default 10 by 10 shows 100. This also runs when the
            // values are set from code, such as by GridWidth or an import, so those changes set
            // Modified as well.
            lblTotalValue.Text = "Total Pixels: " + (nudHeight.Value * nudWidth.Value).ToString();
            Modified = true;
        }

        public int GridWidth
        {
            get
            {
                return nudWidth.Value;
            }
            set
            {
                // Any exception from the input is swallowed, and the width keeps its previous
                // value.
                try {
                    nudWidth.Value = value;
                }
                catch
                {

                }
            }
        }

        public int GridHeight
        {
            get
            {
                return nudHeight.Value;
            }
            set
            {
                // There is no guard here, so any exception from the input reaches the caller.
                nudHeight.Value = value;
            }
        }

        public string PixelItemName
        {
            get
            {
                return txtDisplayName.Text;
            }
            set
            {
                txtDisplayName.Text = value;
            }
        }

        public PixelLayout PixelLayout
        {
            get
            {
                // The checks run in a fixed order and the first checked button wins. If no button
                // is checked, the result falls through to SHAPE.
                if (bnString.Checked)
                    return PixelLayout.STRING;
                if (bnGrid.Checked)
                    return PixelLayout.GRID;
                if (bnFullTree.Checked)
                    return PixelLayout.MEGATREE;
                if (bnPartTree.Checked)
                    return PixelLayout.HALF_MEGATREE;
                return PixelLayout.SHAPE;
            }
            set
            {
                switch (value)
                {
                    case PixelLayout.STRING:
                        // Each case enables its button first, because AllowEditName(false) may
                        // have disabled all layout buttons. This way the chosen layout stays
                        // usable while the others stay disabled.
                        bnString.Enabled = true;
                        bnLayoutButton_Click(bnString, null);
                        break;
                    case PixelLayout.GRID:
                        bnGrid.Enabled = true;
                        bnLayoutButton_Click(bnGrid, null);
                        break;
                    case PixelLayout.HALF_MEGATREE:
                        bnPartTree.Enabled = true;
                        bnLayoutButton_Click(bnPartTree, null);
                        break;
                    case PixelLayout.MEGATREE:
                        bnFullTree.Enabled = true;
                        bnLayoutButton_Click(bnFullTree, null);
                        break;
                    default:
                        bnShape.Enabled = true;
                        bnLayoutButton_Click(bnShape, null);
                        break;
                }
            }
        }

        public bool AllowEditName
        {
            get
            {
                return txtDisplayName.Enabled;
            }

            set
            {
                // Setting this to true does not re-enable the layout buttons that an earlier false
                // disabled. Only the PixelLayout setter enables one again.
                txtDisplayName.Enabled = value;

                if (!value)
                {
                    bnShape.Enabled = false;
                    bnString.Enabled = false;
                    bnFullTree.Enabled = false;
                    bnPartTree.Enabled = false;
                    bnGrid.Enabled = false;
                }

                // Hides import when the name is locked. bnLayoutButton_Click still controls
                // whether the button is enabled.
                bnImport.Visible = value;
            }
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgImport = new OpenFileDialog();
            dlgImport.Filter = "Pixel Layout|*.pix|CSV|*.csv";

            if (dlgImport.ShowDialog() == DialogResult.OK)
            {
                // The file is read into a new item, and nothing on this control changes unless
                // ImportLayout reports success.
                PixelItem pixelItemNew = new PixelItem();

                if (pixelItemNew.ImportLayout(dlgImport.FileName))
                {
                    // A shape import has no width, so its pixel count goes into the height input,
                    // which serves as the pixel count for shape. A count outside 1 to 7000 is
                    // rejected by the input, and the old value stays.
                    if (pixelItemNew.Layout == PixelLayout.SHAPE)
                    {
                        try
                        {
                            nudHeight.Value = pixelItemNew.Pixels.Count();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Layouts other than shape copy their size only when the item reports a
                        // grid layout. Otherwise the width and height stay as they were.
                        if (pixelItemNew.IsGridLayout)
                        {
                            try
                            {
                                nudWidth.Value = pixelItemNew.Width;
                                nudHeight.Value = pixelItemNew.Height;
                            }
                            catch
                            {

                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(pixelItemNew.Name))
                    {
                        txtDisplayName.Text = pixelItemNew.Name;
                    }

                    // The controllers from the file replace the rows, and the LED total is
                    // recomputed, only when the file has at least one controller.
                    if (pixelItemNew.controllers != null && pixelItemNew.controllers.Count>0)
                    {
                        Init(pixelItemNew.controllers);
                    }

                    Pixels = pixelItemNew.Pixels;
                }
            }
        }

        private void bnLayoutButton_Click(object sender, EventArgs e)
        {
            // Makes the layout buttons act as one radio group. Exactly the button passed in is
            // checked, so the PixelLayout getter sees a single choice.
            bnString.Checked = (sender == bnString);
            bnGrid.Checked = (sender == bnGrid);
            bnPartTree.Checked = (sender == bnPartTree);
            bnFullTree.Checked = (sender == bnFullTree);
            bnShape.Checked = (sender == bnShape);

            // Import is enabled only while shape is the selected layout.
            bnImport.Enabled = (sender == bnShape);

            // String and shape need only a count. The height input holds it and the width is
            // hidden, so isConfigValid and the import both treat height as the pixel count for
            // these layouts.
            if (bnString.Checked || bnShape.Checked)
            {
                lblWidth.Visible = false;
                nudWidth.Visible = false;
                lblPixels1.Visible = false;
                lblPixels2.Visible = false;
                lblHeight.Text = "Number of Pixels:";
                lblTotalValue.Visible = false;
            }
            else
            {
                lblWidth.Visible = true;
                nudWidth.Visible = true;
                lblPixels1.Visible = true;
                lblPixels2.Visible = true;
                lblHeight.Text = "Height:";
                lblTotalValue.Visible = true;
            }

        }

        public bool isConfigValid()
        {
            // Grid and tree layouts need width times height LEDs. A 10 by 10 grid needs a total of
            // exactly 100, and 99 or 101 fails.
            if (bnGrid.Checked || bnPartTree.Checked || bnFullTree.Checked)
            {
                if ((nudWidth.Value * nudHeight.Value) != controllerLEDs)
                {
                    MessageBox.Show("You have not configured the correct number of controllers. Your grid requires " + (nudWidth.Value * nudHeight.Value).ToString() + " pixels but you have " + ControllerLEDs.ToString() + " are configured !", "Pixel Layout", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // String and shape compare the height input, which is the pixel count, directly
                // with the LED total.
                if (nudHeight.Value != ControllerLEDs)
                {
                    MessageBox.Show("You have not configured the correct number of controllers. You require " + nudHeight.Value.ToString() + " pixels but have " + ControllerLEDs.ToString() + " configured !", "Pixel Layout", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }
    }
}
