/*
 * Base for objects on the drawing panel: subclasses supply painting, hit testing, cloning, region
 * tests, position and size. The base keeps the selection, visibility and repaint flags, the linked
 * display item and segments, and shared helpers. None of the flags are serialized, and
 * OnDeserialized sets the repaint and visibility flags back to true. DisplayedColours marks the
 * object for repainting, and InitModelPosition copies its centre into the show's model row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoDex.Generic;

namespace LorvoDex.Visualisation
{
    [Serializable]
    public abstract class DrawingObject
    {
        [NonSerialized]
        protected bool needsRepainting = true;

        [NonSerialized]
        protected bool selected = false;

        [NonSerialized]
        protected bool selectedFirst = false;

        [NonSerialized]
        protected bool visible = true;

        /// <summary>
        /// Non-serialized fields come back false, so loaded objects would otherwise stay hidden and
        /// unpainted; selection stays cleared.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            needsRepainting = true;
            visible = true;
        }

        public abstract void Paint(
                 PaintEventArgs e,
                 DrawingPanel panel);

        /// <summary>
        /// The parent panel is accepted but not kept by the base.
        /// </summary>
        public DrawingObject(DrawingPanel parent)
        {
        }
        public virtual void Dispose()
        {
        }
        public virtual bool Selected
        {
            set { selected = value; }
            get { return selected; }
        }

        public virtual bool SelectedFirst
        {
            set { selectedFirst = value; }
            get { return selectedFirst; }
        }
        
        public abstract DrawingObject HitTest(
                 Point pnt, DrawingPanel panel);
        public abstract DrawingObject Clone();

        public abstract bool IsInRegion(Rectangle rect, DrawingPanel panel);

        public Color[] DisplayedColours
        {
            get { return Colours; }
            set
            {
                Colours = value;
                this.needsRepainting = true;
            }
        }

        private Color[] Colours;

        public abstract Point Position
        {
            set;
            get;
        }
        public abstract Size Size
        {
            set;
            get;
        }

        public virtual Cursor GetMouseOverCursor()
        {
            return Cursors.SizeAll;
        }

        public virtual Rectangle ClientRectangle()
        {
            return new Rectangle(Position.X, Position.Y, Size.Width, Size.Height);
        }

        public virtual void Move(Point loc, DrawingPanel panel) { }
        public virtual void PlayBegin(DrawingPanel panel) { }

        /// <summary>
        /// Display Item. The item in the drawing panel to display colour for. 
        /// </summary>
        public string DisplayItem { get; set; }
        /// <summary>
        /// Display segment. The segment within the item to display colour for. 
        /// Null for none or multiple segment items. 
        /// </summary>
        public string Segment { get; set; }

        /// <summary>
        /// Builds a square tile of cells, each BulbSize pixels wide. Each column runs through the
        /// colours from top to bottom and starts one colour later than the column to its left, so
        /// three colours give c0 c1 c2, then c1 c2 c0, then c2 c0 c1.
        /// </summary>
        protected Brush CreateTexturedBrush(int BulbSize, Color[] Colours)
        {
            Bitmap b = new Bitmap(Colours.Length * BulbSize, Colours.Length * BulbSize);
            int idx = 0;
            for (int y = 0; y < Colours.Length; y++)
            {
                for (int x = 0; x < Colours.Length; x++)
                {
                    for (int i = 1; i <= BulbSize; i++)
                    {
                        for (int j = 1; j <= BulbSize; j++)
                        {

                            int xs = y * BulbSize + i - 1;
                            int ys = x * BulbSize + j - 1;
                            b.SetPixel(xs, ys, Colours[idx]);
                        }
                    }

                    if (++idx >= Colours.Length)
                        idx = 0;
                }
                // This extra step at the end of each column makes the shift; with two colours it
                // gives a checkerboard.
                if (++idx >= Colours.Length)
                    idx = 0;
            }

            // The caller owns the returned brush; an empty Colours array gives a zero-size bitmap,
            // which the Bitmap constructor rejects.
            Brush br = new TextureBrush(b);
            b.Dispose();
            return br;
        }
        /// <summary>
        /// Streams without these fields still load; the fields then hold false and null, because
        /// field initializers do not run during deserialization.
        /// </summary>
        [OptionalField]
        bool multiSegmentItem = false;
        [OptionalField]
        protected List<string> Segments = null;

        public bool MultiSegmentItem { get { return this.multiSegmentItem; } set { this.multiSegmentItem = value; } }
        public int SegmentCount { get { if (Segments == null) return 0; else return Segments.Count; } }

        /// <summary>
        /// Replaces the list with the given names in order, keeping duplicates; DrawingImage.Paint
        /// reads colours in this order for multi-segment items.
        /// </summary>
        public void SetSegmentOrder(string[] segments)
        {
            if (Segments == null)
                Segments = new List<string>();
            else
                Segments.Clear();
            foreach (string s in segments)
                Segments.Add(s);
        }

        /// <summary>
        /// Returns null, not an empty array, when no order has been set.
        /// </summary>
        public string[] GetSegmentOrder()
        {
            if (Segments == null)
                return null;
            return Segments.ToArray();
        }

        public bool NeedsRepaiting
        {
            get
            {
                return this.needsRepainting;
            }
            set
            {
                // Same lock as the flag reset in DrawingImage.Paint; the getter reads without it.
                lock (this)
                {
                    this.needsRepainting = value;
                }
            }
        }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; }
        }

        public virtual void InitModelPosition()
        {
            // Sets the model to the object's centre: position (10, 20) with size 31 by 40 gives
            // (25, 40) by integer division. Rows that are not IModel are left alone.
            IGridRow row = VisualisationForm.Instance().activeShow.GetRow(DisplayItem, Segment);
            if (row is IModel)
            {
                (row as IModel).ModelX = Position.X + Size.Width / 2;
                (row as IModel).ModelY = Position.Y + Size.Height / 2;
                (row as IModel).ModelZ = 0;
            }
        }
    }
}
