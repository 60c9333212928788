/*
 * Draws a PixelItem's pixels on a scrollable canvas and lets the user select and move them with
 * the mouse. CalculateUnit picks a drawing unit and dot size from the pixel spacing. GetBitmapSize
 * and UpdateScrollSize turn that unit into the scroll extent, and ToScreen maps model positions to
 * client points for painting and hit testing. The mouse handlers share the selection list, the
 * band-selection state and the move snapshot: the press starts a band or a move, the mouse move
 * updates it, and the release ends it. SelectionChanged is raised only through
 * RaiseSelectionChanged, and only when the selection list was actually changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    /// <summary>
    /// Scrollable canvas that draws the pixels of a PixelItem at their X, Y positions, with their
    /// channel numbers, the wiring order and their colours. Pixels are selected by click (Ctrl adds)
    /// or by dragging a rectangle, and selected pixels can be dragged to new positions.
    /// Grid-like items (pixels 1 unit apart) are drawn 30 screen pixels per unit; items with larger
    /// coordinates, such as webcam scans, are drawn 1 screen pixel per unit.
    /// </summary>
    public class PixelLayoutControl : ScrollableControl
    {
        /// <summary>
        /// Raised after the selection list has changed. Handlers read the new selection from
        /// SelectedLEDs.
        /// </summary>
        public delegate void SelectionChanged(object sender);
        public event SelectionChanged OnSelectionChanged;

        public delegate void PixelClicked(object sender, Pixel pixel, MouseEventArgs e);
        /// <summary>
        /// Raised on every mouse press; pixel is null when the press missed every pixel.
        /// </summary>
        public event PixelClicked OnPixel_Click;

        private const int GridSpacing = 30;
        /// <summary>
        /// Margin on every side of the drawing, counted before scaling. It is also the largest dot
        /// size used for widely spaced items.
        /// </summary>
        private const int Border = 20;

        private PixelItem pixelItem;
        /// <summary>
        /// One list instance for the control's whole life. SelectedLEDs hands out this same list,
        /// so outside changes show at the next paint but raise no event.
        /// </summary>
        private List<Pixel> selectedLEDs = new List<Pixel>();
        private float scaleFactor = 1f;
        private bool scaleToFit;
        /// <summary>
        /// Screen pixels per model unit at scale 1. Only CalculateUnit sets it: 30 for grids, 1 for
        /// widely spaced items.
        /// </summary>
        private int unit = GridSpacing;
        private int ledSize = 12;

        /// <summary>
        /// Non-null only while a band selection is being dragged. It holds the press point, and
        /// band holds the normalized rectangle in client coordinates.
        /// </summary>
        private Point? bandStart;
        private Rectangle band;
        private Point moveStart;
        /// <summary>
        /// Non-null only while selected pixels are being dragged. It maps each pixel to its X, Y at
        /// the press, so every mouse move offsets from the start position instead of adding up
        /// deltas.
        /// </summary>
        private Dictionary<Pixel, Point> moveOrigins;

        /// <summary>
        /// Picked by ctrlIdx modulo 6, so a seventh controller (ctrlIdx 6) reuses DodgerBlue.
        /// </summary>
        private static readonly Color[] ControllerColours = { Color.DodgerBlue, Color.LimeGreen, Color.Orange, Color.Violet, Color.Cyan, Color.Gold };

        public PixelLayoutControl()
        {
            // Double buffering keeps full repaints during drags from flickering, and ResizeRedraw
            // repaints the whole control on every resize.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.BackColor = Color.Black;
            this.AllowSelect = true;
        }

        public List<Pixel> SelectedLEDs
        {
            get { return selectedLEDs; }
        }

        public bool DisplayLedId { get; set; }
        public bool DisplayWiring { get; set; }
        public bool DisplayColours { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSelect { get; set; }
        /// <summary>
        /// Colours come from colourForScreenOnly rather than colour.
        /// </summary>
        public bool useScreenOnly { get; set; }
        public ToolStripStatusLabel StatusBarLabel { get; set; }
        /// <summary>
        /// Free text the host keeps with the control.
        /// </summary>
        public string UserSettings { get; set; }

        public float ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                // Zero or negative values are ignored, but the scroll size is still recomputed.
                // While ScaleToFit is on, UpdateScrollSize overwrites the stored value anyway.
                if (value > 0)
                    scaleFactor = value;
                UpdateScrollSize();
            }
        }

        /// <summary>
        /// While set, the scale follows the control's size so the whole item is shown.
        /// </summary>
        public bool ScaleToFit
        {
            get { return scaleToFit; }
            set
            {
                scaleToFit = value;
                UpdateScrollSize();
            }
        }

        /// <summary>
        /// Replaces the item, empties the selection without raising OnSelectionChanged, and
        /// recomputes unit and scroll size.
        /// </summary>
        public void Init(PixelItem pixelItem)
        {
            this.pixelItem = pixelItem;
            selectedLEDs.Clear();
            Redraw();
        }

        public void Redraw()
        {
            CalculateUnit();
            UpdateScrollSize();
        }

        /// <summary>
        /// The size of the drawing at a scale of 1.
        /// </summary>
        public Size GetBitmapSize()
        {
            CalculateUnit();
            if (pixelItem == null || pixelItem.Pixels.Count == 0)
                return new Size(2 * Border, 2 * Border);
            // Only the largest X and Y count, measured from 0. For example, a grid with max X 9
            // and max Y 4 at unit 30 gives 9*30+40 = 310 by 4*30+40 = 160.
            return new Size(pixelItem.Pixels.Max(p => p.X) * unit + 2 * Border, pixelItem.Pixels.Max(p => p.Y) * unit + 2 * Border);
        }

        /// <summary>
        /// The nearest distance from the first pixel picks the drawing unit, as the LED preview does.
        /// </summary>
        private void CalculateUnit()
        {
            // Defaults are restored on every call, so an item that was replaced or edited never
            // keeps an earlier unit.
            unit = GridSpacing;
            ledSize = 12;
            if (pixelItem == null || pixelItem.Pixels.Count < 2)
                return;
            Pixel first = pixelItem.Pixels[0];
            double minDistance = -1;
            // Distances are measured only from the first pixel, not between every pair. Pixels at
            // the same spot as the first (d = 0) are skipped, and if all of them are, minDistance
            // stays -1 and the defaults remain.
            foreach (Pixel p in pixelItem.Pixels.Skip(1))
            {
                double d = Math.Sqrt(Math.Pow(p.X - first.X, 2) + Math.Pow(p.Y - first.Y, 2));
                if (d > 0 && (minDistance < 0 || d < minDistance))
                    minDistance = d;
            }
            // A grid with neighbours 1 apart gives 1 and keeps unit 30 and dot size 12. A spacing
            // of 40 gives unit 1 and dot size min(20, 24) = 20, while a spacing of 5 gives max(4,
            // 3) = 4.
            if (minDistance > 2)
            {
                unit = 1;
                ledSize = Math.Max(4, Math.Min(Border, (int)(minDistance * 0.6)));
            }
        }

        private void UpdateScrollSize()
        {
            Size size = GetBitmapSize();
            if (scaleToFit && ClientSize.Width > 0 && ClientSize.Height > 0)
                scaleFactor = Math.Min((float)ClientSize.Width / size.Width, (float)ClientSize.Height / size.Height);
            this.AutoScrollMinSize = new Size((int)(size.Width * scaleFactor), (int)(size.Height * scaleFactor));
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (scaleToFit)
                UpdateScrollSize();
        }

        private PointF ToScreen(Pixel p)
        {
            // AutoScrollPosition is zero or negative, so adding it shifts content up and left. For
            // example, X 3 at unit 30, scale 2 and scroll X -100 gives (20+90)*2-100 = 120.
            return new PointF((Border + p.X * unit) * scaleFactor + AutoScrollPosition.X, (Border + p.Y * unit) * scaleFactor + AutoScrollPosition.Y);
        }

        private PointF ToModel(Point pt)
        {
            // The inverse of ToScreen, but the result is still multiplied by unit. Callers divide
            // by unit to get model coordinates.
            return new PointF((pt.X - AutoScrollPosition.X) / scaleFactor - Border, (pt.Y - AutoScrollPosition.Y) / scaleFactor - Border);
        }

        private Pixel PixelAt(Point pt)
        {
            if (pixelItem == null)
                return null;
            // The hit radius is half the drawn dot, at least 3, plus 1 pixel of slack. For
            // example, dot size 12 at scale 0.5 gives max(3, 3)+1 = 4.
            float radius = Math.Max(ledSize * scaleFactor / 2, 3) + 1;
            Pixel nearest = null;
            double best = double.MaxValue;
            foreach (Pixel p in pixelItem.Pixels)
            {
                PointF c = ToScreen(p);
                double d = Math.Sqrt(Math.Pow(c.X - pt.X, 2) + Math.Pow(c.Y - pt.Y, 2));
                // When hit circles overlap, the closest centre wins; on equal distance, the pixel
                // earlier in the list is kept.
                if (d <= radius && d < best)
                {
                    best = d;
                    nearest = p;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Unwired pixels show "-". With more than one controller the label is prefixed by the
        /// 1-based controller number, so ctrlIdx 1 with channel 15 shows "2:15".
        /// </summary>
        private string PixelLabel(Pixel p)
        {
            if (p.ctrlIdx < 0)
                return "-";
            if (pixelItem.controllers.Count > 1)
                return (p.ctrlIdx + 1).ToString() + ":" + p.channelId.ToString();
            return p.channelId.ToString();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (pixelItem == null)
                return;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The dot size never falls below 3 screen pixels, so pixels stay visible at very small
            // scales.
            float size = Math.Max(ledSize * scaleFactor, 3);

            if (DisplayWiring)
            {
                // Lines follow the channel order of each controller; a square marks its first pixel.
                List<Pixel> wired = pixelItem.Pixels.Where(p => p.ctrlIdx >= 0).OrderBy(p => p.ctrlIdx).ThenBy(p => p.channelId).ToList();
                for (int i = 0; i < wired.Count; i++)
                {
                    Color colour = ControllerColours[wired[i].ctrlIdx % ControllerColours.Length];
                    PointF c = ToScreen(wired[i]);
                    // This relies on the sort grouping pixels by ctrlIdx: a change of ctrlIdx from
                    // the previous entry marks the first pixel of the next controller's run, so no
                    // line joins two controllers.
                    if (i == 0 || wired[i - 1].ctrlIdx != wired[i].ctrlIdx)
                    {
                        using (Pen pen = new Pen(colour, 2))
                            g.DrawRectangle(pen, c.X - size * 0.8f, c.Y - size * 0.8f, size * 1.6f, size * 1.6f);
                    }
                    else
                    {
                        using (Pen pen = new Pen(colour))
                            g.DrawLine(pen, ToScreen(wired[i - 1]), c);
                    }
                }
            }

            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                foreach (Pixel p in pixelItem.Pixels)
                {
                    PointF c = ToScreen(p);
                    RectangleF r = new RectangleF(c.X - size / 2, c.Y - size / 2, size, size);
                    Color fill;
                    // Without DisplayColours, the fill only tells wired pixels (grey) from unwired
                    // ones (dark red).
                    if (DisplayColours)
                        fill = useScreenOnly ? p.colourForScreenOnly : p.colour;
                    else
                        fill = p.ctrlIdx < 0 ? Color.DarkRed : Color.DimGray;
                    using (SolidBrush brush = new SolidBrush(fill))
                        g.FillEllipse(brush, r);

                    bool selected = selectedLEDs.Contains(p);
                    using (Pen pen = new Pen(selected ? Color.Yellow : (p.ctrlIdx < 0 ? Color.Red : Color.Gray), selected ? 2 : 1))
                        g.DrawEllipse(pen, r);

                    if (DisplayLedId)
                        g.DrawString(PixelLabel(p), font, Brushes.White, c.X + size / 2, c.Y + size / 2);
                }
            }

            // The band is drawn last, so it stays on top of the pixels.
            if (bandStart.HasValue)
            {
                using (Pen pen = new Pen(Color.White) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(pen, band);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The control takes focus on every press, so mouse-wheel scrolling reaches it
            // afterwards.
            this.Focus();
            Pixel hit = PixelAt(e.Location);

            // Raised before the AllowSelect and button checks, so right clicks and presses with
            // selection disabled are still reported.
            if (OnPixel_Click != null)
                OnPixel_Click(this, hit, e);

            if (!AllowSelect || e.Button != MouseButtons.Left || pixelItem == null)
                return;

            bool add = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            if (hit != null)
            {
                if (add)
                {
                    // With Ctrl held, a click toggles the hit pixel: it is removed if it was
                    // selected, otherwise added.
                    if (!selectedLEDs.Remove(hit))
                        selectedLEDs.Add(hit);
                    RaiseSelectionChanged();
                }
                else if (!selectedLEDs.Contains(hit))
                {
                    selectedLEDs.Clear();
                    selectedLEDs.Add(hit);
                    RaiseSelectionChanged();
                }
                // A plain click on an already selected pixel keeps the whole selection, so the
                // group can be dragged. A Ctrl click that just deselected the hit pixel starts no
                // move.
                if (AllowMove && selectedLEDs.Contains(hit))
                {
                    moveStart = e.Location;
                    moveOrigins = selectedLEDs.ToDictionary(p => p, p => new Point(p.X, p.Y));
                }
            }
            else
            {
                // A press on empty space clears the selection unless Ctrl is held. The band then
                // adds to whatever selection remains.
                if (!add && selectedLEDs.Count > 0)
                {
                    selectedLEDs.Clear();
                    RaiseSelectionChanged();
                }
                bandStart = e.Location;
                band = new Rectangle(e.Location, Size.Empty);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pixelItem == null)
                return;

            if (moveOrigins != null)
            {
                // The mouse offset is turned into whole model units and rounded, which snaps the
                // move. For example, 44 pixels at scale 1 and unit 30 gives 1.47, rounded to 1; at
                // unit 1 and scale 2 it gives 22.
                int dx = (int)Math.Round((e.X - moveStart.X) / scaleFactor / unit);
                int dy = (int)Math.Round((e.Y - moveStart.Y) / scaleFactor / unit);
                foreach (var origin in moveOrigins)
                {
                    // Positions are clamped at 0. Because offsets apply to the saved origins,
                    // dragging back restores pixels that were clamped on the way.
                    origin.Key.X = Math.Max(0, origin.Value.X + dx);
                    origin.Key.Y = Math.Max(0, origin.Value.Y + dy);
                }
                Invalidate();
            }
            else if (bandStart.HasValue)
            {
                // Normalizes the rectangle so dragging up or left from the press still gives a
                // positive width and height.
                band = Rectangle.FromLTRB(Math.Min(bandStart.Value.X, e.X), Math.Min(bandStart.Value.Y, e.Y), Math.Max(bandStart.Value.X, e.X), Math.Max(bandStart.Value.Y, e.Y));
                Invalidate();
            }

            if (StatusBarLabel != null)
            {
                Pixel p = PixelAt(e.Location);
                PointF m = ToModel(e.Location);
                if (p != null)
                    StatusBarLabel.Text = p.Name + " at " + p.X.ToString() + ", " + p.Y.ToString() + (p.ctrlIdx < 0 ? " - not wired" : " - controller " + (p.ctrlIdx + 1).ToString() + " channel " + p.channelId.ToString());
                else
                    StatusBarLabel.Text = ((int)Math.Round(m.X / unit)).ToString() + ", " + ((int)Math.Round(m.Y / unit)).ToString() + "   " + selectedLEDs.Count.ToString() + " selected";
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (moveOrigins != null)
            {
                moveOrigins = null;
                // Redraw rather than Invalidate, because moved pixels can change the item's extent
                // and, through CalculateUnit, the unit itself.
                Redraw();
            }
            if (bandStart.HasValue)
            {
                bandStart = null;
                // A pixel counts as inside when its rounded screen centre is in the band. Already
                // selected pixels are skipped so the list holds no duplicates.
                List<Pixel> inside = pixelItem.Pixels.Where(p => band.Contains(Point.Round(ToScreen(p))) && !selectedLEDs.Contains(p)).ToList();
                if (inside.Count > 0)
                {
                    selectedLEDs.AddRange(inside);
                    RaiseSelectionChanged();
                }
                Invalidate();
            }
        }

        private void RaiseSelectionChanged()
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(this);
        }
    }
}
