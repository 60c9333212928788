/*
 * Ribbon and menu handlers for the main MDI window of the show designer, plus handling for newly
 * attached devices and cleanup on dispose. Most handlers follow one pattern: they get the active
 * ShowForm through GetActiveShowForm, do nothing when there is none, and otherwise forward to that
 * form, its show or its control, or open a dialog bound to them. WndProc reacts to serial port
 * arrivals by creating a first network when none exists, and by reconnecting the Manager when the
 * lights switch is on. The beat clear, lock and unlock commands all go through ClearBeats, with a
 * command string built from the action and the scope chosen in BeatLockForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using LorvoDex.Show;
using System.IO;
using System.Security.Cryptography;
using LorvoDex.Protocols;
using System.Diagnostics;
using LorvoDex.Generic;
using LorvoDex.ShowBuilderClient;

namespace LorvoDex.Designer
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Listens for device notifications on top of normal message handling, so that plugging in
        /// a USB serial adapter can set up and connect a network without the user doing anything.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so every message gets its normal processing whatever
            // the device code below does.
            base.WndProc(ref m);
            // Any exception from the device handling is discarded, so a failure here never escapes
            // from window message processing.
            try
            {
                if (m.Msg == WM_DEVICECHANGE)
                {
                    if ((Int32)m.WParam == DBT_DEVICEARRIVAL)
                    {
                        // Offset 4 of the DEV_BROADCAST_HDR that LParam points to is
                        // dbch_devicetype. Only serial or parallel port arrivals go further.
                        int type = Marshal.ReadInt32(m.LParam, 4);
                        if (type == DBT_DEVTYP_PORT)
                        {
                            // For a port arrival the buffer is a DEV_BROADCAST_PORT, whose name
                            // field follows three 4-byte fields, hence offset 12. The name is the
                            // port name later passed to the new network.
                            string comPort = Marshal.PtrToStringAuto((IntPtr)((long)m.LParam + 12));

                            // A network is created only when none is defined yet, so a second
                            // adapter never replaces an existing configuration.
                            if (Manager.GetNetworks().Length == 0)
                            {
                                // NO NETWORK!  LETS ADD IT
                                string password = Encrypt("NETWORK-ID-PLACEHOLDER," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "KEY-PLACEHOLDER");
                                // The default network is named "Net 1", runs at 57600 baud on the
                                // port that just arrived, and uses the password built by Encrypt
                                // on the line above.
                                LorvoDex_v1 network = new LorvoDex_v1("Net 1", 57600, comPort, password);
                                Manager.AddNetwork(network, network.NetworkId);
                                MessageBoxEx.Show("A network called 'Net 1' has been created for you on " + comPort + Environment.NewLine + "You can edit the network using the Configuration Editor (which can be accessed via the File menu).", "USB Serial device detected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Called after the network is added so that the form sees the new
                                // network.
                                CheckNetworkDefined();
                            }

                            // This runs on every port arrival, not only when a network was just
                            // created, so re-plugging an adapter reconnects when the lights switch
                            // is on.
                            if (rswControlLights.Value == true)
                            {
                                Manager.Connect();
                                // The validator is started only after Connect has been called.
                                ConfigurationValidator.Start();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void zoomToolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.BottomGridZoom(ZoomSettings.ZOOM_IN);
            }
        }

        /// <summary>
        /// Starts the ShowBuilder client with a callback for opening a show. It passes the active
        /// show, or null when no show window is open.
        /// </summary>
        private void showBuilderToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            LorvoDex.ShowBuilderClient.ShowBuilderClient client = new LorvoDex.ShowBuilderClient.ShowBuilderClient();
            ShowForm form = GetActiveShowForm();
            client.Start(OnShowBuilderClient_OpenShow, form == null ? null : form.show);
        }

        /// <summary>
        /// Callback the ShowBuilder client uses to hand back a file name, which is then loaded as a
        /// normal show file.
        /// </summary>
        private void OnShowBuilderClient_OpenShow(string filename)
        {
            LoadShow(filename, false);
        }

        /// <summary>
        /// Opens the introduction page with the shell's default handler. If the process cannot be
        /// started, the user is shown the address to open by hand instead.
        /// </summary>
        private void showBuilderIntroductionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.lightshow-vendor.example/ShowBuilder.aspx");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.lightshow-vendor.example/ShowBuilder.aspx'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ribbonPanel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the ribbon check box rcbShowBeats rather than the event args, and stores the
        /// choice on the show itself, so it belongs to that show and not to the window.
        /// </summary>
        private void beatsToolStripMenuItem_CheckStateChanged(object sender, CheckBoxChangeEventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.show.ShowBeats = rcbShowBeats.Checked;
                // Invalidate(true) also repaints the child controls, so the grids redraw with or
                // without beat markers.
                form.Invalidate(true);
            }
        }

        /// <summary>
        /// Unlike the beats setting, the timeline flag is stored on the ShowForm and not on the
        /// show.
        /// </summary>
        private void rcbShowTimeline_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.ShowTimeLine = rcbShowTimeline.Checked;
                form.Invalidate(true);
            }
        }

        private void rcbUseRightClick_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.InsertActionUseRightClick = rcbUseRightClick.Checked;
            }
        }

        /// <summary>
        /// Same pattern as the introduction link: shell launch, with a message showing the address
        /// as the fallback.
        /// </summary>
        private void rbnVisitForum_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.lightshow-vendor.example/forum/");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'http://www.lightshow-vendor.example/forum/'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shared by the align buttons. Each button's Tag holds the alignment name that is passed
        /// to AlignItems, so a button with a null Tag would throw here.
        /// </summary>
        private void rcbAlign_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                form.AlignItems(((ButtonItem)sender).Tag.ToString());
            }
        }

        /// <summary>
        /// Opens the group and segment dialog with no display item chosen, for creating a new item.
        /// </summary>
        private void bnAddDisplayItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                AddGroupSegmentsForm createItemForm = new AddGroupSegmentsForm(form.show, null, form.control);
                createItemForm.ShowDialog();
            }
        }

        private void bnAddPixelItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                ShowForm.CreateNewPixelGroup(form.show, form.control);
            }
        }

        /// <summary>
        /// Opens the segment dialog for a display item. It picks the first selected row whose
        /// RowType string equals the full name of DisplayItem.
        /// </summary>
        private void bnAddSegment_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                DisplayItem item = null;

                var selectedRows = form.GetSelectedRows();
                if (selectedRows != null && selectedRows.Count() > 0)
                {
                    string itemName = selectedRows.Where(s => s.RowType == typeof(DisplayItem).ToString()).Select(s => s.RowName).FirstOrDefault();

                    item = form.show.GetRow(itemName) as DisplayItem;
                }

                // Fallback when no selected row is a display item: the first DisplayItem found
                // while enumerating show.items is used. If the show has none, no dialog opens.
                if (item == null)
                {
                    // If the current selection is not a display item, then we will get the entire list of display items
                    var queryResult = from x in form.show.items where x.Value is DisplayItem select x.Value;
                    item = queryResult.FirstOrDefault() as DisplayItem;

                    if (item != null)
                    {
                        AddGroupSegmentsForm createItemForm = new AddGroupSegmentsForm(form.show, item, form.control);
                        createItemForm.ShowDialog();
                    }
                }
                else
                {
                    AddGroupSegmentsForm createItemForm = new AddGroupSegmentsForm(form.show, item, form.control);
                    createItemForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Deletes the selected grid rows after two guards and a confirmation. Rows are collected
        /// by name, and any name that GetRow cannot resolve is skipped.
        /// </summary>
        private void bnDeleteItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                List<IGridRow> itemsToDelete = new List<IGridRow>();

                var selectedRows = form.GetSelectedRows();
                if (selectedRows != null && selectedRows.Count() > 0)
                {
                    foreach (var s in selectedRows.Select(s => s.RowName).ToList())
                    {
                        IGridRow item = form.show.GetRow(s);
                        if (item != null)
                        {
                            itemsToDelete.Add(item);
                        }
                    }
                }

                if (itemsToDelete.Count() == 0)
                {
                    MessageBoxEx.Show("No Items selected. Please select items to be deleted first.", "Nothing Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Refuses when the selection covers every row. For example, 5 selected out of 5
                // rows is blocked, while 4 out of 5 goes ahead.
                if (itemsToDelete.Count == form.show.GetRows().Count())
                {
                    MessageBoxEx.Show("You cannot delete ALL rows. A show must contain at least one item", "Cannot Delete All", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The prompts use Yes/No/Cancel. Both No and Cancel abort, because only Yes
                // continues.
                if (itemsToDelete.Count() == 1)
                {
                    // Only deleting a single item, so we will display it's name - otherwise will just ask as they have selected multiple
                    if (DialogResult.Yes != MessageBoxEx.Show("Are you sure you want to delete the Item '" + itemsToDelete[0].Name + "'?",
                        "Confirm Deletion", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        return;
                    }
                }
                else if (DialogResult.Yes != MessageBoxEx.Show("Are you sure you want to delete these " + itemsToDelete.Count().ToString() + " selected rows?",
                    "Confirm Deletion", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    return;
                }

                // Every delete command is executed under the same transaction id from
                // BeginTransaction, so the deletions are grouped as one operation on the control.
                int trans = form.control.BeginTransaction();

                foreach (IGridRow row in itemsToDelete)
                {
                    DeleteGridRow_Cmd cmd = new DeleteGridRow_Cmd(form.show, row.Name);
                    form.control.Execute(cmd, trans);
                }
            }
        }

        /// <summary>
        /// Rows are rebuilt only when the reorder dialog returns OK, so a cancelled dialog leaves
        /// the grid as it was.
        /// </summary>
        private void bnReorder_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                ReorderItemsForm reorderForm = new ReorderItemsForm(form.show);
                if (reorderForm.ShowDialog() == DialogResult.OK)
                {
                    form.ReinitRows();
                }
            }
        }

        private void bnAddAuxRow_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
              form.AddAuxChannel();
            }
        }

        /// <summary>
        /// Shared by the effect buttons. The button Tag names the effect and is mapped to the
        /// matching InsertingAction. AUX_EVENT goes to AddAuxEvent instead, and a Tag that matches
        /// no case does nothing.
        /// </summary>
        private void bnEffect_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                string effectName = ((ButtonItem)sender).Tag.ToString();
                switch (effectName)
                {
                    case "CYCLE":
                        form.AddAnimation(null, ShowForm.InsertingAction.CYCLE);
                        break;
                    case "ANIMATION_2D":
                        form.AddAnimation(null, ShowForm.InsertingAction.ANIMATION_2D);
                        break;
                    case "PATTERN":
                        form.AddAnimation(null, ShowForm.InsertingAction.PATTERN);
                        break;
                    case "FRAME":
                        form.AddAnimation(null, ShowForm.InsertingAction.FRAME);
                        break;
                    case "ANIMATED_IMAGE":
                        form.AddAnimation(null, ShowForm.InsertingAction.ANIMATED_IMAGE);
                        break;
                    case "SWEEP":
                        form.AddAnimation(null, ShowForm.InsertingAction.SWEEP);
                        break;
                    case "MORSE":
                        form.AddAnimation(null, ShowForm.InsertingAction.MORSE);
                        break;
                    case "TRANSITION":
                        form.AddAnimation(null, ShowForm.InsertingAction.TRANSITION);
                        break;
                    case "LIPSYNC":
                        form.AddAnimation(null, ShowForm.InsertingAction.LIPSYNC);
                        break;
                    case "AUX_EVENT":
                        form.AddAuxEvent();
                        break;
                }
            }
        }

        /// <summary>
        /// Clears beats of every type within the current selection, the same as choosing ALL with
        /// selection scope in the Clear Beats dialog.
        /// </summary>
        private void bnClearBeatsSelection_Click(object sender, EventArgs e)
        {
            ClearBeats("CLEAR SELECTION", LorvoDex.Generic.EBeatType.ALL);
        }

        /// <summary>
        /// Rechecks the logo on four ribbon panels, each measured against the last bar on that
        /// panel.
        /// </summary>
        private void ribbonPanel3_SizeChanged(object sender, EventArgs e)
        {
            DisplayRibbonLogo(ribbonPanel1, ribbonBar15);
            DisplayRibbonLogo(ribbonPanel2, ribbonBar24);
            DisplayRibbonLogo(ribbonPanel4, ribbonBar16);
            DisplayRibbonLogo(ribbonPanel5, ribbonBar21);
        }

        /// <summary>
        /// Shows the logo in the top-right of a panel only when the room between the last bar and
        /// the form's right edge exceeds the logo width plus 10 pixels. For example, a 100-pixel
        /// logo needs more than 110: with a form width of 900 and lastBar.Right of 800 the room is
        /// 100, so the logo is removed.
        /// </summary>
        private void DisplayRibbonLogo(RibbonPanel panel, RibbonBar lastBar)
        {
            int requiredWidth = LorvoDex.Designer.Properties.Resources.logo.Width + 10;
            int space = this.Width - lastBar.Right;

            // When the room equals the required width exactly, neither branch runs and the current
            // image is kept. The null checks mean the image is only assigned when its state
            // actually changes.
            if (space < requiredWidth)
            {
                if (panel.Style.BackgroundImage != null) panel.Style.BackgroundImage = null;
            }
            else if (space > requiredWidth)
            {
                if (panel.Style.BackgroundImage == null) panel.Style.BackgroundImage = LorvoDex.Designer.Properties.Resources.logo;
            }

            panel.Style.BackgroundImagePosition = eStyleBackgroundImage.TopRight;
        }

        /// <summary>
        /// The NumericUpDown decimals are truncated to int before saving. The settings are written
        /// to disk before the open shows are refreshed.
        /// </summary>
        private void bnSaveSettings_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Grid1Height = (int)this.nTopGridRowHeight.Value;
            Properties.Settings.Default.Grid2Height = (int)this.nBotGridRowHeight.Value;
            Properties.Settings.Default.GridRowLimit = (int)this.nudMaxRows.Value;
            Properties.Settings.Default.HighPerformanceMode = this.cbHighPerformanceMode.Checked;
            Properties.Settings.Default.Save();

            // Collapses the application menu, where the settings controls are.
            applicationButton1.Expanded = false;

            // Every open ShowForm child rebuilds its rows so the new row heights and row limit
            // apply right away, not only to shows opened later.
            foreach (var form in this.MdiChildren)
            {
                if (form is ShowForm)
                {
                    (form as ShowForm).ReinitRows();
                }
            }
        }

        private void bnRebuildSelection_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.RebuildEvents(false);
            }
        }

        private void bnRebuildAll_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();
            if (showForm != null)
            {
                showForm.RebuildEvents(true);
            }
        }

        /// <summary>
        /// One handler for four layout buttons, told apart by comparing the sender with each button
        /// field. Any other sender does nothing.
        /// </summary>
        private void rcbArrangeWindows_Click(object sender, EventArgs e)
        {
            if (sender == rcbCascade)
            {
                this.LayoutMdi(MdiLayout.Cascade);
            }
            else if (sender == rcbTileHoriz)
            {
                this.LayoutMdi(MdiLayout.TileHorizontal);
            }
            else if (sender == rcbTileVertical)
            {
                this.LayoutMdi(MdiLayout.TileVertical);
            }
            else if (sender == rcbArrangeIcons)
            {
                this.LayoutMdi(MdiLayout.ArrangeIcons);
            }
        }

        /// <summary>
        /// Only file drops get the Copy effect. Other data keeps the default effect, so it cannot
        /// be dropped on the form.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            foreach (string filename in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                // The extension is lowercased, so ".SHO" also matches. Files of any other type in
                // the same drop are ignored, and each .sho file is loaded in turn.
                string ext = Path.GetExtension(filename).ToLower();
                if (ext == ".sho")
                {
                    LoadShow(filename, false);
                }
            }
        }

        private void rbnPause_Click(object sender, EventArgs e)
        {
            ShowForm showForm = GetActiveShowForm();

            if (showForm != null)
            {
                showForm.Pause();
            }
        }

        /// <summary>
        /// Opens the quick-add dialog without a quantity, placed at the mouse pointer. The current
        /// row count is passed, presumably as the insert position.
        /// </summary>
        private void bnAddTalkingFace_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                QuickAddDisplayItemForm qadiForm = new QuickAddDisplayItemForm(form.show, form.control, form.show.GetRowCount()) { StartPosition = FormStartPosition.Manual, Location = MousePosition };
                qadiForm.ShowDialog();
            }
        }

        /// <summary>
        /// The button Tag holds the number of items to add, for example "4". A Tag that does not
        /// parse as an int throws and is silently caught, and zero or negative counts open nothing.
        /// </summary>
        private void bnQuickAddDisplayItem_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null && sender is ButtonItem)
            {
                ButtonItem item = sender as ButtonItem;
                if (item.Tag != null)
                {
                    try
                    {
                        int quantity = int.Parse(item.Tag.ToString());
                        if (quantity > 0)
                        {
                            QuickAddDisplayItemForm qadiForm = new QuickAddDisplayItemForm(form.show, form.control, quantity, form.show.GetRowCount()) { StartPosition = FormStartPosition.Manual, Location = MousePosition };
                            qadiForm.ShowDialog();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Adds an ON event at each beat marker; the handler below does the same with FADE_DOWN.
        /// </summary>
        private void biAddOnAtBeats_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.AddEventsAtBeatMarkers("ON");
            }
        }

        private void biAddFadeAtBeats_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                form.AddEventsAtBeatMarkers("FADE_DOWN");
            }
        }

        /// <summary>
        /// Keeps a single modeless settings window. A new one is created only when none exists or
        /// the previous one has been disposed, that is closed; otherwise the open one is brought to
        /// the front.
        /// </summary>
        private void bnLipSyncSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (lipSyncGlobalForm == null || lipSyncGlobalForm.IsDisposed)
                {
                    lipSyncGlobalForm = new LipSyncGlobalForm();
                    lipSyncGlobalForm.Show();
                }
                else
                {
                    lipSyncGlobalForm.BringToFront();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The dialog receives the current grid selection. The grids are repainted only when it
        /// returns OK.
        /// </summary>
        private void bnGlobalRecolour_Click(object sender, EventArgs e)
        {
            ShowForm form = GetActiveShowForm();
            if (form != null)
            {
                GlobalColourChange gcc = new GlobalColourChange(form.show, form.control, form.GetSelectedRows());
                if (gcc.ShowDialog() == DialogResult.OK)
                {
                    form.InvalidateGrids();
                }
            }
        }

        /// <summary>
        /// Opens the tutorial playlist in the default browser, with the same fallback message that
        /// shows the address.
        /// </summary>
        private void rbnTutorialVideos_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://www.youtube.com/playlist?list=PLQMRxtNjBW9Gezv3kDh6YN_sJJmiSfqR9");
            }
            catch
            {
                MessageBoxEx.Show("Web Browser could not be started. Please start your browser manually and use the follwing address 'https://www.youtube.com/playlist?list=PLQMRxtNjBW9Gezv3kDh6YN_sJJmiSfqR9'", "LorvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The three beat dialogs differ only in title and action word. Scope is checked in
        /// priority order: entire show, then screen, then selection. Cancel, or a choice of no beat
        /// types, does nothing.
        /// </summary>
        private void bnClearBeatTypes_Click(object sender, EventArgs e)
        {
            BeatLockForm blForm = new BeatLockForm();
            blForm.Location = MousePosition;
            blForm.Text = "Clear Beats";
            if (blForm.ShowDialog() == DialogResult.OK && blForm.BeatTypesSelected != EBeatType.NONE)
            {
                if (blForm.EntireShowSelected)
                {
                    // The command string joins the action and the scope, here CLEAR with ALL.
                    // ClearBeats receives it together with the chosen beat types.
                    ClearBeats("CLEAR ALL", blForm.BeatTypesSelected);
                }
                else if (blForm.ScreenSelected)
                {
                    ClearBeats("CLEAR SCREEN", blForm.BeatTypesSelected);
                }
                else
                {
                    ClearBeats("CLEAR SELECTION", blForm.BeatTypesSelected);
                }
            }
        }

        /// <summary>
        /// Same flow as Clear Beats, but it sends UNLOCK commands.
        /// </summary>
        private void btiUnlockBeats_Click(object sender, EventArgs e)
        {
            BeatLockForm blForm = new BeatLockForm();
            blForm.Location = MousePosition;
            blForm.Text = "Unlock Beats";
            if (blForm.ShowDialog() == DialogResult.OK && blForm.BeatTypesSelected != EBeatType.NONE)
            {
                if (blForm.EntireShowSelected)
                {
                    ClearBeats("UNLOCK ALL", blForm.BeatTypesSelected);
                }
                else if (blForm.ScreenSelected)
                {
                    ClearBeats("UNLOCK SCREEN", blForm.BeatTypesSelected);
                }
                else
                {
                    ClearBeats("UNLOCK SELECTION", blForm.BeatTypesSelected);
                }
            }
        }

        /// <summary>
        /// Same flow again, sending LOCK commands to the same ClearBeats method.
        /// </summary>
        private void btiLockBeats_Click(object sender, EventArgs e)
        {
            BeatLockForm blForm = new BeatLockForm();
            blForm.Location = MousePosition;
            blForm.Text = "Lock Beats";
            if (blForm.ShowDialog() == DialogResult.OK && blForm.BeatTypesSelected != EBeatType.NONE)
            {
                if (blForm.EntireShowSelected)
                {
                    ClearBeats("LOCK ALL", blForm.BeatTypesSelected);
                }
                else if (blForm.ScreenSelected)
                {
                    ClearBeats("LOCK SCREEN", blForm.BeatTypesSelected);
                }
                else
                {
                    ClearBeats("LOCK SELECTION", blForm.BeatTypesSelected);
                }
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Designer components are released only when disposing is true, but the builder
        /// subscription is removed on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The shared builder outlives the form, so its completion no longer reaches it.
            BackgroundBuilder.GetInstance().BuildCompleted -= MainForm_BuildCompleted;
            // Base disposal runs last, after the event handler has been detached.
            base.Dispose(disposing);
        }
    }
}
