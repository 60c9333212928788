/*
 * Defines the saved layout of a drawing panel, three drawable item kinds and a dialog for picking
 * the panel's background image. DrawingRect keeps its bounds in one rectangle and rebuilds a
 * GraphicsPath on each paint, and later hit tests read that path. GrabHandle extends it into a
 * small square that either marks a line vertex or resizes its owner by an edge or corner.
 * DrawingLine stores its vertices as grab handles and turns them into a path in Init. It can also
 * split that path into equal or growing pieces, one per segment, each coloured from the active
 * show while playing. BackgroundProperties loads an image, previews it at a chosen brightness and
 * hands the filename and brightness back to its caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using LorvoDex.Generic;

namespace LorvoDex.Visualisation
{
    /// <summary>
    /// Plain field container for one saved panel; the empty public constructor lets it be created
    /// first and filled field by field afterwards.
    /// </summary>
    [Serializable()]
    public class DrawingPanelData
    {
        public string backgroundFilename;
        public int backgroundBrightness;
        public List<DrawingObject> Items = new List<DrawingObject>();
        public Dictionary<string, string> Segments = new Dictionary<string, string>();
        public int screenWidth;
        public int screenHeight;
        public float scalePreference;
        public Version ApplicationVersion;

        public DrawingPanelData()
        { }
    }

    /// <summary>
    /// Filled purple rectangle whose geometry lives only in AbsoluteRect; Position and Size read
    /// from it and ignore writes, so only Move changes it.
    /// </summary>
    [Serializable()]
    public class DrawingRect : DrawingObject
    {
        /// <summary>
        /// Rebuilt on every Paint and not serialized, so it is null after construction or loading
        /// until the first paint, and HitTest finds nothing until then.
        /// </summary>
        [NonSerialized()]
        protected GraphicsPath path;
        protected Rectangle AbsoluteRect;

        public override Point Position { 
            get { return new Point(AbsoluteRect.X, AbsoluteRect.Y); }
            set { } }

        public override Size Size { 
            get { return AbsoluteRect.Size; }
            set { } }

        public DrawingRect(int x, int y, int width, int height, DrawingPanel parent) : base(parent)
        {
                AbsoluteRect = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Copies only the rectangle; the copy is created with a null parent.
        /// </summary>
        public override DrawingObject Clone()
        {
            return new DrawingRect(AbsoluteRect.X, AbsoluteRect.Y, AbsoluteRect.Width, AbsoluteRect.Height, null);
        }

        /// <summary>
        /// Recreates path from the current rectangle each time, so the hit area matches what was
        /// last drawn.
        /// </summary>
        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            Rectangle rect = AbsoluteRect;
            path = new GraphicsPath();
            path.AddRectangle(rect);
            e.Graphics.FillPath(Brushes.Purple, path);
        }

        /// <summary>
        /// Uses the path from the last Paint, so a rectangle moved since then is still hit at its
        /// old place until the repaint that Move requests.
        /// </summary>
        public override DrawingObject HitTest(Point pnt, DrawingPanel panel)
        {
            if (path == null)
                return null;
            if (path.IsVisible(pnt))
                return this;
            return null;
        }

        /// <summary>
        /// Normalises the rectangle before testing, because one built with negative width or height
        /// has Right left of Left or Bottom above Top; for X 10 and Width -4 the edges are Left 10
        /// and Right 6, and FromLTRB gets left 6 and right 10.
        /// </summary>
        public override bool IsInRegion(Rectangle rect, DrawingPanel panel)
        {
            int top = AbsoluteRect.Top;
            int bottom = AbsoluteRect.Bottom;
            int left = AbsoluteRect.Left;
            int right = AbsoluteRect.Right;

            if (AbsoluteRect.Bottom < AbsoluteRect.Top)
            {// Definition has height rect negative
                top = AbsoluteRect.Bottom;
                bottom= AbsoluteRect.Top;
            }
            if (AbsoluteRect.Right < AbsoluteRect.Left)
            {// Definition has width rect negative
                right= AbsoluteRect.Left;
                left = AbsoluteRect.Right;
            }
            Rectangle r = Rectangle.FromLTRB(left, top, right, bottom);
            if (rect.IntersectsWith(r))
                return true;
            return false;
        }

        /// <summary>
        /// loc is an offset, not a target: each call adds it to the current corner, then asks the
        /// panel to repaint.
        /// </summary>
        public override void Move(Point loc, DrawingPanel panel)
        {
            AbsoluteRect.Location = new Point(AbsoluteRect.Location.X + loc.X, AbsoluteRect.Location.Y + loc.Y);
            panel.Invalidate();
        }
    }

    /// <summary>
    /// Small square handle. With style ALL it is a free point, used as a line vertex; with an edge
    /// or corner style it sits on its owner's bounds and dragging it resizes the owner. Its
    /// selection state is the owner's.
    /// </summary>
    [Serializable()]
    public class GrabHandle : DrawingRect
    {
        public enum GrabStyle { ALL = 0, NORTH, NORTH_EAST, EAST, SOUTH_EAST, SOUTH, SOUTH_WEST, WEST, NORTH_WEST};
        private GrabStyle style;
        /// <summary>
        /// Item this handle belongs to; Selected, SetPosition and Move all read or change it, so it
        /// must be set before any of them run.
        /// </summary>
        public DrawingObject owner;

        /// <summary>
        /// Unlike the base class, a handle's position can be written; the stored location is the
        /// handle's centre, since Paint draws the square around it.
        /// </summary>
        public override Point Position
        { get { return AbsoluteRect.Location; }
          set { AbsoluteRect.X = value.X; AbsoluteRect.Y = value.Y;}
        }

        public override Size Size
        {
            get { return AbsoluteRect.Size; }
            set { }
        }

        public override bool Selected
        {
            get { return owner.Selected; }
            set { owner.Selected = value; }
        }

        /// <summary>
        /// Free handle at a given point with style ALL: its Move shifts only itself and leaves the
        /// owner untouched.
        /// </summary>
        public GrabHandle(Point point, DrawingPanel panel, DrawingObject owner) : 
                    base(point.X, point.Y, 
                    Properties.Settings.Default.GrabHandleSize, Properties.Settings.Default.GrabHandleSize, panel)
        {
            this.owner = owner;
            this.style = GrabStyle.ALL;
        }
        /// <summary>
        /// Edge or corner handle: starts at 0,0 and is placed at once on the owner's bounds, so the
        /// owner's Position and Size must already be valid.
        /// </summary>
        public GrabHandle(DrawingPanel panel, DrawingObject owner, GrabStyle style) : 
                    base(0, 0, 
                    Properties.Settings.Default.GrabHandleSize, Properties.Settings.Default.GrabHandleSize, panel)
        {
            this.owner = owner;
            this.style = style;
            SetPosition();
        }

        /// <summary>
        /// Places the handle on an edge midpoint or corner of the owner. An owner at (100,50) sized
        /// 40x20 gives NORTH (120,50), EAST (140,60) and SOUTH_EAST (140,70). Style ALL matches no
        /// case and keeps the position as it was.
        /// </summary>
        private void SetPosition()
        {
            Point pos = owner.Position;
            Size size = owner.Size;
            switch(style)
            {
                case GrabStyle.NORTH:
                    Position = new Point(pos.X + size.Width / 2, pos.Y);
                    break;
                case GrabStyle.EAST:
                    Position = new Point(pos.X + size.Width, pos.Y + size.Height / 2);
                    break;
                case GrabStyle.SOUTH:
                    Position = new Point(pos.X + size.Width / 2, pos.Y + size.Height);
                    break;
                case GrabStyle.WEST:
                    Position = new Point(pos.X, pos.Y + size.Height / 2);
                    break;
                case GrabStyle.NORTH_WEST:
                    Position = new Point(pos.X, pos.Y);
                    break;
                case GrabStyle.NORTH_EAST:
                    Position = new Point(pos.X + size.Width, pos.Y );
                    break;
                case GrabStyle.SOUTH_EAST:
                    Position = new Point(pos.X + size.Width, pos.Y + size.Height);
                    break;
                case GrabStyle.SOUTH_WEST:
                    Position = new Point(pos.X, pos.Y + size.Height);
                    break;
            }
        }

        /// <summary>
        /// Draws a square of the configured size centred on the stored point, so the grab area
        /// reaches half the size on each side of the exact vertex or edge point; the rebuilt path
        /// is also the hit area.
        /// </summary>
        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            Rectangle rect = AbsoluteRect;
            int size = Properties.Settings.Default.GrabHandleSize;
            rect.Location = new Point(rect.Location.X - size / 2, rect.Location.Y - size / 2);
            rect.Width = size;
            rect.Height = size;
            path = new GraphicsPath();
            path.AddRectangle(rect);
            using (SolidBrush brush = new SolidBrush(Properties.Settings.Default.GrabHandleColour))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(Pens.Black, path);
            }
        }

        /// <summary>
        /// Moves the handle by the offset, then adjusts the owner so the opposite edge stays put.
        /// For NORTH with loc.Y -5, the owner's top rises 5 and its height grows by 5. EAST and
        /// SOUTH change only the size, because the owner's origin already lies on the fixed side.
        /// Style ALL changes only the handle.
        /// </summary>
        public override void Move(Point loc, DrawingPanel panel)
        {
            AbsoluteRect.Location = new Point(AbsoluteRect.Location.X + loc.X, AbsoluteRect.Location.Y + loc.Y);
            Point pos = owner.Position;
            Size size = owner.Size;
            switch (style)
            {
                case GrabStyle.NORTH:
                    owner.Position = new Point(pos.X, pos.Y + loc.Y);
                    owner.Size = new Size(size.Width, size.Height - loc.Y);
                    break;
                case GrabStyle.EAST:
                    owner.Size = new Size(size.Width + loc.X, size.Height);
                    break;
                case GrabStyle.SOUTH:
                    owner.Size = new Size(size.Width, size.Height + loc.Y);
                    break;
                case GrabStyle.WEST:
                    owner.Position = new Point(pos.X + loc.X, pos.Y);
                    owner.Size = new Size(size.Width - loc.X, size.Height);
                    break;
                case GrabStyle.NORTH_EAST:
                    owner.Position = new Point(pos.X, pos.Y + loc.Y);
                    owner.Size = new Size(size.Width + loc.X, size.Height - loc.Y);
                    break;
                case GrabStyle.SOUTH_EAST:
                    owner.Size= new Size(size.Width + loc.X, size.Height + loc.Y);
                    break;
                case GrabStyle.SOUTH_WEST:
                    owner.Position = new Point(pos.X + loc.X, pos.Y);
                    owner.Size = new Size(size.Width - loc.X, size.Height + loc.Y);
                    break;
                case GrabStyle.NORTH_WEST:
                    owner.Position = new Point(pos.X + loc.X, pos.Y + loc.Y);
                    owner.Size = new Size(size.Width - loc.X, size.Height - loc.Y);
                    break;

            }
            panel.Invalidate();
        }

        /// <summary>
        /// Call after the owner's bounds change elsewhere so the handle follows the new bounds.
        /// </summary>
        public void OwnerResized()
        {
            SetPosition();
        }

        /// <summary>
        /// The cursor shows the axis the handle resizes along; opposite handles share a cursor, and
        /// a free handle shows a cross.
        /// </summary>
        public override Cursor GetMouseOverCursor()
        {
            Cursor c = Cursors.Default;
            switch (style)
            {
                case GrabStyle.NORTH:
                case GrabStyle.SOUTH:
                    c = Cursors.SizeNS;
                    break;
                case GrabStyle.EAST:
                case GrabStyle.WEST:
                    c = Cursors.SizeWE;
                    break;
                case GrabStyle.NORTH_EAST:
                case GrabStyle.SOUTH_WEST:
                    c = Cursors.SizeNESW;
                    break;
                case GrabStyle.SOUTH_EAST:
                case GrabStyle.NORTH_WEST:
                    c = Cursors.SizeNWSE;
                    break;
                case GrabStyle.ALL:
                    c = Cursors.Cross;
                    break;
             }
            return c;
        }
    }

    /// <summary>
    /// Polyline through its grab handles, drawn as a dashed stroke. The handles are the only stored
    /// geometry; points, path and the per-segment paths are derived from them in Init and are not
    /// serialized.
    /// </summary>
    [Serializable()]
    public class DrawingLine : DrawingObject
    {
        [NonSerialized()]
        protected GraphicsPath path;
        /// <summary>
        /// Vertices in drawing order; index 0 supplies Position.
        /// </summary>
        List<GrabHandle> grabHandle = new List<GrabHandle>();
        [NonSerialized]
        List<Point> points = new List<Point>();
        /// <summary>
        /// Pieces cut by Split, one list per segment. Every vertex change sets this to null so that
        /// InitModelPosition cannot use stale pieces.
        /// </summary>
        [NonSerialized]
        private List<List<PointF>> linePoints;
        [NonSerialized]
        private List<GraphicsPath> gSegPath;
        /// <summary>
        /// Pen width, used both for the stroke and for hit testing.
        /// </summary>
        public float bulbHeight { get; set; }
        /// <summary>
        /// Dash and gap lengths of the stroke pattern. GDI+ scales dash entries by the pen width,
        /// so with bulbHeight 4 the defaults of 1 and 1 draw 4-pixel dashes with 4-pixel gaps.
        /// </summary>
        public float bulbWidth { get; set; }
        public float bulbSpacing { get; set; }
        /// <summary>
        /// When true, Split gives later segments longer pieces instead of equal ones.
        /// </summary>
        public Boolean usePerspective { get; set; }

        public override Point Position
        {
            get
            {
                if (grabHandle.Count == 0)
                    return new Point(0, 0);
                return grabHandle[0].Position;
            }
            set { }
        }

        /// <summary>
        /// Reads the first handle, so unlike Position it throws on a line with no vertices.
        /// </summary>
        public override Size Size
        {
            get { return grabHandle[0].Size; }
            set { }
        }

        /// <summary>
        /// Bounds of the last built path grown by 3 pixels per side, so bounds 10,10,50x0 become
        /// 7,7,56x6. Needs path, which exists only after Init.
        /// </summary>
        public override Rectangle ClientRectangle()
        {
            RectangleF rf = path.GetBounds();
            rf.Inflate(3, 3);
            return Rectangle.Round(rf);
        }

        /// <summary>
        /// Two-vertex line whose vertex handles use style ALL, so dragging one moves only that
        /// vertex.
        /// </summary>
        public DrawingLine(int x1, int y1, int x2, int y2, DrawingPanel parent, float lineThickness) : base(parent)
        {
            usePerspective = false;
            bulbHeight = lineThickness;
            bulbSpacing = 1;
            bulbWidth = 1;
            grabHandle.Add(new GrabHandle( new Point(x1, y1), parent, this));
            grabHandle.Add(new GrabHandle(new Point(x2, y2), parent, this));
            linePoints = null;
            // needsRepainting is set and cleared under lock(this), the same lock Paint takes.
            lock(this)
            {
                needsRepainting = true;
            }
        }

        /// <summary>
        /// Starts with one vertex; further vertices come from Addpoint.
        /// </summary>
        public DrawingLine(int x , int y, DrawingPanel parent, float lineThickness) : base(parent)
        {
            usePerspective = false;
            bulbHeight = lineThickness;
            bulbSpacing = 1;
            bulbWidth = 1;
            grabHandle.Add(new GrabHandle(new Point(x, y), parent, this));
            linePoints = null;
            lock (this)
            {
                needsRepainting = true;
            }
        }

        public override DrawingObject Clone()
        {
            throw new Exception("DrawingLine Clone - Not implemented");
        }

        /// <summary>
        /// Appends a vertex and returns its handle so the caller can keep moving it.
        /// </summary>
        public GrabHandle Addpoint(int x, int y, DrawingPanel parent)
        {
            GrabHandle handle = new GrabHandle(new Point(x, y), parent, this);
            grabHandle.Add(handle);
            linePoints = null;
            lock (this)
            {
                needsRepainting = true;
            }
            return handle;
        }

        /// <summary>
        /// Drops the newest vertex; throws when there are none.
        /// </summary>
        public void RemoveLastPoint()
        {
            linePoints = null;
            lock (this)
            {
                needsRepainting = true;
            }
            grabHandle.RemoveAt(grabHandle.Count - 1);
        }

        /// <summary>
        /// Builds the paths at the start of playback, since during playback Paint rebuilds them
        /// only when path is missing.
        /// </summary>
        public override void PlayBegin(DrawingPanel panel)
        {
            Init(panel);
        }

        /// <summary>
        /// Rebuilds all derived geometry from the handles. It disposes the old paths, copies the
        /// handle positions to points and makes one path through all of them. For a multi-segment
        /// item with at least two vertices it then splits the polyline into one piece per segment
        /// and builds a path per piece, stopping early if Split returned fewer pieces.
        /// </summary>
        private void Init(DrawingPanel panel)
        {
            if(path != null)
                path.Dispose();
            if (gSegPath == null)
                gSegPath = new List<GraphicsPath>();
            else
                if (gSegPath.Count > 0)
                {
                    foreach (GraphicsPath p in gSegPath)
                        p.Dispose();
                    gSegPath.Clear();
                }

            points = new List<Point>();
            foreach (GrabHandle r in grabHandle)
            {
                points.Add(r.Position);
            }

            path = new GraphicsPath();
            path.AddLines(points.ToArray());

            if (MultiSegmentItem && Segments != null && Segments.Count > 0 && points.Count > 1)
            {
                linePoints = Split(points.ToArray(), Segments.Count);
                gSegPath = new List<GraphicsPath>();
                for (int i = 0; i < Segments.Count; i++)
                {
                    if (i == linePoints.Count)
                        break;
                    GraphicsPath g = new GraphicsPath();
                    g.AddLines(linePoints[i].ToArray());
                    gSegPath.Add(g);
                }
            }
        }

        /// <summary>
        /// Clears needsRepainting first. Geometry is rebuilt on every designer paint, but while
        /// playing only when missing, so playback frames reuse the paths built by PlayBegin.
        /// </summary>
        public override void Paint(PaintEventArgs e, DrawingPanel panel)
        {
            try
            {
                lock (this)
                {
                    needsRepainting = false;
                }

                if(DrawingPanel.playing == false || path == null)
                    Init(panel);

                // Per-segment drawing: each piece gets its own pen from the show's colours for
                // that segment.
                if (MultiSegmentItem && Segments != null && Segments.Count > 0 && points.Count > 1)
                {
                    bool useLightColour = false;
                    VisualisationForm visualisationForm = VisualisationForm.Instance();
                    List<List<Color>> colourSets = new List<List<Color>>();
                    for (int i = 0; i < Segments.Count; i++)
                        colourSets.Add(visualisationForm.activeShow.GetColour(DisplayItem, Segments[i]));
                    
                    for (int i = 0; i < Segments.Count; i++)
                    {
                        Pen pen;
                        Brush textureBrush = null;
                        List<Color> colour = colourSets[i];

                        // In the designer the pieces alternate between the designer colour and
                        // white, starting with the designer colour, so neighbouring segments can
                        // be told apart.
                        if (!DrawingPanel.playing)
                        {
                            if (useLightColour)
                                pen = new Pen(Color.White, bulbHeight);
                            else
                                pen = new Pen(Properties.Settings.Default.DesignerLightColor, bulbHeight);
                            useLightColour = !useLightColour;
                        }
                        else if (colour.Count == 1)
                        {
                            // While playing, an empty colour is drawn black.
                            if(colour[0] == Color.Empty)
                                pen = new Pen(Color.Black, bulbHeight);
                            else
                                pen = new Pen(colour[0], bulbHeight);
                        }
                        else if (colour.Count == 0)
                            pen = new Pen(Color.Black, bulbHeight);
                        else
                        {
                            // Several colours for one segment are combined into a textured brush.
                            textureBrush = CreateTexturedBrush(10, colour.ToArray());
                            pen = new Pen(textureBrush, bulbHeight);
                        }
    
                        // GDI+ needs positive dash entries; the pen throws on zero or negative
                        // values.
                        float[] floats = new float[] { bulbWidth, bulbSpacing };

                        pen.DashPattern = floats;
                        // gSegPath is indexed by segment number, so Init must have made one path
                        // per segment.
                        e.Graphics.DrawPath(pen, gSegPath[i]);
                        if (textureBrush != null)
                            textureBrush.Dispose();
                        pen.Dispose();
                    }
                }
                else
                {
                    // Single-path drawing. An item with no DisplayItem draws red. A linked item
                    // draws the show's colours while playing, and otherwise the list stays empty
                    // and the designer colour is used.
                    List<Color> colour = new List<Color>();
                    if (DisplayItem == null)
                        colour.Add(Color.Red);
                    else if (DrawingPanel.playing)
                        colour = VisualisationForm.Instance().activeShow.GetColour(DisplayItem, Segment);
                    
                    
                    Pen pen;
                    Brush textureBrush = null;
                    if (colour == null || colour.Count == 0)
                        pen = new Pen(Properties.Settings.Default.DesignerLightColor, bulbHeight);
                    else if (colour.Count == 1)
                        pen = new Pen(colour[0], bulbHeight);
                    else
                    {
                        // Textured brush when the show gives several colours; the first argument
                        // here is the colour count, whereas the segment branch passes 10.
                        textureBrush = CreateTexturedBrush(colour.Count, colour.ToArray());
                        pen = new Pen(textureBrush, bulbHeight);
                    }

                    float[] floats = new float[] { bulbWidth, bulbSpacing };

                    pen.DashPattern = floats;
                    e.Graphics.DrawPath(pen, path);
                    if (textureBrush != null)
                        textureBrush.Dispose();
                    pen.Dispose();
                }
                // Handles are painted last so they lie over the stroke; painting them also builds
                // their paths, which HitTest needs.
                if (Selected)
                {
                    foreach (GrabHandle g in grabHandle)
                        g.Paint(e, panel);
                }
            }    
            catch(Exception err)
            {

            }
        }

        /// <summary>
        /// Returns null until the first Paint builds path. A selected line tests its handles first,
        /// so a click on a vertex grabs the vertex rather than the whole line. The stroke is then
        /// tested with a pen as wide as the drawn line.
        /// </summary>
        public override DrawingObject HitTest(Point pnt, DrawingPanel panel)
        {
            if (path == null)
                return null;
            if (selected == true)
            {
                foreach (GrabHandle g in grabHandle)
                {
                    DrawingObject obj = g.HitTest(pnt, panel);
                    if (obj != null)
                        return obj;
                }
            }
            using (Pen p = new Pen(Color.Black, bulbHeight))
            {
                if (path.IsOutlineVisible(pnt, p))
                    return this;
            }
            return null;
        }

        /// <summary>
        /// Widens a copy of the path into an outline area and checks it against rect. Any exception
        /// counts as not in the region, and the copy is disposed in every case.
        /// </summary>
        public override bool IsInRegion(Rectangle rect, DrawingPanel panel)
        {
            if (path == null)
                return false;
            GraphicsPath tempPath = (GraphicsPath) path.Clone();
            try
            {
                int pointCount = tempPath.PointCount;
                // Widen turns the thin line into the area a one-pixel pen would cover, so a Region
                // can be built from it.
                tempPath.Widen(Pens.DarkOrange);
                // Mono's GDI+ has no Widen and leaves the path as it was: the line's bounds stand in.
                if (tempPath.PointCount == pointCount)
                    return rect.IntersectsWith(ClientRectangle());
                Region reg = new Region(tempPath);
                if (reg.IsVisible(rect))
                    return true;
            }
            catch(Exception e)
            {
            }
            finally
            {
                try
                {
                    tempPath.Dispose();
                }
                catch 
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Shifts every vertex by the offset and drops the cut pieces; the next Init rebuilds the
        /// path itself.
        /// </summary>
        public override void Move(Point loc, DrawingPanel panel)
        {
            foreach (GrabHandle p in grabHandle)
            {
                p.Position = new Point(p.Position.X + loc.X, p.Position.Y + loc.Y);
            }

            linePoints = null;
            lock (this)
            {
                needsRepainting = true;
            }
            panel.Invalidate();
        }

        /// <summary>
        /// Cuts the polyline into a given number of pieces by length, walking the vertices once
        /// with j as the next vertex. For (0,0),(10,0),(10,10) and 4 segments each piece is 5 long:
        /// (0,0)-(5,0), (5,0)-(10,0), (10,0)-(10,5) and (10,5)-(10,10). Consecutive pieces share
        /// their cut point. Returns null for fewer than two points; segments must be above zero.
        /// </summary>
        internal List<List<PointF>> Split(Point[] srcPoints, int segments)
        {
            if (srcPoints.Length < 2)
                return null;
            
            double totalLength = GetPathLength(srcPoints);
            double eachLength = totalLength / segments;
            GraphicsPath path = new GraphicsPath();


            List<List<PointF>> list = new List<List<PointF>>();

            List<PointF> l = null;

            int j = 1;
            
            PointF p1 = srcPoints[0];
            for (int i = 0; i < segments; i++)
            {
                l = new List<PointF>();
                l.Add(p1);
                list.Add(l);
                double currentLength = 0;
                double newLength = 0;
                double pieceLength = eachLength;
                if (usePerspective == true)
                    pieceLength = (eachLength * segments) / ((segments * (segments + 1)) / 2) * (i + 1);

                // Collects whole vertices while they fit in the remaining length, and stops before
                // the last vertex so a cut always has a vertex ahead to aim at.
                while(true)
                {
                    if(j >= srcPoints.Length - 1)
                        break;
                    newLength = GetDistanceBetweenPoints(p1, srcPoints[j]);
                    
                    if (newLength >= pieceLength - currentLength)
                        break;

                    p1 = srcPoints[j];
                    l.Add(p1);
                    j++;
                    currentLength = currentLength + newLength;
                }
                // Every piece but the last ends at an interpolated cut point, which also starts
                // the next piece; the last ends on the final vertex whatever length is left.
                if(i < segments - 1)
                {
                    double distance = pieceLength - currentLength;
                    PointF p2 = SplitPoints(p1, srcPoints[j], distance);
                    l.Add(p2);
                    p1 = p2;
                }
                else
                {
                    l.Add(srcPoints[j]);
                }
            }
            return list;
        }

        /// <summary>
        /// Sum of straight-line lengths between neighbouring points; 0 for fewer than two points.
        /// </summary>
        private double GetPathLength(Point[] points)
        {
            double Distance = 0;

            for (int i = 1; i < points.Length; i++)
            {
                Distance = Distance + GetDistanceBetweenPoints(points[i - 1], points[i]);
            }
            return Distance;
        }

        private double GetDistanceBetweenPoints(PointF p, PointF q)
        {
            double deltaX = p.X - q.X;
            double deltaY = p.Y - q.Y;

            double distance = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            return distance;
        }

        /// <summary>
        /// Point at the given distance from p toward q, found by dividing the offset by
        /// length/distance; p (0,0), q (10,0) and distance 5 give divider 2 and the point (5,0).
        /// </summary>
        private PointF SplitPoints(PointF p, PointF q, double distance)
        {
            double divider = GetDistanceBetweenPoints(p, q) / distance;
            double deltaX = (q.X - p.X) / divider;
            double deltaY = (q.Y - p.Y) / divider;
 
            return new PointF((float)(p.X + deltaX), (float)(p.Y + deltaY));
        }

        private PointF SplitPoints(PointF p, PointF q, double distance, int segNumber, int maxSegs)
        {
            double divider = GetDistanceBetweenPoints(p, q) / distance;
            double deltaX = (q.X - p.X) / divider;
            double deltaY = (q.Y - p.Y) / divider;
            
            return new PointF((float)(p.X + deltaX), (float)(p.Y + deltaY));
        }

        /// <summary>
        /// Writes model coordinates to the show rows this line drives. A multi-segment line gives
        /// each segment's row the start point of its piece, truncated to whole numbers. Other lines
        /// give their single row the first vertex. Z is set to 1 in both cases, and rows that are
        /// not IModel are skipped.
        /// </summary>
        public override void InitModelPosition()
        {
            VisualisationForm visualisationForm = VisualisationForm.Instance();
            
            if (MultiSegmentItem && points != null && points.Count > 1)
            {
                // Pieces exist only after Init and are cleared by edits, so nothing is written
                // until the next rebuild.
                if (linePoints == null)
                    return;

                for (int i = 0; i < Segments.Count; i++)
                {
                    if (i == linePoints.Count)
                        break;

                    IGridRow row = visualisationForm.activeShow.GetRow(DisplayItem, Segments[i]);
                    if (row is IModel)
                    {
                        ((IModel)row).ModelX = (int)linePoints[i][0].X;
                        ((IModel)row).ModelY = (int)linePoints[i][0].Y;
                        ((IModel)row).ModelZ = 1;
                    }
                }   
            }
            else
            {
                IGridRow row = visualisationForm.activeShow.GetRow(DisplayItem, Segment);
                if (row is IModel)
                {
                    ((IModel)row).ModelX = this.Position.X;
                    ((IModel)row).ModelY = this.Position.Y;
                    ((IModel)row).ModelZ = 1;
                }
            }
        }
    }

    /// <summary>
    /// Dialog for choosing a background image file and a brightness from 0 to 255, with a preview
    /// of the lightened image; callers read ImageFilename and Brightness after it closes.
    /// </summary>
    public class BackgroundProperties : Form
    {
        /// <summary>
        /// Unadjusted copy of the loaded file; each preview is made from a clone of it.
        /// </summary>
        private Image image;
        private PictureBox pictureBox1;
        private Label label1;
        private TextBox tbImage;
        private Button bnBrowse;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bnCancel;
        private System.Windows.Forms.Button bnOK;
        private System.ComponentModel.IContainer components;

        public BackgroundProperties()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting the name reloads the preview. Text typed into the box is returned but not
        /// previewed, because the text-changed handler does nothing.
        /// </summary>
        public string ImageFilename
        {
            get { return tbImage.Text;}
            set { this.tbImage.Text = value; LoadImage(); }
        }
        /// <summary>
        /// The value must lie within the track bar's 0 to 255 range or TrackBar throws. A changed
        /// value also raises ValueChanged, so that handler builds the preview and LoadImage builds
        /// it again.
        /// </summary>
        public int Brightness
        {
            get { return trackBar1.Value;}
            set { trackBar1.Value = value; LoadImage();}
        }
        /// <summary>
        /// Only an OK result changes the name and the preview.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                tbImage.Text = dlg.FileName;
                LoadImage();
            }
        }
        /// <summary>
        /// Does nothing for an empty or missing file name, and keeps the old preview if loading
        /// fails.
        /// </summary>
        void LoadImage()
        {
            if (tbImage.Text.Length > 0 && File.Exists(tbImage.Text))
            {
                try
                {
                    Image loaded;
                    // Copies the file into a new Bitmap and disposes the file image at once,
                    // because an image from Image.FromFile keeps its file open until disposed.
                    using (Image fileImage = Image.FromFile(tbImage.Text))
                        loaded = new Bitmap(fileImage);
                    if (image != null)
                        image.Dispose();
                    image = loaded;
                    // Works on a clone so image stays unadjusted for later brightness changes.
                    Image tempImage = (Image)image.Clone();
                    Image oldImage = pictureBox1.Image;
                    pictureBox1.Image = DrawingPanel.MakeLighter(tempImage, trackBar1.Value, 0, 0, 0) ;
                    // Disposes the replaced preview unless MakeLighter returned that same object.
                    if (oldImage != null && oldImage != pictureBox1.Image)
                        oldImage.Dispose();
                }
                catch 
                {
                }
            }
        }
        /// <summary>
        /// Rebuilds the preview from the unadjusted image at the new brightness; before any image
        /// is loaded there is nothing to do.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (image != null)
            {
                Image tempImage = (Image)image.Clone();
                Image oldImage = pictureBox1.Image;
                pictureBox1.Image = DrawingPanel.MakeLighter(tempImage, trackBar1.Value, 0, 0, 0);
                if (oldImage != null && oldImage != pictureBox1.Image)
                    oldImage.Dispose();
            }
        }

        private void tbImage_TextChanged(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK and Cancel carry dialog results, so clicking either closes a modal
        /// ShowDialog with that result, and the title bar has no close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbImage = new System.Windows.Forms.TextBox();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Background Image";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tbImage
            // 
            this.tbImage.Location = new System.Drawing.Point(109, 8);
            this.tbImage.Margin = new System.Windows.Forms.Padding(2);
            this.tbImage.Name = "tbImage";
            this.tbImage.Size = new System.Drawing.Size(147, 20);
            this.tbImage.TabIndex = 2;
            this.tbImage.TextChanged += new System.EventHandler(this.tbImage_TextChanged);
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(262, 7);
            this.bnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(21, 19);
            this.bnBrowse.TabIndex = 3;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(101, 35);
            this.trackBar1.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar1.Maximum = 255;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(180, 45);
            this.trackBar1.TabIndex = 4;
            this.trackBar1.TickFrequency = 10;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Image Brightness";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(225, 275);
            this.bnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(56, 24);
            this.bnCancel.TabIndex = 6;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(164, 275);
            this.bnOK.Margin = new System.Windows.Forms.Padding(2);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(56, 24);
            this.bnOK.TabIndex = 7;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(9, 81);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(272, 189);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // BackgroundProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(292, 304);
            this.ControlBox = false;
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.tbImage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackgroundProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Properties";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
