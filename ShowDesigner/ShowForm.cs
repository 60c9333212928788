using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Protocols;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using LorvoDex.Wave;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The MDI child holding one show: its rows and their events on two timeline grids (the top
    /// and bottom screens of a two-screen show; a standard show has the bottom one only), each
    /// with the wave graph of the show's audio above it. Every edit goes through the show's
    /// Command_Controller, so it can be undone.
    /// </summary>
    public partial class ShowForm : Form
    {
        public enum EditingMode { SELECTION, INSERT, ERASE }
        public enum InsertingAction { ON, ON_25, ON_50, ON_75, FADE_UP, FADE_DOWN, FLICKER, SPARKLE, TWINKLE, CYCLE, ANIMATION_2D, PATTERN, FRAME, ANIMATED_IMAGE, SWEEP, MORSE, TRANSITION, LIPSYNC }

        /// <summary>
        /// A selected row as the main form asks for it: its type name and row name.
        /// </summary>
        public class SelectedRow
        {
            public string RowType { get; set; }
            public string RowName { get; set; }
        }

        /// <summary>
        /// One player for all show windows, so only one show plays at a time.
        /// </summary>
        public static ShowPlayer Player = new ShowPlayer();

        private static List<IGridObject> clipboard = new List<IGridObject>();
        private static int clipboardStartMs;

        public LorvoDex.Show.Show show;
        public Command_Controller control = new Command_Controller();

        private SplitContainer split;
        private MyGrid topGrid;
        private MyGrid bottomGrid;
        private WavePanel topWave;
        private WavePanel bottomWave;
        private MyGrid activeGrid;
        private int[] waveData;
        private int waveSampleRate;

        public event EventHandler<SelectionInfo> OnSelectionChanged;

        public EditingMode EditMode { get; set; }
        public InsertingAction InsertAction { get; set; }
        public bool InsertActionUseRightClick { get; set; }
        public bool SelectByGrid { get; set; }
        public Color CurrentColour { get; set; }

        public ShowForm(LorvoDex.Show.Show show)
        {
            this.show = show;
            EditMode = EditingMode.SELECTION;
            InsertAction = InsertingAction.ON;
            CurrentColour = Color.White;

            topGrid = new MyGrid { Dock = DockStyle.Fill, Name = "topGrid" };
            bottomGrid = new MyGrid { Dock = DockStyle.Fill, Name = "bottomGrid" };
            topGrid.ObjectDoubleClicked += Grid_ObjectDoubleClicked; bottomGrid.ObjectDoubleClicked += Grid_ObjectDoubleClicked;
            topWave = new WavePanel { Dock = DockStyle.Top, Height = 40, Visible = false };
            bottomWave = new WavePanel { Dock = DockStyle.Top, Height = 40, Visible = false };
            split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(topGrid);
            // each graph scrolls within a strip over its grid's time area (InitWaves), which clips it
            split.Panel1.Controls.Add(new Panel { Controls = { topWave }, Visible = false, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right });
            split.Panel2.Controls.Add(bottomGrid);
            split.Panel2.Controls.Add(new Panel { Controls = { bottomWave }, Visible = false, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right });
            Controls.Add(split);
            ClientSize = new Size(900, 600);
            activeGrid = bottomGrid;
            foreach (MyGrid grid in new[] { topGrid, bottomGrid })
            {
                grid.BeatSource = () => this.show.GetBeats();
                grid.RowHeaderClicked += Grid_RowHeaderClicked;
                grid.ObjectClicked += Grid_ObjectClicked;
                grid.SpanSwept += Grid_SpanSwept;
                grid.ObjectDragged += Grid_ObjectDragged;
                grid.MouseDown += (s, e) => activeGrid = (MyGrid)s;
                grid.ViewChanged += (s, e) => ScrollWaves();
            }
            topGrid.MsPerPixel = 50f;

            show.RowAdded += (s, r) => ReinitRows();
            show.RowRemoved += (s, r) => ReinitRows();
            show.OnDisplayItemsChange += (i, r, c) => ReinitRows();
            Player.showElapsedHandler += Player_showElapsedHandler;
            Player.showStoppingHandler += Player_showStoppingHandler;
            FormClosing += ShowForm_FormClosing;
            FormClosed += (s, e) =>
            {
                Player.showElapsedHandler -= Player_showElapsedHandler;
                Player.showStoppingHandler -= Player_showStoppingHandler;
            };
            Initialise();
        }

        /// <summary>
        /// Applies the show's properties (name, type, duration, audio) and rebuilds the rows.
        /// </summary>
        public void Initialise()
        {
            Text = string.IsNullOrEmpty(show.Filename) ? show.Name : Path.GetFileName(show.Filename);
            split.Panel1Collapsed = show.ShowType != LorvoDex.Show.Show.EShowType.TWO_SCREEN;
            LoadWaveData();
            ReinitRows();
        }

        private void LoadWaveData()
        {
            waveData = null;
            string media = MediaPath();
            if (media != null && File.Exists(media) && Path.GetExtension(media).ToLower() == ".wav")
            {
                try
                {
                    WaveReader reader = new WaveReader(media);
                    waveData = reader.Data[0];
                    waveSampleRate = reader.SampleRate;
                    show.WaveFormData = waveData;
                    show.WaveFormSampleRate = waveSampleRate;
                }
                catch (Exception) { waveData = null; }
            }
        }

        private string MediaPath()
        {
            string media = show.MediaFile;
            if (string.IsNullOrEmpty(media)) return null;
            if (Path.GetDirectoryName(media).Length == 0 && !string.IsNullOrEmpty(show.Filename))
                media = Path.Combine(Path.GetDirectoryName(show.Filename), media);
            return media;
        }

        /// <summary>
        /// Rebuilds both grids' row lists from the show (each item, then its segments or pixel
        /// groups), up to the row limit, with the row heights from the settings.
        /// </summary>
        public void ReinitRows()
        {
            if (InvokeRequired) { BeginInvoke(new MethodInvoker(ReinitRows)); return; }
            List<GridRowEntry> rows = new List<GridRowEntry>();
            foreach (IGridRow row in show.GetRows())
            {
                rows.Add(new GridRowEntry { Row = row, Parent = show, Level = 0 });
                if (row is IGridDisplay)
                {
                    foreach (IGridRow sub in ((IGridDisplay)row).GetRows())
                        rows.Add(new GridRowEntry { Row = sub, Parent = (IGridDisplay)row, Level = 1 });
                }
            }
            int limit = Properties.Settings.Default.GridRowLimit;
            if (limit > 0 && rows.Count > limit)
                rows = rows.Take(limit).ToList();
            topGrid.RowHeight = Math.Max(8, Properties.Settings.Default.Grid1Height);
            bottomGrid.RowHeight = Math.Max(8, Properties.Settings.Default.Grid2Height);
            foreach (MyGrid grid in new[] { topGrid, bottomGrid })
            {
                grid.Rows = rows;
                grid.DurationMs = Math.Max(1000, show.StartTime + show.Duration);
                grid.SelectedRows.RemoveWhere(r => !rows.Any(x => x.Row == r));
                grid.UpdateScrollBars();
            }
            Player.HighPerformanceMode = Properties.Settings.Default.HighPerformanceMode;
            InitWaves();
            InvalidateGrids();
            RaiseSelectionChanged();
        }

        public void InvalidateGrids()
        {
            topGrid.ShowBeats = bottomGrid.ShowBeats = show.ShowBeats;
            topGrid.Invalidate();
            bottomGrid.Invalidate();
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            topGrid.ShowBeats = bottomGrid.ShowBeats = show.ShowBeats;
        }

        #region Wave graphs
        public WaveGraphType TopGridWaveGraphType
        {
            get { return topWave.GraphType; }
            set { topWave.GraphType = value; topWave.Parent.Visible = topWave.Visible = value != WaveGraphType.NONE && waveData != null; InitWaves(); }
        }

        public WaveGraphType BottomGridGraphType
        {
            get { return bottomWave.GraphType; }
            set { bottomWave.GraphType = value; bottomWave.Parent.Visible = bottomWave.Visible = value != WaveGraphType.NONE && waveData != null; InitWaves(); }
        }

        /// <summary>
        /// Each wave graph covers the whole show at its grid's zoom and scrolls with it.
        /// </summary>
        private void InitWaves()
        {
            if (waveData == null) return;
            foreach (var pair in new[] { Tuple.Create(topWave, topGrid), Tuple.Create(bottomWave, bottomGrid) })
            {
                // the grid docks below the graph's strip, so the graph (docked none, so that it can
                // scroll) is not hidden behind it
                pair.Item2.Parent.Padding = new Padding(0, pair.Item1.GraphType == WaveGraphType.NONE ? 0 : pair.Item1.Height, 0, 0);
                if (pair.Item1.GraphType == WaveGraphType.NONE) continue;
                int width = (int)(pair.Item2.DurationMs / pair.Item2.MsPerPixel);
                pair.Item1.Dock = DockStyle.None;
                pair.Item1.Top = 0;
                pair.Item1.Parent.SetBounds(pair.Item2.HeaderWidth, 0, pair.Item2.BodyWidth, pair.Item1.Height);
                pair.Item1.Init(0, width, 0, pair.Item2.DurationMs, waveData, waveSampleRate, 1000);
            }
            ScrollWaves();
        }

        private void ScrollWaves()
        {
            if (topWave.Initialised) topWave.ScrollWave((int)(topGrid.StartMs / topGrid.MsPerPixel));
            if (bottomWave.Initialised) bottomWave.ScrollWave((int)(bottomGrid.StartMs / bottomGrid.MsPerPixel));
        }
        #endregion

        #region Screens and zoom
        public bool ShowTimeLine
        {
            get { return bottomGrid.ShowTimeLine; }
            set { topGrid.ShowTimeLine = bottomGrid.ShowTimeLine = value; InvalidateGrids(); }
        }

        /// <summary>
        /// The top screen of a two-screen show; a standard show has only one screen.
        /// </summary>
        private MyGrid TopScreen { get { return split.Panel1Collapsed ? bottomGrid : topGrid; } }

        public int GetScreenStartMs() { return TopScreen.StartMs; }
        public int GetScreenDurationMs() { return TopScreen.VisibleDurationMs; }
        public int GetBottomScreenStartMs() { return bottomGrid.StartMs; }
        public int GetBottomScreenDurationMs() { return bottomGrid.VisibleDurationMs; }

        public void TopGridZoom(ZoomSettings zoom) { Zoom(topGrid, zoom, 50f); }
        public void BottomGridZoom(ZoomSettings zoom) { Zoom(bottomGrid, zoom, 10f); }

        private void Zoom(MyGrid grid, ZoomSettings zoom, float defaultMsPerPixel)
        {
            int start = grid.StartMs;
            if (zoom == ZoomSettings.ZOOM_IN) grid.MsPerPixel = Math.Max(0.5f, grid.MsPerPixel / 2);
            else if (zoom == ZoomSettings.ZOOM_OUT) grid.MsPerPixel = Math.Min(2000f, grid.MsPerPixel * 2);
            else grid.MsPerPixel = defaultMsPerPixel;
            grid.StartMs = start;
            InitWaves();
            grid.Invalidate();
        }
        #endregion

        #region Selection
        private List<GridRowEntry> SelectedEntries()
        {
            return activeGrid.Rows.Where(r => activeGrid.SelectedRows.Contains(r.Row)).ToList();
        }

        public List<SelectedRow> GetSelectedRows()
        {
            return SelectedEntries().Select(e => new SelectedRow { RowType = e.Row.GetType().ToString(), RowName = e.Row.Name }).ToList();
        }

        private void RaiseSelectionChanged()
        {
            if (OnSelectionChanged == null) return;
            List<GridRowEntry> rows = SelectedEntries();
            SelectionInfo info = new SelectionInfo();
            info.rowsSelected = rows.Count;
            IGridRow first = rows.Select(r => r.Level == 0 ? r.Row : r.Parent as IGridRow).FirstOrDefault();
            info.isPixel = first is PixelItem;
            info.isAux = first is AuxChannel;
            info.isPixelGrid = first is PixelItem && ((PixelItem)first).IsGridLayout;
            info.isRGB = first is DisplayItem && ((DisplayItem)first).Segments.Values.Any(s => s.channels.Any(c => c.ChannelType == Channel.EChannelType.RGB));
            OnSelectionChanged(this, info);
        }

        private void Grid_RowHeaderClicked(object sender, GridRowEntry entry)
        {
            MyGrid grid = (MyGrid)sender;
            activeGrid = grid;
            if ((ModifierKeys & Keys.Control) == 0)
                grid.SelectedRows.Clear();
            if (!grid.SelectedRows.Remove(entry.Row))
                grid.SelectedRows.Add(entry.Row);
            grid.Invalidate();
            RaiseSelectionChanged();
        }

        private void Grid_ObjectClicked(GridRowEntry entry, IGridObject obj, MouseEventArgs e)
        {
            MyGrid grid = activeGrid;
            if (EditMode == EditingMode.ERASE && obj != null)
            {
                DeleteObjects(new List<IGridObject> { obj });
                return;
            }
            if (SelectByGrid && EditMode == EditingMode.SELECTION)
            {
                int cell = grid.GridMs * 10;
                int start = (grid.CursorMs / cell) * cell;
                SelectSpan(grid, new List<GridRowEntry> { entry }, start, start + cell);
                return;
            }
            if ((ModifierKeys & Keys.Control) == 0)
                grid.SelectedObjects.Clear();
            if (obj != null && !grid.SelectedObjects.Contains(obj)) grid.SelectedObjects.Add(obj);
            grid.SelectedRows.Clear();
            grid.SelectedRows.Add(entry.Row);
            grid.SelStartMs = obj == null ? -1 : obj.StartTime;
            grid.SelEndMs = obj == null ? -1 : obj.StartTime + obj.Duration;
            grid.Invalidate();
            RaiseSelectionChanged();
        }

        private void Grid_SpanSwept(List<GridRowEntry> rows, int startMs, int endMs, MouseButtons button)
        {
            bool insert = EditMode == EditingMode.INSERT || (InsertActionUseRightClick && button == MouseButtons.Right);
            if (insert)
            {
                InsertEvents(rows, startMs, endMs - startMs, InsertAction);
                return;
            }
            if (EditMode == EditingMode.ERASE)
            {
                DeleteObjects(rows.SelectMany(r => r.Row.GetObjectsAt(startMs, endMs, false, false)).ToList());
                return;
            }
            SelectSpan(activeGrid, rows, startMs, endMs);
        }

        private void SelectSpan(MyGrid grid, List<GridRowEntry> rows, int startMs, int endMs)
        {
            grid.SelectedRows.Clear();
            grid.SelectedObjects.Clear();
            foreach (GridRowEntry r in rows)
            {
                grid.SelectedRows.Add(r.Row);
                foreach (IGridObject o in r.Row.GetObjects().Where(o => o.StartTime < endMs && o.StartTime + o.Duration > startMs))
                    grid.SelectedObjects.Add(o);
            }
            grid.SelStartMs = startMs;
            grid.SelEndMs = endMs;
            grid.CursorMs = startMs;
            grid.Invalidate();
            RaiseSelectionChanged();
        }

        private List<IGridObject> SelectedObjects()
        {
            return activeGrid.SelectedObjects.ToList();
        }
        #endregion

        #region Inserting
        /// <summary>
        /// Inserts the action over the selected span of the selected rows, or over the next half
        /// second from the cursor when no span is selected.
        /// </summary>
        public void doInsert(InsertingAction action)
        {
            int start, duration;
            SelectedSpan(out start, out duration);
            InsertEvents(SelectedEntries(), start, duration, action);
        }

        /// <summary>
        /// The swept span (true), or with nothing swept 500 ms at the cursor (false).
        /// </summary>
        private bool SelectedSpan(out int start, out int duration)
        {
            if (activeGrid.SelStartMs >= 0 && activeGrid.SelEndMs > activeGrid.SelStartMs)
            {
                start = activeGrid.SelStartMs;
                duration = activeGrid.SelEndMs - activeGrid.SelStartMs;
                return true;
            }
            else
            {
                start = activeGrid.CursorMs;
                duration = 500;
                return false;
            }
        }

        private void InsertEvents(List<GridRowEntry> rows, int start, int duration, InsertingAction action)
        {
            if (rows.Count == 0 || duration <= 0) return;
            int trans = control.BeginTransaction();
            foreach (GridRowEntry entry in rows)
            {
                // An item row stands for all its segments; an item with none takes the event itself.
                List<IGridRow> targets = entry.Row is IGridDisplay && ((IGridDisplay)entry.Row).GetRows().Count > 0 ? ((IGridDisplay)entry.Row).GetRows() : new List<IGridRow> { entry.Row };
                foreach (IGridRow target in targets)
                {
                    if (target is IGridDisplay) continue;
                    Event evt = CreateEvent(target, start, duration, action);
                    if (evt != null && target.GetObjectsAt(start, start + duration, false, false).Count == 0)
                        control.Execute(new AddEvent_Cmd(target, evt), trans);
                }
            }
            show.Modified = true;
            InvalidateGrids();
        }

        private Event CreateEvent(IGridRow row, int start, int duration, InsertingAction action)
        {
            switch (action)
            {
                case InsertingAction.ON: return new EventOn(row, start, duration, 255, CurrentColour);
                case InsertingAction.ON_25: return new EventOn(row, start, duration, 64, CurrentColour);
                case InsertingAction.ON_50: return new EventOn(row, start, duration, 128, CurrentColour);
                case InsertingAction.ON_75: return new EventOn(row, start, duration, 191, CurrentColour);
                case InsertingAction.FADE_UP: return new EventFade(row, start, duration, 0, 255, CurrentColour);
                case InsertingAction.FADE_DOWN: return new EventFade(row, start, duration, 255, 0, CurrentColour);
                case InsertingAction.FLICKER: return new EventOn(row, start, duration, 255, CurrentColour, EffectType.Flicker, 5);
                case InsertingAction.SPARKLE: return new EventOn(row, start, duration, 255, CurrentColour, EffectType.Sparkle, 5);
                case InsertingAction.TWINKLE: return new EventOn(row, start, duration, 255, CurrentColour, EffectType.Twinkle, 5);
            }
            return null;
        }

        /// <summary>
        /// The item (display or pixel item) the selection is on: a selected item row, or the item
        /// of a selected segment.
        /// </summary>
        private IGridDisplay SelectedItem()
        {
            GridRowEntry entry = SelectedEntries().FirstOrDefault();
            if (entry == null) return null;
            if (entry.Level == 0) return entry.Row as IGridDisplay;
            return entry.Parent;
        }

        /// <summary>
        /// Adds an animation of the action's kind over the selected span of the selected item, in
        /// the current colour (or a copy of the given one), and builds its events in the background:
        /// a new one only after OK in the editor that opens, so Cancel there adds and removes nothing (null).
        /// </summary>
        public Animation AddAnimation(Animation template, InsertingAction action)
        {
            IGridDisplay item = template != null ? template.Owner : SelectedItem();
            if (item == null || show.GetRow(item.Name) == null) return null;
            int start, duration;
            if (!SelectedSpan(out start, out duration)) duration = 2000;
            Animation anim = template;
            if (anim == null)
            {
                switch (action)
                {
                    case InsertingAction.CYCLE: anim = new Animation_CYCLE(item, start, duration, CurrentColour); break;
                    case InsertingAction.ANIMATION_2D: anim = new Animation2D(item, start, duration); break;
                    case InsertingAction.PATTERN: anim = new AnimationPattern(item, start, duration); break;
                    case InsertingAction.FRAME: anim = new FrameAnimation(item, start, duration); break;
                    case InsertingAction.ANIMATED_IMAGE: anim = new AnimatedImage(item, start, duration); break;
                    case InsertingAction.SWEEP: anim = new AnimationSweep(item, start, duration, CurrentColour); break;
                    case InsertingAction.LIPSYNC: anim = new AnimationLipSync(item, start, duration); break;
                    case InsertingAction.MORSE: anim = new Animation_MorseCode(item) { Text = "SOS" }; break;
                    case InsertingAction.TRANSITION: anim = new Animation_Transition(item); break;
                    default: anim = new Animation_ON(item, start, duration, CurrentColour); break;
                }
                // (one made without a span, e.g. Morse Code, is placed on the selected span as
                // those made with it are, whatever user events the item's rows hold there)
                if (anim.StartTime != start || anim.Duration != duration)
                {
                    anim.ChangeStartTime(start, false);
                    anim.Duration = duration;
                }
                if (anim.Colours == null || anim.Colours.Count == 0)
                    anim.Colours = action == InsertingAction.TRANSITION ? new List<Color> { CurrentColour, Color.Black } : new List<Color> { CurrentColour };
            }
            control.Execute(new AddAnimation_Cmd(show, item.Name, anim), null);
            if (template != null)
                BackgroundBuilder.AddItemForRebuild(anim);
            InvalidateGrids();
            if (template == null && EditObject(anim, true) != DialogResult.OK)
            {
                DiscardInsert(anim);
                return null;
            }
            return anim;
        }

        /// <summary>
        /// Adds the pixel effect named by tag, in a layer of its own, over the selected span of
        /// the selected pixel item or aux row; Cancel in its editor adds nothing.
        /// </summary>
        public void doInsertPixelEffect(string tag)
        {
            IGridDisplay item = SelectedItem();
            IGridRow row = item as IGridRow ?? SelectedEntries().Select(e => e.Row).FirstOrDefault();
            if (row == null) return;
            int start, duration;
            if (!SelectedSpan(out start, out duration)) duration = 2000;
            if (row is PixelItem)
            {
                AnimationPixelEffect anim = new AnimationPixelEffect((PixelItem)row, start, duration);
                PixelEffectLayer layer = new PixelEffectLayer { Name = "Layer 1", ParentGrid = anim };
                anim.Add(layer);
                IPlayPixelEffect effect = PixelUtilities.PixelEffectFactory(tag, layer, start, duration);
                if (effect == null) return;
                layer.Add((IGridObject)effect);
                control.Execute(new AddAnimation_Cmd(show, row.Name, anim), null);
                if (EditObject(anim) != DialogResult.OK)
                    DiscardInsert(anim);
            }
            else
            {
                IPlayPixelEffect effect = PixelUtilities.PixelEffectFactory(tag, row, start, duration);
                if (effect == null) return;
                control.Execute(new AddEvent_Cmd(row, (IGridObject)effect), null);
                if (EditObject((IGridObject)effect) != DialogResult.OK)
                    DiscardInsert();
            }
            InvalidateGrids();
        }

        /// <summary>
        /// Cancel in the editor opened after an insert (never built): the insert is undone and left
        /// on neither stack, once any background build under way is done. Removing an animation
        /// clears every event of its item over its span, so the events that were there are put back.
        /// </summary>
        private void DiscardInsert(Animation anim = null)
        {
            BackgroundBuilder.WaitForRebuild(false);
            List<IGridObject> kept = anim == null ? new List<IGridObject>() : anim.Owner.GetRows().SelectMany(r => r.GetObjectsAt(anim.StartTime, anim.EndTime, true, false)).ToList();
            control.Discard();
            kept.Where(o => !o.ParentRow.GetObjectsAt(anim.StartTime, anim.EndTime, true, false).Contains(o)).ToList().ForEach(o => o.ParentRow.Add(o));
            InvalidateGrids();
        }

        /// <summary>
        /// An aux event: the video or photo chosen in a file dialog, shown on the selected aux
        /// row's screen for the selected span. Nothing is added when the dialog is cancelled.
        /// </summary>
        public void AddAuxEvent()
        {
            GridRowEntry entry = SelectedEntries().FirstOrDefault(e => e.Row is AuxChannel);
            if (entry == null) return;
            int start, duration;
            SelectedSpan(out start, out duration);
            string file = ChooseAuxFile(null);
            if (file == null) return;
            control.Execute(new AddEvent_Cmd(entry.Row, new AuxEvent(entry.Row, start, duration, CurrentColour, file)), null);
            InvalidateGrids();
        }

        public void AddAuxChannel()
        {
            int n = 1;
            while (show.GetRow("Aux " + n) != null) n++;
            control.Execute(new AddGridRow_Cmd(show, new AuxChannel { Name = "Aux " + n, ParentGrid = show }), null);
            ReinitRows();
        }

        /// <summary>
        /// A new pixel item with the name, layout (a shape may be imported) and controllers given
        /// in the pixel item properties dialog's new-item mode, added as a row.
        /// </summary>
        public static void CreateNewPixelGroup(LorvoDex.Show.Show show, Command_Controller control)
        {
            int n = 1;
            while (show.GetRow("Pixel Item " + n) != null) n++;
            using (PixelItemPropertiesForm frm = new PixelItemPropertiesForm(true) { GridName = "Pixel Item " + n, Layout = PixelLayout.GRID, GridWidth = 16, GridHeight = 8 })
            {
                if (frm.ShowDialog() != DialogResult.OK) return;
                // (both trees are built as the grid they are drawn from)
                bool tree = frm.Layout == PixelLayout.MEGATREE || frm.Layout == PixelLayout.HALF_MEGATREE;
                PixelItem pi = new PixelItem(show, frm.GridName, frm.Controllers, tree ? PixelLayout.GRID : frm.Layout, frm.Layout == PixelLayout.SHAPE ? frm.Pixels : null, frm.GridWidth, frm.GridHeight);
                pi.Layout = frm.Layout;
                control.Execute(new AddGridRow_Cmd(show, pi), null);
            }
        }
        #endregion

        #region Editing
        public void Undo()
        {
            DateTime changed = DateTime.Now;
            if (control.CanUndo()) control.Undo();
            // (the undone commands flag the animations they change: their events are built again)
            foreach (Animation a in show.GetRows().SelectMany(r => r.GetObjects()).OfType<Animation>().Where(x => x.RebuildRequired && x.LastRebuildModification >= changed))
                BackgroundBuilder.AddItemForRebuild(a);
            InvalidateGrids();
        }

        public void Redo()
        {
            DateTime changed = DateTime.Now;
            if (control.CanRedo()) control.Redo();
            foreach (Animation a in show.GetRows().SelectMany(r => r.GetObjects()).OfType<Animation>().Where(x => x.RebuildRequired && x.LastRebuildModification >= changed))
                BackgroundBuilder.AddItemForRebuild(a);
            InvalidateGrids();
        }

        private void DeleteObjects(List<IGridObject> objects)
        {
            if (objects.Count == 0) return;
            int trans = control.BeginTransaction();
            foreach (IGridObject o in objects)
                control.Execute(new DeleteGridObject_Cmd(show, o), trans);
            activeGrid.SelectedObjects.Clear();
            show.Modified = true;
            InvalidateGrids();
        }

        public void DeleteSelectedObjects()
        {
            DeleteObjects(SelectedObjects());
        }

        public void CopySelectedToClipboard()
        {
            List<IGridObject> objects = SelectedObjects();
            if (objects.Count == 0) return;
            clipboard = objects;
            clipboardStartMs = objects.Min(o => o.StartTime);
        }

        public void CutSelectedFromClipboard()
        {
            CopySelectedToClipboard();
            DeleteSelectedObjects();
        }

        /// <summary>
        /// Pastes copies of the clipboard at the cursor: into their own rows, or with one row
        /// selected and objects from one row, into the selected row.
        /// </summary>
        public void PasteFromClipboard()
        {
            if (clipboard.Count == 0) return;
            List<GridRowEntry> selected = SelectedEntries();
            int offset = activeGrid.CursorMs - clipboardStartMs;
            int trans = control.BeginTransaction();
            foreach (IGridObject o in clipboard)
            {
                IGridRow target = selected.Count == 1 && clipboard.Select(c => c.ParentRow).Distinct().Count() == 1 ? selected[0].Row : o.ParentRow;
                if (o is Event)
                {
                    Event copy = ((Event)o).Clone();
                    copy.StartTime = o.StartTime + offset;
                    copy.SetOwner(target);
                    if (target.GetObjectsAt(copy.StartTime, copy.StartTime + copy.Duration, false, false).Count == 0)
                        control.Execute(new AddEvent_Cmd(target, copy), trans);
                }
                else if (o is Animation && target is IGridDisplay)
                {
                    Animation copy = ((Animation)o).Clone();
                    copy.Owner = (IGridDisplay)target;
                    copy.StartTime = o.StartTime + offset;
                    control.Execute(new AddAnimation_Cmd(show, target.Name, copy), trans);
                    BackgroundBuilder.AddItemForRebuild(copy);
                }
            }
            show.Modified = true;
            InvalidateGrids();
        }

        private int Step { get { return activeGrid.GridMs; } }

        public void ShuffleLeft() { MoveSelected(-Step); }
        public void ShuffleRight() { MoveSelected(Step); }

        private void MoveSelected(int amount)
        {
            List<IGridObject> objects = SelectedObjects();
            if (objects.Count == 0) return;
            int trans = control.BeginTransaction();
            // Moving right, the last one goes first so none runs into the next selected one.
            foreach (IGridObject o in amount > 0 ? objects.OrderByDescending(x => x.StartTime) : objects.OrderBy(x => x.StartTime))
            {
                // a move the object refuses is recorded nowhere, so Undo and Redo stay as they were
                int old = o.StartTime;
                UserCommand cmd = new MoveGridObject_Cmd(o, amount);
                cmd.Execute();
                if (o.StartTime != old) control.Append(cmd, trans);
            }
            Rebuild(objects);
        }

        private void Grid_ObjectDragged(IGridObject obj, int amount)
        {
            if (EditMode != EditingMode.SELECTION || amount == 0) return;
            amount = (amount / Step) * Step;
            if (amount != 0) MoveSelected(amount);
        }

        public void IncreaseDuration() { ResizeSelected(Step); }
        public void ReduceDuration() { ResizeSelected(-Step); }

        private void ResizeSelected(int amount)
        {
            List<IGridObject> objects = SelectedObjects();
            if (objects.Count == 0) return;
            int trans = control.BeginTransaction();
            foreach (IGridObject o in objects)
            {
                int old = o.Duration;
                UserCommand cmd = new ResizeGridObject_Cmd(o, amount);
                if (old + amount > 0) cmd.Execute();
                if (o.Duration != old) control.Append(cmd, trans);
            }
            Rebuild(objects);
        }

        private void Rebuild(List<IGridObject> objects)
        {
            foreach (Animation a in objects.OfType<Animation>())
                BackgroundBuilder.AddItemForRebuild(a);
            show.Modified = true;
            InvalidateGrids();
        }

        /// <summary>
        /// ALIGN_LEFT moves the selected objects to the start of the first selected one, ALIGN_RIGHT
        /// ends them at its end, MATCH_DURATION gives them its duration, ALIGN_BEATS moves each start
        /// to the nearest beat.
        /// </summary>
        public void AlignItems(string tag)
        {
            List<IGridObject> objects = SelectedObjects();
            if (objects.Count == 0) return;
            int first = objects[0].StartTime;
            int last = first + objects[0].Duration;
            List<Beat> beats = show.GetBeats();
            int trans = control.BeginTransaction();
            foreach (IGridObject o in objects)
            {
                int target = o.StartTime;
                if (tag == "ALIGN_LEFT") target = first;
                else if (tag == "ALIGN_RIGHT") target = last - o.Duration;
                else if (tag == "ALIGN_BEATS" && beats.Count > 0) target = beats.OrderBy(b => Math.Abs(b.TimeMs - o.StartTime)).First().TimeMs;
                else if (tag == "MATCH_DURATION" && o.Duration != objects[0].Duration)
                    control.Execute(new ResizeGridObject_Cmd(o, objects[0].Duration - o.Duration), trans);
                if (target != o.StartTime)
                    control.Execute(new MoveGridObject_Cmd(o, target - o.StartTime), trans);
            }
            Rebuild(objects);
        }

        /// <summary>
        /// Rebuilds the selected animations, or every animation of the show.
        /// </summary>
        public void RebuildEvents(bool all)
        {
            IEnumerable<IGridObject> objects = all ? show.GetRows().SelectMany(r => r.GetObjects()) : SelectedObjects();
            foreach (Animation a in objects.OfType<Animation>())
                BackgroundBuilder.AddItemForRebuild(a);
            InvalidateGrids();
        }
        #endregion

        #region Beats
        /// <summary>
        /// A beat at the play position while playing, or else at the cursor.
        /// </summary>
        public void InsertBeat()
        {
            int at = Player.isPlaying() && Player.Show == show ? Player.CurrentTime : activeGrid.CursorMs;
            show.AddBeat(at, EBeatType.BEAT_A, false);
            show.ShowBeats = true;
            InvalidateGrids();
        }

        /// <summary>
        /// Clears, locks or unlocks the beats of the given types over the whole show ("... ALL"),
        /// the visible screen ("... SCREEN") or the selected span ("... SELECTION").
        /// </summary>
        public void ClearBeats(string range, EBeatType beatTypes)
        {
            int start = -1, end = -1;
            if (range.EndsWith("SCREEN"))
            {
                start = activeGrid.StartMs;
                end = start + activeGrid.VisibleDurationMs;
            }
            else if (range.EndsWith("SELECTION"))
            {
                if (activeGrid.SelStartMs < 0) return;
                start = activeGrid.SelStartMs;
                end = activeGrid.SelEndMs;
            }
            if (range.StartsWith("CLEAR"))
                control.Execute(new DeleteBeats_Cmd(show, start, end, beatTypes), null);
            else
                control.Execute(new LockBeats_Cmd(show, start, end, beatTypes, range.StartsWith("LOCK")), null);
            InvalidateGrids();
        }

        /// <summary>
        /// Inserts an On ("ON") or Fade down ("FADE_DOWN") event on the selected rows at each beat
        /// of the selected span (or whole show), lasting to the next beat.
        /// </summary>
        public void AddEventsAtBeatMarkers(string type)
        {
            List<GridRowEntry> rows = SelectedEntries();
            List<Beat> beats = show.GetBeats();
            int from = activeGrid.SelStartMs >= 0 ? activeGrid.SelStartMs : 0;
            int to = activeGrid.SelEndMs > from ? activeGrid.SelEndMs : show.StartTime + show.Duration;
            beats = beats.Where(b => b.TimeMs >= from && b.TimeMs < to).ToList();
            InsertingAction action = type == "FADE_DOWN" ? InsertingAction.FADE_DOWN : InsertingAction.ON;
            for (int i = 0; i < beats.Count; i++)
            {
                int end = i + 1 < beats.Count ? beats[i + 1].TimeMs : Math.Min(to, beats[i].TimeMs + 500);
                InsertEvents(rows, beats[i].TimeMs, end - beats[i].TimeMs, action);
            }
        }
        #endregion

        #region Play
        /// <summary>
        /// Plays from startMs to endMs; an end of 0 plays to the end of the show.
        /// </summary>
        public void Play(int startMs, int endMs)
        {
            if (Player.isPlaying()) Player.Stop();
            BackgroundBuilder.WaitForRebuild(false);
            Player.Play(show, startMs, endMs, 100);
        }

        /// <summary>
        /// Plays the show's audio alone from startMs to endMs.
        /// </summary>
        public void PlayAudio(int startMs, int endMs)
        {
            string media = MediaPath();
            if (media == null) return;
            Player.rawAudio.Open(media);
            Player.rawAudio.Play(startMs, endMs);
        }

        public void Stop()
        {
            if (Player.isPlaying())
                Player.Stop();
            else
                Player.rawAudio.Stop();
        }

        public void Pause()
        {
            if (Player.isPlaying()) Player.Pause();
        }

        private void Player_showElapsedHandler(int elapsedMs)
        {
            if (Player.Show != show) return;
            foreach (MyGrid grid in new[] { topGrid, bottomGrid })
            {
                grid.PlayMs = elapsedMs;
                // The screen follows the play position.
                if (elapsedMs > grid.StartMs + grid.VisibleDurationMs || elapsedMs < grid.StartMs)
                    grid.StartMs = elapsedMs;
                grid.Invalidate();
            }
            ScrollWaves();
        }

        private void Player_showStoppingHandler()
        {
            if (Player.Show == show)
            {
                topGrid.PlayMs = bottomGrid.PlayMs = -1;
                InvalidateGrids();
            }
            Manager.AllOff();
        }
        #endregion

        #region Import and properties
        /// <summary>
        /// Adds the rows of another show file whose names this show doesn't have yet (the layout
        /// only; their events are left behind).
        /// </summary>
        public void import(string filename, BackgroundWorker worker)
        {
            LorvoDex.Show.Show other = new LorvoDex.Show.Show();
            string error;
            if (!other.Open(filename, out error, worker))
                throw new Exception(error);
            foreach (IGridRow row in other.GetRows())
            {
                if (show.GetRow(row.Name) != null) continue;
                foreach (IGridRow sub in row is IGridDisplay ? ((IGridDisplay)row).GetRows() : new List<IGridRow> { row })
                    foreach (IGridObject o in sub.GetObjects())
                        sub.Remove(o);
                foreach (IGridObject o in row.GetObjects())
                    row.Remove(o);
                row.ParentGrid = show;
                show.Add(row);
            }
            show.Modified = true;
        }

        /// <summary>
        /// The show's properties dialog; the show is reapplied once it's confirmed.
        /// </summary>
        public void ShowProperties()
        {
            CreateShowForm form = new CreateShowForm(show);
            if (form.ShowDialog() == DialogResult.OK)
                Initialise();
        }

        private void ShowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!show.Modified && !show.GetRows().Any(r => r.Modified)) return;
            DialogResult answer = MessageBoxEx.Show("Save changes to '" + Text + "'?", "Close Show", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
                e.Cancel = true;
            else if (answer == DialogResult.Yes && MdiParent is MainForm && !((MainForm)MdiParent).SaveShow(this, false))
                e.Cancel = true;
            if (!e.Cancel && Player.isPlaying() && Player.Show == show)
                Player.Stop();
        }
        #endregion
    }

    /// <summary>
    /// What the selection of a show window holds, for the effect buttons of the main form.
    /// </summary>
    public class SelectionInfo : EventArgs
    {
        public int rowsSelected;
        public bool isPixel;
        public bool isAux;
        public bool isRGB;
        public bool isPixelGrid;
    }
}
