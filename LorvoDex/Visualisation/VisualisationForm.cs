using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;
using DevComponents.DotNetBar;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// The visualisation window: one at a time, showing the layout of the active show on a
    /// DrawingPanel, with a toolbar for the drawing modes and the kinds of object, a list of the
    /// show's items whose ticks show or hide their objects, and a status bar. The layout of a show
    /// is kept in a .shv file beside the show file (same name), unless another file was chosen for
    /// it with EditVisualisationFilename or "Use Existing".
    /// While the show plays, the player's start and stop handlers call PlayBegin and PlayEnd, and
    /// the show's item colour notifications repaint the objects bound to that item.
    /// </summary>
    public partial class VisualisationForm : Form
    {
        private static VisualisationForm instance = null;
        private static Dictionary<Show.Show, string> chosenFilenames = new Dictionary<Show.Show, string>();

        public Show.Show activeShow = null;

        private VisualisationForm()
        {
            InitializeComponent();
            toolStrip1.Renderer = new CustomRenderer();
            tsbSelect.Checked = true;
        }

        public static VisualisationForm Instance()
        {
            return instance;
        }

        public static VisualisationForm CreateInstance()
        {
            if (instance == null)
                instance = new VisualisationForm();
            return instance;
        }

        /// <summary>
        /// The .shv file of a show: the one chosen for it, else the show's own name with .shv; null
        /// for a show never saved.
        /// </summary>
        public static string GetVisualisationFilename(Show.Show show)
        {
            if (chosenFilenames.ContainsKey(show))
                return chosenFilenames[show];
            if (string.IsNullOrEmpty(show.Filename))
                return null;
            return Path.ChangeExtension(show.Filename, ".shv");
        }

        /// <summary>
        /// Lets the user pick the visualisation file of a show (an existing one, or a new name);
        /// true when one was picked.
        /// </summary>
        public static bool EditVisualisationFilename(Show.Show show)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Visualisation File";
                dlg.Filter = "Visualisation (*.shv)|*.shv";
                dlg.CheckFileExists = false;
                dlg.FileName = GetVisualisationFilename(show) ?? "";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                chosenFilenames[show] = dlg.FileName;
            }
            // An open visualisation of this show switches to the new file at the next Activate.
            if (instance != null && instance.activeShow == show && instance.SaveIfModified())
                instance.Detach();
            return true;
        }

        public static void SetStatusBar(string text)
        {
            if (instance != null)
                instance.tsslStatus.Text = text;
        }

        public static void ObjectSelected(DrawingObject o)
        {
            if (instance == null)
                return;
            if (o == null)
                instance.tsslSelected.Text = "";
            else if (string.IsNullOrEmpty(o.DisplayItem))
                instance.tsslSelected.Text = "Not linked to the show";
            else
                instance.tsslSelected.Text = o.DisplayItem + (o.MultiSegmentItem || string.IsNullOrEmpty(o.Segment) ? "" : " / " + o.Segment);
        }

        public static void RevertToSelectMode()
        {
            if (instance != null)
                instance.CheckModeButton(instance.tsbSelect);
        }

        public static bool AlwaysOnTop
        {
            get { return instance != null && instance.TopMost; }
            set
            {
                if (instance != null)
                    instance.TopMost = value;
            }
        }

        /// <summary>
        /// Shows the visualisation of a show, loading its file, or asking whether to create a new
        /// one or use an existing file when it has none. False when the user cancels or the file
        /// can't be read.
        /// </summary>
        public bool Activate(Show.Show show)
        {
            if (show == null)
                return false;
            if (activeShow != show)
            {
                if (activeShow != null)
                {
                    if (!SaveIfModified())
                        return false;
                    Detach();
                }
                activeShow = show;
                if (!OpenVisualisation(show))
                {
                    activeShow = null;
                    return false;
                }
                drawingPanel.ConvertOldPixelNames(show);
                show.OnItemColourChange += show_OnItemColourChange;
                show.OnSegmentRename += show_OnSegmentRename;
                show.OnDisplayItemsChange += show_OnDisplayItemsChange;
                show.RowAdded += show_RowsChanged;
                show.RowRemoved += show_RowsChanged;
                RefreshItems();
                this.Text = "Visualisation - " + Path.GetFileName(drawingPanel.Filename);
            }
            Show();
            BringToFront();
            try
            {
                drawingPanel.InitModelPositions();
            }
            catch
            {
            }
            return true;
        }

        private bool OpenVisualisation(Show.Show show)
        {
            string filename = GetVisualisationFilename(show);
            if (filename != null && File.Exists(filename))
                return drawingPanel.Load(filename);

            using (CreateVisualisationForm dlg = new CreateVisualisationForm())
            {
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    drawingPanel.Clear();
                    drawingPanel.EditorBitmapWidth = 1000;
                    drawingPanel.EditorBitmapHeight = 1000;
                    if (drawingPanel.AutoScaleToScreen)
                        drawingPanel.AutoScale();
                    if (filename != null)
                        drawingPanel.SaveAs(filename);
                    return true;
                }
                if (result == DialogResult.No)
                {
                    using (OpenFileDialog open = new OpenFileDialog())
                    {
                        open.Filter = "Visualisation (*.shv)|*.shv";
                        if (open.ShowDialog() != DialogResult.OK || !drawingPanel.Load(open.FileName))
                            return false;
                        chosenFilenames[show] = open.FileName;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Stops listening to the active show.
        /// </summary>
        private void Detach()
        {
            if (activeShow == null)
                return;
            PlayEnd();
            activeShow.OnItemColourChange -= show_OnItemColourChange;
            activeShow.OnSegmentRename -= show_OnSegmentRename;
            activeShow.OnDisplayItemsChange -= show_OnDisplayItemsChange;
            activeShow.RowAdded -= show_RowsChanged;
            activeShow.RowRemoved -= show_RowsChanged;
            foreach (IGridRow row in activeShow.GetRows())
                row.NameChanging -= row_NameChanging;
            activeShow = null;
        }

        /// <summary>
        /// Asks whether to save a changed visualisation; false when the user cancels.
        /// </summary>
        private bool SaveIfModified()
        {
            if (!drawingPanel.IsModified())
                return true;
            DialogResult r = MessageBoxEx.Show("Save the changes to the visualisation?", "Visualisation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return false;
            if (r == DialogResult.Yes)
                drawingPanel.Save();
            return true;
        }

        /// <summary>
        /// The segments of every display item and the pixels of every pixel item, comma separated,
        /// and the list of items whose objects can be shown or hidden.
        /// </summary>
        private void RefreshItems()
        {
            Dictionary<string, string> segments = activeShow.GetSegments();
            foreach (PixelItem p in activeShow.GetRows().OfType<PixelItem>())
                segments[p.Name] = string.Join(",", p.Pixels.Select(x => x.Name));
            drawingPanel.SetSegments(segments);

            clbItems.ItemCheck -= clbItems_ItemCheck;
            clbItems.Items.Clear();
            foreach (IGridRow row in activeShow.GetRows())
            {
                row.NameChanging -= row_NameChanging;
                row.NameChanging += row_NameChanging;
                if (segments.ContainsKey(row.Name))
                    clbItems.Items.Add(row.Name, true);
                drawingPanel.SetObjectVisibility(row.Name, CheckState.Checked);
            }
            clbItems.ItemCheck += clbItems_ItemCheck;
            drawingPanel.Invalidate();
        }

        #region Playing
        /// <summary>
        /// Called as the show starts playing (the player's start handler).
        /// </summary>
        public void PlayBegin(IShow show)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<IShow>(PlayBegin), show);
                return;
            }
            if (show == activeShow && !DrawingPanel.playing)
            {
                CheckModeButton(tsbSelect);
                drawingPanel.PlayBegin();
            }
        }

        /// <summary>
        /// Called as the show stops (the player's stop handler).
        /// </summary>
        public void PlayEnd()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(PlayEnd));
                return;
            }
            if (DrawingPanel.playing)
            {
                drawingPanel.PlayEnd();
                if (drawingPanel.thread != null)
                    drawingPanel.thread.Join(1000);
            }
        }

        private void show_OnItemColourChange(string itemName)
        {
            drawingPanel.ItemColourChanged(itemName);
        }
        #endregion

        #region Show changes
        private void show_OnSegmentRename(DisplayItem item, Segment segment, string newName)
        {
            drawingPanel.SegmentRenamed(item, segment, newName);
        }

        private void show_OnDisplayItemsChange(DisplayItem item, IGridRow segment, string change)
        {
            if (change == "ADD")
                drawingPanel.AddSegment(item.Name, segment.Name);
            else if (change == "REMOVE")
                drawingPanel.RemoveSegment(item.Name, segment.Name);
        }

        private void show_RowsChanged(object sender, IGridRow row)
        {
            if (!IsDisposed)
                RefreshItems();
        }

        private void row_NameChanging(IGridRow row, string newValue)
        {
            drawingPanel.DisplayItemRenamed(row, newValue);
            int i = clbItems.Items.IndexOf(row.Name);
            if (i >= 0)
                clbItems.Items[i] = newValue;
        }

        private void clbItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            drawingPanel.SetObjectVisibility(clbItems.Items[e.Index].ToString(), e.NewValue);
            drawingPanel.Invalidate();
        }
        #endregion

        #region Toolbar
        private void CheckModeButton(ToolStripButton button)
        {
            foreach (ToolStripButton b in new ToolStripButton[] { tsbSelect, tsbLine, tsbArch, tsbImage, tsbPixelGrid, tsbMegaTree, tsbTalkingFace })
                b.Checked = b == button;
        }

        /// <summary>
        /// Starts placing copies of an object that follows the mouse.
        /// </summary>
        private void StartDrawing(ToolStripButton button, DrawingObject o)
        {
            if (DrawingPanel.playing)
                return;
            CheckModeButton(button);
            drawingPanel.StartDrawingImage(o);
            drawingPanel.CurrentMode = DrawingPanel.Mode.DRAW_OBJECT;
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            CheckModeButton(tsbSelect);
            drawingPanel.StopDrawingImage();
            drawingPanel.CurrentMode = DrawingPanel.Mode.SELECT;
        }

        private void tsbLine_Click(object sender, EventArgs e)
        {
            if (DrawingPanel.playing)
                return;
            CheckModeButton(tsbLine);
            drawingPanel.StopDrawingImage();
            drawingPanel.CurrentMode = DrawingPanel.Mode.DRAW_LINE;
        }

        private void tsbArch_Click(object sender, EventArgs e)
        {
            StartDrawing(tsbArch, new DrawingArch(0, 0, drawingPanel));
        }

        private void tsbImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images (*.png;*.gif;*.bmp;*.jpg)|*.png;*.gif;*.bmp;*.jpg|All files (*.*)|*.*";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                try
                {
                    StartDrawing(tsbImage, new DrawingImage(0, 0, dlg.FileName, drawingPanel));
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show("Can't open the image. Reason: " + ex.Message, "Image", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void tsbPixelGrid_Click(object sender, EventArgs e)
        {
            StartDrawing(tsbPixelGrid, new DrawingPixelGrid(0, 0, drawingPanel));
        }

        private void tsbMegaTree_Click(object sender, EventArgs e)
        {
            StartDrawing(tsbMegaTree, new DrawingMegaTree(0, 0, drawingPanel));
        }

        private void tsbTalkingFace_Click(object sender, EventArgs e)
        {
            StartDrawing(tsbTalkingFace, new DrawingTalkingFace(0, 0, drawingPanel));
        }

        /// <summary>
        /// Moves the selected objects so that their left (or top) edges meet the first selected
        /// object's (the first in the drawing when they were selected with a box), as MakeSameSize
        /// picks its size.
        /// </summary>
        private void Align(bool left)
        {
            List<DrawingObject> l = drawingPanel.GetSelected();
            if (l.Count < 2)
                return;
            DrawingObject first = l.FirstOrDefault(o => o.SelectedFirst) ?? l[0];
            foreach (DrawingObject o in l)
            {
                Rectangle r = o.ClientRectangle();
                Rectangle f = first.ClientRectangle();
                o.Move(left ? new Point(f.X - r.X, 0) : new Point(0, f.Y - r.Y), drawingPanel);
                o.NeedsRepaiting = true;
            }
            drawingPanel.modified = true;
            drawingPanel.Invalidate();
        }

        private void tsbAlignLeft_Click(object sender, EventArgs e)
        {
            Align(true);
        }

        private void tsbAlignTop_Click(object sender, EventArgs e)
        {
            Align(false);
        }

        private void tsbSameSize_Click(object sender, EventArgs e)
        {
            drawingPanel.MakeSameSize();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            drawingPanel.DeleteSelectedObjects();
        }

        private void tsbBackground_Click(object sender, EventArgs e)
        {
            drawingPanel.DisplayBackgroundForm();
        }

        private void tsbCrop_Click(object sender, EventArgs e)
        {
            drawingPanel.CropToSize();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            drawingPanel.Save();
        }
        #endregion

        private void VisualisationForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (!DrawingPanel.playing)
                drawingPanel.HandleKeyPress(e);
        }

        private void VisualisationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!SaveIfModified())
                e.Cancel = true;
        }

        private void VisualisationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Detach();
            instance = null;
        }
    }
}
