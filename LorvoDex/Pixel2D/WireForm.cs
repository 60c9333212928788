using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;
using LorvoDex.Generic;
using LorvoDex.Pixel2D.WebCamMapping;

namespace LorvoDex.Pixel2D
{
    public partial class WireForm : Form
    {
        public PixelItem pixelItem;
        int ledWidth = 160;
        int ledHeight = 10;

        /// <summary>
        /// A value of -1 means no manual rewire is in progress. Otherwise these hold the next
        /// controller index and the next 1-based channel.
        /// </summary>
        int manualRewireCtrlIdx = -1;
        int manualRewireChannel = -1;
        Stack<UndoManualRewireData> manualRewireundoStack = new Stack<UndoManualRewireData>();

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WireForm()
        {
            InitializeComponent();

            chkShowIDs.Checked = this.wireControl1.DisplayLedId;
            this.wireControl1.ScaleFactor = trkZoom.Value / 10f;

            this.wireControl1.Init(pixelItem);
            this.wireControl1.StatusBarLabel = this.tssLabel;

            this.wireControl1.DisplayWiring = true;
        }

        public WireForm(PixelItem pixelGrid)
        {
            InitializeComponent();

            this.ledHeight = pixelGrid.Height;
            this.ledWidth = pixelGrid.Width;
            this.pixelItem = pixelGrid;

            chkShowIDs.Checked = this.wireControl1.DisplayLedId;

            // is grid layout, webcam scan not allowed
            bnWebCamScan.Enabled = !this.pixelItem.IsGridLayout;

            this.wireControl1.Init(pixelGrid);
            this.wireControl1.ScaleFactor = trkZoom.Value / 10f;
            this.wireControl1.StatusBarLabel = this.tssLabel;
            this.wireControl1.DisplayWiring = true;
            // Only this constructor subscribes to selection changes. A form made with the default
            // constructor assigns nothing during manual rewire.
            this.wireControl1.OnSelectionChanged += new PixelLayoutControl.SelectionChanged(wireControl1_OnSelectionChanged);
        }

        /// <summary>
        /// This is called from the PixelLayoutControl to allow this form to
        /// know when an LED has been selected, so that this LED can then be
        /// associated with the next controller wired etc.
        ///
        /// This is really only valid in Manual wiring mode.
        /// </summary>
        /// <param name="sender"></param>
        void wireControl1_OnSelectionChanged(object sender)
        {
            if (manualRewireCtrlIdx >= 0 && manualRewireChannel >= 0 && wireControl1.SelectedLEDs.Count > 0)
            {
                // The controller and channel are captured before any assignment, so undoing this
                // step puts the cursor back where it began. The record is pushed even when no
                // selected pixel was unwired.
                UndoManualRewireData undoManualRewireData = new UndoManualRewireData(manualRewireCtrlIdx, manualRewireChannel, new List<Pixel>());

                // iterate over any selected pixels
                foreach (Pixel pixel in wireControl1.SelectedLEDs)
                {
                    // push the old index and the pixel index onto a stack for undo last rewire
                    if (pixel.ctrlIdx == -1)
                    {
                        // Only pixels with ctrlIdx -1 get a channel. Already wired pixels in the
                        // selection are skipped and use no channel. Because the record holds pixel
                        // references rather than list positions, undo still works after Pixels is
                        // re-sorted below.
                        undoManualRewireData.pixels.Add(pixel);

                        // assign the next channel to the selected pixel
                        pixel.ctrlIdx = manualRewireCtrlIdx;
                        // Channels are 1-based and run up to the controller's channel count
                        // inclusive. For example, a controller with 3 channels gives channels 1, 2
                        // and 3, and the next pixel then goes to channel 1 of the next controller.
                        pixel.channelId = manualRewireChannel;

                        // move to the next channel
                        manualRewireChannel++;

                        // if last channel on controller then move to next controller
                        if (manualRewireChannel > pixelItem.controllers[manualRewireCtrlIdx].channels)
                        {
                            manualRewireCtrlIdx++;
                            manualRewireChannel = 1;

                            // if end of controllers then rewire complete and end of manual wiring mode
                            if (manualRewireCtrlIdx >= pixelItem.controllers.Count())
                            {
                                // Returning here skips the sort, the undo push and any selected
                                // pixels not yet reached; those pixels stay at ctrlIdx -1.
                                // ManualRewireComplete clears the undo stack anyway.
                                ManualRewireComplete();
                                return;
                            }
                        }
                    }
                }

                // for manual wiring mode, allow for sorting pixel list to logical layout or hardware layout
                if (cbxManualLogicalOrder.Visible && cbxManualLogicalOrder.Checked)
                {
                    // sort by X, Y layout
                    pixelItem.Pixels = pixelItem.Pixels.OrderBy(x => x.X).ThenBy(c => c.Y).ToList();
                }
                else
                {
                    // sort by Controller index, channel
                    pixelItem.Pixels = pixelItem.Pixels.OrderBy(x => x.ctrlIdx).ThenBy(c => c.channelId).ToList();
                }

                // push undo
                manualRewireundoStack.Push(undoManualRewireData);

                // redraw the wiring
                wireControl1.Redraw();
            }
        }

        void wireControl1_OnManualWiringComplete(object sender)
        {
            this.btnRewire.Text = "Manual Rewire";
            this.btnAutoWire.Enabled = true;
            this.btnConfigure.Enabled = true;
            this.btnUndoLastRewire.Enabled = false;
        }

        private void trkZoom_ValueChanged(object sender, EventArgs e)
        {
            // The track bar runs from 1 to 100, giving a scale of 0.1 to 10.0. The default of 10
            // gives 1.0.
            this.wireControl1.ScaleFactor = trkZoom.Value / 10f;
        }

        /// <summary>
        /// Auto Wire Button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoWire_Click(object sender, EventArgs e)
        {
            AutoRewireForm frm = new AutoRewireForm(this.ledWidth, this.ledHeight, pixelItem);
            frm.ShowDialog();
            // The layout is redrawn whatever the dialog returned.
            this.wireControl1.Redraw();
        }

        /// <summary>
        /// Configure Button handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // users manual changes to the grid size is irrelevant
            if (DisplayPixelItemProperties(pixelItem) == DialogResult.OK)
            {
                // Only the three grid layouts refresh ledWidth and ledHeight. Other layouts keep
                // the earlier values, which GridWidth and GridHeight report.
                if (pixelItem.Layout == PixelLayout.GRID || pixelItem.Layout == PixelLayout.MEGATREE || pixelItem.Layout == PixelLayout.HALF_MEGATREE)
                {
                    this.ledWidth = pixelItem.Width;
                    this.ledHeight = pixelItem.Height;
                }
                // The item is re-initialised because the controller setup and the pixel count may
                // have changed.
                this.wireControl1.Init(pixelItem);
            }
        }

        /// <summary>
        /// A gridwidth or gridHeight of 0 or more overrides the item's own size, and -1 keeps it.
        /// For non-grid and STRING layouts, GridHeight carries the pixel count and
        /// GridWidth is not set.
        /// </summary>
        public static DialogResult DisplayPixelItemProperties(PixelItem pixelItem, int gridwidth = -1, int gridHeight = -1)
        {
            // allow the user to configure controllers etc
            PixelItemPropertiesForm frm = new PixelItemPropertiesForm(false);
            frm.Controllers = pixelItem.controllers;

            if (pixelItem.IsGridLayout && pixelItem.Layout != PixelLayout.STRING)
            {
                if (gridwidth >= 0)
                    frm.GridWidth = gridwidth;
                else
                    frm.GridWidth = pixelItem.Width;

                if (gridHeight >= 0)
                    frm.GridHeight = gridHeight;
                else
                    frm.GridHeight = pixelItem.Height;
            }
            else
            {
                frm.GridHeight = pixelItem.NumberOfPixels;
            }

            frm.GridName = pixelItem.Name;
            frm.Layout = pixelItem.Layout;

            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // user fiddled the number of leds on the lights and hit OK, so we need to
                // save these changes etc
                pixelItem.Name = frm.GridName;

                if (pixelItem.Layout == PixelLayout.GRID || pixelItem.Layout == PixelLayout.MEGATREE || pixelItem.Layout == PixelLayout.HALF_MEGATREE)
                {
                    // update controls
                    // although we set these values, they are width and height of the PixelGrid, not the LED's attached as we
                    // have done for the DisplayControls etc
                    pixelItem.SetGridSize(frm.GridWidth, frm.GridHeight, frm.Controllers);
                    return result;
                }
                else if (pixelItem.Layout == PixelLayout.SHAPE)
                {
                    // we need to reconfigure how controllers map to lights etc
                    pixelItem.ControllerConfigChanged(frm.Controllers);
                    return result;
                }
                else if (pixelItem.Layout == PixelLayout.STRING)
                {
                    // There is one pixel per channel in a single row. For example, controllers of
                    // 170 and 50 channels give a 220 x 1 grid.
                    int channels = frm.Controllers.Sum(c => c.channels);

                    pixelItem.SetGridSize(channels, 1, frm.Controllers);
                    return result;
                }
                else
                {
                    // By this point the Name has already been changed.
                    throw new Exception("Undefined pixel layout type");
                }
            }
            return result;
        }

        private void chkShowIDs_CheckedChanged(object sender, EventArgs e)
        {
            this.wireControl1.DisplayLedId = this.chkShowIDs.Checked;
        }

        private void btnRewire_Click(object sender, EventArgs e)
        {
            //
            // wire the lights to the channels of controllers etc, one at a time
            //
            if(manualRewireCtrlIdx == -1)
            {
                // need to have at least one controller
                if (pixelItem.controllers.Count == 0)
                    return;

                // Undo records from an earlier session point at a cursor that no longer applies,
                // so they are dropped.
                manualRewireundoStack.Clear();

                // no controllers, force wiring to start at controller zero, channel 1
                foreach (Pixel pixel in pixelItem.Pixels)
                {
                    // Every pixel is unwired first, since the selection handler only assigns
                    // pixels whose ctrlIdx is -1.
                    pixel.ctrlIdx = -1;
                }
                // Wiring starts at controller 0, channel 1. Setting these to 0 or more also
                // enables the selection handler.
                manualRewireCtrlIdx = 0;
                manualRewireChannel = 1;
                this.wireControl1.Redraw();
                this.btnRewire.Text = "Rewire Complete";
                this.btnAutoWire.Enabled = false;
                this.btnConfigure.Enabled = false;
                this.btnUndoLastRewire.Enabled = true;
                this.cbxManualLogicalOrder.Visible = true;
            }
            else
            {
                ManualRewireComplete();
            }
        }

        private void ManualRewireComplete()
        {
            manualRewireundoStack.Clear();
            this.btnRewire.Text = "Manual Rewire";
            this.btnAutoWire.Enabled = true;
            this.btnConfigure.Enabled = true;
            this.btnUndoLastRewire.Enabled = false;
            // Resetting to -1 ends the session, so later selections no longer assign channels.
            manualRewireCtrlIdx = -1;
            manualRewireChannel = -1;
            this.wireControl1.Redraw();
            this.cbxManualLogicalOrder.Visible = false;
        }

        private void btnUndoLastRewire_Click(object sender, EventArgs e)
        {
            if (manualRewireundoStack.Count() > 0)
            {
                UndoManualRewireData undoData = manualRewireundoStack.Pop();

                foreach (Pixel pixel in undoData.pixels)
                {
                    pixel.ctrlIdx = -1;
                }
                // This unwires only the pixels of the popped step and moves the cursor back to
                // where that step started.
                manualRewireCtrlIdx = undoData.ctrlIdx;
                manualRewireChannel = undoData.channel;

                this.wireControl1.Redraw();
            }
        }

        private void bnWebcam_Click(object sender, EventArgs e)
        {
            PixelMapper pixelMapper = new PixelMapper();
            pixelMapper.Start(pixelItem);
            pixelMapper.OnScanCompleted += new EventHandler<EventArgs>(mapper_OnScanCompleted);
        }

        void mapper_OnScanCompleted(object sender, EventArgs e)
        {
            this.wireControl1.Init(pixelItem);
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Pixel Layout|*.pix";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The message appears only when ExportLayout returns true. Otherwise nothing is
                // shown.
                if (pixelItem.ExportLayout(saveFileDialog.FileName))
                {
                    MessageBox.Show("Layout exported.", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Pixel Layout|*.pix|CSV|*.csv";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The layout is re-initialised only after a successful import.
                if (pixelItem.ImportLayout(openFileDialog.FileName))
                {
                    this.wireControl1.Init(pixelItem);
                    MessageBox.Show("Layout Imported", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void bnAlignVertical_Click(object sender, EventArgs e)
        {
            if (wireControl1.SelectedLEDs != null && this.wireControl1.SelectedLEDs.Count() > 0)
            {
                // Aligning moves pixels, so the key is reset and the next spacing click starts
                // again at a step of 1.
                lastSpacedList = "";

                // Every selected pixel takes the smallest Y in the selection.
                int y = wireControl1.SelectedLEDs.Min(x => x.Y);

                foreach(Pixel pixel in wireControl1.SelectedLEDs)
                {
                    pixel.Y = y;
                }

                this.wireControl1.Redraw();
            }
        }

        private void bnHorizontalAlign_Click(object sender, EventArgs e)
        {
            if (wireControl1.SelectedLEDs != null && this.wireControl1.SelectedLEDs.Count() > 0)
            {
                lastSpacedList = "";

                // Every selected pixel takes the smallest X in the selection.
                int x = wireControl1.SelectedLEDs.Min(p => p.X);

                foreach (Pixel pixel in wireControl1.SelectedLEDs)
                {
                    pixel.X = x;
                }

                this.wireControl1.Redraw();
            }
        }

        /// <summary>
        /// The key and counter are shared with vertical spacing, so a vertical click on a selection
        /// with the same order carries on the count.
        /// </summary>
        private string lastSpacedList = "";
        private int spacingClicks = 0;

        private void bnSpaceHorizontal_Click(object sender, EventArgs e)
        {
            if (wireControl1.SelectedLEDs != null && this.wireControl1.SelectedLEDs.Count() > 0)
            {
                // sort the pixels by x co-ordinate
                var pixels = wireControl1.SelectedLEDs.OrderBy(z => z.X).ToList();

                // check if we are running the same algorithm again to increase bar spacing
                string list = "";
                foreach(var pixel in pixels)
                {
                    list += pixel.uniqueId.ToString() + " ";
                }

                // The key is the selected uniqueIds in sorted order, so clicking again on the same
                // selection widens the step. For example, X values 5, 9, 20 become 5, 6, 7 on the
                // first click, 5, 7, 9 on the second and 5, 8, 11 on the third.
                if (list == lastSpacedList)
                    spacingClicks++;
                else
                {
                    spacingClicks = 1;
                    lastSpacedList = list;
                }

                // A single selected pixel still updates the key and counter, but nothing moves.
                // The first pixel keeps its place and anchors the rest.
                if (pixels.Count() > 1)
                {
                    // if we have at least 2 pixels to space
                    int defaultX = pixels[0].X;

                    foreach (var pixel in pixels)
                    {
                        pixel.X = defaultX;
                        defaultX += spacingClicks;
                    }

                    wireControl1.Redraw();
                }
            }
        }

        private void bnSpaceVertical_Click(object sender, EventArgs e)
        {
            if (wireControl1.SelectedLEDs != null && this.wireControl1.SelectedLEDs.Count() > 0)
            {
                // sort the pixels by y co-ordinate
                var pixels = wireControl1.SelectedLEDs.OrderBy(z => z.Y).ToList();

                // check if we are running the same algorithm again to increase bar spacing
                string list = "";
                foreach (var pixel in pixels)
                {
                    list += pixel.uniqueId.ToString() + " ";
                }

                if (list == lastSpacedList)
                    spacingClicks++;
                else
                {
                    spacingClicks = 1;
                    lastSpacedList = list;
                }

                if (pixels.Count() > 1)
                {
                    // if we have at least 2 pixels to space
                    int defaultY = pixels[0].Y;

                    foreach (var pixel in pixels)
                    {
                        pixel.Y = defaultY;
                        defaultY += spacingClicks;
                    }

                    wireControl1.Redraw();
                }
            }
        }
    }
}
