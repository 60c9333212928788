/*
 * Holds one clip of a light show: a set of clip objects kept in ClipManager, plus a time-sorted
 * list of Animation chains that drive them. A player first calls BeginEffect, then PlayNextFrame
 * or SkipFrame once per frame, then GetBitmap to render, and finally EndEffect. Each time step
 * goes through SetMs, which passes the clip-relative time to every chain. Beat and channel-colour
 * events arrive through PlayBeat and NotifyColourChanged and reach matching triggers. The whole
 * clip is saved and rebuilt as XML; Export, Import, Clone and CopyFrom all go through toXml and
 * InitialiseFromXml.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using Lorvodex.Clip.Properties;
using LorvoDex.Generic;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Times inside the clip are relative to StartTime. Show-time values passed to PlayBeat,
    /// NotifyColourChanged and PlayNextFrame have StartTime subtracted before they reach triggers.
    /// Fields marked NonSerialized are rebuilt at run time and are not part of a saved clip.
    /// </summary>
    [Serializable]
    public class ClipMaster : IPlayPixelEffect, IGridObject, IPlayBeat, INotifyColourChange
    {
        private int _startTime;
        private int _duration;
        private int _screenWidth;           // Virtual Screen Width (as pixels)
        private int _screenHeight;          // Virtual Screen Height (as pixels)
        /// <summary>
        /// Read and written through OffScreenRegionSize. It is saved to XML alongside the screen
        /// size.
        /// </summary>
        public int _offScreenRegionSize;

        [NonSerialized]
        private Bitmap screenBmp;
        [NonSerialized]
        private Bitmap pixelBmp;

        /// <summary>
        /// Owns the clip objects. Chains refer to these objects by their Name, not by reference.
        /// </summary>
        public ClipManager ClipManager = new ClipManager();
        /// <summary>
        /// Kept sorted by each chain's StartTime. Add and InitialiseFromXml sort it again after
        /// every insert.
        /// </summary>
        private List<Animation> chains = new List<Animation>();

        [NonSerialized]
        private int frameIntervalMs = 50;

        #region Properties
        // Start Time = Time from the start of the Show (in ms) that we want to run our Show from

        [Category("Time"), Description("Start Time of Clip (When within a show)"), DisplayName("Start Time (ms)")]
        public int StartTime
        {
            // Offset of this clip within its show, in ms. The XML stores it as the StartTime
            // attribute.
            get
            {
                return _startTime;
            }
            set
            {
                // Negative values are ignored, so the field keeps its previous value.
                if (value >= 0)
                {
                    _startTime = value;
                    if (ParentRow != null)
                        ParentRow.Modified = true;
                }
            }
        }

        // Duration = Duration we want to run the show for (at its original speed).. This is used to determine 
        // how the Chains are run on the Show

        [Category("Time"), Description("Duration of Clip in ms"), DisplayName("Duration (ms)")]
        public int Duration 
        { 
            get{ return _duration; }
            // Zero, negative and unchanged values are ignored. In those cases no OnDurationChanged
            // event fires and the row is not marked modified.
            set
            {
                if (value > 0 && value != _duration)
                {
                    _duration = value;
                    if (OnDurationChanged != null)
                        OnDurationChanged(this, _duration);
                    if (ParentRow != null)
                        ParentRow.Modified = true;
                }
            } 
        }

        // Screen Width and Height  = Size of the Screen (in pixels) that we are going to draw to
        [Category("Screen"), Description("Defines the width of the screen/drawing canvas"), DisplayName("Screen Width")]
        public int ScreenWidth
        {
            get { return _screenWidth; }
            // The event always carries both dimensions, so listeners see the full current size
            // even when only the width changed.
            set
            {
                _screenWidth = value;
                if (OnClipScreenSizeChanged != null)
                    OnClipScreenSizeChanged(this, new Size(_screenWidth, _screenHeight));
            }
        }

        /// <summary>
        /// Setting this raises OnClipScreenSizeChanged with the width and height together. Unlike
        /// StartTime and Duration, it does not mark ParentRow as modified.
        /// </summary>
        [Category("Screen"), Description("Defines the height of the screen/drawing canvas"), DisplayName("Screen Height")]
        public int ScreenHeight
        {
            get { return _screenHeight; }
            set
            {
                _screenHeight = value;
                if (OnClipScreenSizeChanged != null)
                    OnClipScreenSizeChanged(this, new Size(_screenWidth, _screenHeight));
            }
        }

        /// <summary>
        /// Border width around the screen, in pixels. The constructor taking a screen size sets it
        /// to a third of the width by integer division; for example, a width of 100 gives 33.
        /// Changing it raises the screen-size event, even though the Size sent carries only the
        /// width and height.
        /// </summary>
        [Category("Screen"), Description("Defines the Off-screen Region/Border around the main Screen"), DisplayName("Off-Screen Region")]
        public int OffScreenRegionSize
        {
            get { return _offScreenRegionSize; }
            set
            {
                _offScreenRegionSize = value;
                if (OnClipScreenSizeChanged != null)
                    OnClipScreenSizeChanged(this, new Size(_screenWidth, _screenHeight));
            }
        }
        // Pixel Display Mode  = How we want to display our image on our pixels. Options are Resize or Clip

        [Category("Screen"), Description("Defines how the image is displayed on the pixels"), DisplayName("Pixel Display Mode")]
        public EPixelDisplayMode PixelDisplayMode { get; set; }

        /// <summary>
        /// Saved in XML as its integer value, CLIP = 0 and RESIZE = 1. Changing the order of the
        /// members would change how existing files load.
        /// </summary>
        public enum EPixelDisplayMode
        {
            [Description("Clip")]
            CLIP,           // Display 1:1 with the physical pixels, clipping off the sides if they exceed the boundries
            [Description("Size to Fit")]
            RESIZE          // Resize to the physical pixel width and height
        }


        [Browsable(false)]
        public String Name
        {
            // Constant label used for this clip type.
            get { return "Clip Editor"; }
        }

        [Browsable(false)]
        public string RowName
        {
            // Returns an empty string while no parent row is attached.
            get { return ParentRow != null ? ParentRow.Name : ""; }
        }

        /// <summary>
        /// Not saved, so a clip built by Import or Clone has no row until the caller assigns one.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public IGridRow ParentRow { get; set; }

        #endregion

        // Get all the Chains that are in this Clip
        public IEnumerable<Animation> GetChains()
        {
            return chains;
        }

        /// <summary>
        /// Raised only when Duration actually changes to a new positive value. The argument is the
        /// new duration in ms.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<int> OnDurationChanged;

        [field: NonSerialized]
        public event EventHandler<Size> OnClipScreenSizeChanged;


        /// <summary>
        /// When set, SetMs restarts the clips at time zero and restores colour alpha and
        /// visibility.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public bool EditorModeVisibility { get; set; }


        #region Local Variables
        /// <summary>
        /// Clip-relative time of the last SetMs call. Backward jumps are detected by comparing
        /// against it.
        /// </summary>
        [field: NonSerialized]
        public float currentMs 
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// Optional effect applied to each rendered bitmap. It is saved as seven comma-separated
        /// values in the Transition attribute.
        /// </summary>
        public ITransition Transition { get; set; }
        #endregion

        /// <summary>
        /// ParentRow is assigned first so that the Duration and StartTime setters can mark the row
        /// as modified.
        /// </summary>
        public ClipMaster(IGridRow parent, int screenWidth, int screenHeight, int durationMs)
        {
            ParentRow = parent;
            ScreenWidth = screenWidth;
            ScreenHeight = screenHeight;
            Duration = durationMs;
            StartTime = 0;
            EditorModeVisibility = false;
            PixelDisplayMode = EPixelDisplayMode.RESIZE;
            OffScreenRegionSize = ScreenWidth / 3;
        }

        /// <summary>
        /// Leaves the screen size and off-screen region at zero. The caller must set them before
        /// rendering.
        /// </summary>
        public ClipMaster(IGridRow parent, int startMs, int durationMs)
        {
            ParentRow = parent;
            Duration = durationMs;
            StartTime = startMs;
            PixelDisplayMode = EPixelDisplayMode.RESIZE;
            EditorModeVisibility = false;
        }

        /// <summary>
        /// Parameterless form used by Import, and by Clone through Activator.CreateInstance. Its
        /// 100 by 100 screen and 1000 ms duration are later overwritten by the XML attributes.
        /// </summary>
        public ClipMaster() 
        {                   
            ScreenWidth = 100;
            ScreenHeight = 100;
            Duration = 1000;
            StartTime = 0;
            PixelDisplayMode = EPixelDisplayMode.RESIZE;
            EditorModeVisibility = false;
        }

        //  Set our Clips/Chains to reflect the current time passed in
        public virtual void SetMs(float currentMs)
        {
            // The restart runs before the chains are told the new time, so a backward jump replays
            // them from the clips' original state. For example, stepping from 800 ms to 300 ms
            // restores the clips, then applies every chain at 300. Any exception is traced and
            // swallowed, so a failing chain leaves the frame partly updated.
            try
            {
                // Restart all the Clips if going backwards or starting from beginning
                if (currentMs < this.currentMs || currentMs == 0 || (EditorModeVisibility && this.currentMs == 0))
                    ClipManager.RestorePlayingClips();

                this.currentMs = currentMs;

                // Let all the Clips and their transforms know the current time
                foreach (Animation ec in chains)
                    ec.SetMs(currentMs, this);

                // If we've gone back to the start, then restore our ClipObjects to origninal state
                if (currentMs == 0 && EditorModeVisibility)
                {
                    // At time zero in editor mode, every playing object is made opaque and
                    // visible. For fill, blend-to and draw colours that are set, alpha is forced
                    // to 255 while RGB is kept. This undoes fade animations so the editor shows
                    // the starting look.
                    foreach (IClipObject obj in ClipManager.GetPlayingClips())
                    {
                        IFillColorSuport fillCol = obj as IFillColorSuport;
                        if (fillCol != null && fillCol.FillingColor.Color !=  Color.Empty && (fillCol.FillingColor.Color.A != 255))
                            fillCol.FillingColor.Color = Color.FromArgb(255, fillCol.FillingColor.Color.R, fillCol.FillingColor.Color.G, fillCol.FillingColor.Color.B);

                        IFillColorSuport fillToCol = obj as IFillColorSuport;
                        if (fillToCol != null && fillToCol.FillingColor.BlendToColor != Color.Empty && (fillToCol.FillingColor.BlendToColor.A != 255))
                            fillToCol.FillingColor.BlendToColor = Color.FromArgb(255, fillToCol.FillingColor.BlendToColor.R, fillToCol.FillingColor.BlendToColor.G, fillToCol.FillingColor.BlendToColor.B);

                        IDrawColorSuport drawCol = obj as IDrawColorSuport;
                        if (drawCol != null && drawCol.DrawingColor.Color != Color.Empty && (drawCol.DrawingColor.Color.A != 255))
                            drawCol.DrawingColor.Color = Color.FromArgb(255, drawCol.DrawingColor.Color.R, drawCol.DrawingColor.Color.G, drawCol.DrawingColor.Color.B);

                        obj.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception in SetMs " + e.Message);
            }
        }

        // Order the chains in the ClipMaster in order, each time we add something
        public void Add(Animation chain)
        {
            // The list is re-sorted after every append, so a chain may end up anywhere in the list
            // depending on its StartTime.
            chains.Add(chain);
            Reorder();
        }

        /// <summary>
        /// An index of zero or less inserts at the front. Because Reorder then sorts by StartTime,
        /// the index only decides order among chains that share a StartTime, since OrderBy keeps
        /// ties in their current order.
        /// </summary>
        public void Add(Animation chain, int index)
        {
            if (chain != null)
                chains.Insert(index <= 0 ? 0 : index, chain);
            Reorder();
        }

        public void Reorder()
        {
            // Replaces the list with a new sorted copy. An enumerable obtained earlier from
            // GetChains still points at the old list.
            chains = chains.OrderBy(o => o.StartTime).ToList();
        }

        /// <summary>
        /// Removes the first matching reference, if present. Null is ignored.
        /// </summary>
        public void DeleteAnimation(Animation obj)
        {
            if (obj != null)
                chains.Remove(obj);
        }

        // Delete all chains for a particular Object
        public void DeleteObject(object obj)
        {
            // An object can match more than one case, and each case is checked independently. A
            // group is removed as a clip object first, then each of its children is deleted
            // recursively.
            if (obj is Animation)
                DeleteAnimation((Animation)obj);
            IClipObject cl = obj as IClipObject;
            if (cl != null)
            {
                // A snapshot is needed because DeleteAnimation removes from chains, and changing a
                // List while enumerating it throws InvalidOperationException.
                foreach (Animation a in chains.Where(c => c.ClipObjectName == cl.Name).ToList())   // ToList copys the enumerator to a new one.
                    DeleteAnimation(a);
                ClipManager.RemoveClip((IClipObject)obj);
            }
            ClipObjectGroup group = obj as ClipObjectGroup;
            if (group != null)
            {
                foreach (IClipObject child in group.Items)
                {
                    DeleteObject(child);
                }
            }
        }
        // Get all the chains (including Children) for a particular Clip Object
        public List<Animation> GetAllChainsForObject(IClipObject cl)
        {
            // Chains are matched by ClipObjectName. Group children are added recursively, so the
            // result covers the whole subtree.
            List<Animation> answer = chains.Where(c => c.ClipObjectName == cl.Name).ToList();
            ClipObjectGroup group = cl as ClipObjectGroup;
            if (group != null)
            {
                foreach (IClipObject child in group.Items)
                {
                    answer.AddRange(GetAllChainsForObject(child));
                }
            }
            return answer;
        }

        //  Draw all the Clips, including any Animations that require special drawing (e.g repeating objects)
        public virtual void Draw(Graphics gc)
        {
            // Each playing object is drawn once normally, unless a repeater chain targets it. In
            // that case it is drawn once per rectangle of each repeater's pattern, with drawing
            // clipped to the screen area. Exceptions are traced and stop the rest of the frame.
            try
            {
                foreach (IClipObject clipObj in ClipManager.GetPlayingClips())
                {
                    bool hasHandledPattern = false;
                    // Get all the chains that are for this ClipObject that are Repeaters
                    List<Animation> reps = chains.Where(a => a.ClipObjectName == clipObj.Name && a.Transform is IReapeater).ToList();

                    // With several repeater chains on one object, every pattern is drawn, one
                    // after another.
                    if (reps != null && reps.Count() > 0)
                    {
                        foreach (var repeater in reps)
                        {
                            //  Get the pattern the Object forms as a list of rectangles
                            List<RectangleF> pattern = ((IReapeater) repeater.Transform).Pattern(clipObj, ScreenWidth, ScreenHeight);
                            // The clip region keeps pattern copies that fall off the screen from
                            // drawing outside it. ResetClip restores the region after each
                            // pattern.
                            gc.SetClip(new RectangleF(0, 0, ScreenWidth, ScreenHeight));
                            //  Iterate around all the Rectangles in the Pattern and call the Draw method of the ClipObject - with new height and width           
                            foreach (RectangleF r in pattern)
                            {
                                clipObj.Draw(gc, r.X, r.Y, r.Width, r.Height);
                                hasHandledPattern = true;
                            }
                            gc.ResetClip();
                        }
                    }
                    else
                        if (!hasHandledPattern)
                            clipObj.Draw(gc);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception in Master Draw " + e.Message);
            }
        }


        /// <summary>
        /// Draws this clip's cell in a grid row: a purple background clipped to the cell, a square
        /// icon whose side equals the cell height at the cell's left edge, and the label "Clip"
        /// placed just right of that icon.
        /// </summary>
        public void Paint(Graphics g, RectangleF rect)
        {
            try
            {
                Bitmap bmp = Resources.video_48;

                g.SetClip(rect);
                g.FillRectangle(Brushes.Purple, rect);
                // The label's x position skips the icon width (rect.Height) plus 2 pixels. Its y
                // position is fixed at 0.
                g.DrawString("Clip", new Font(FontFamily.GenericSerif, 14), Brushes.White, rect.X + rect.Height + 2, 0);
                g.DrawImage(bmp,
                    new System.Drawing.Rectangle((int)rect.X, 0, (int)rect.Height, (int)rect.Height),
                    new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Width),
                    GraphicsUnit.Pixel);

            }
            catch (Exception e)
            {
                Trace.TraceError("Error in Paint " + e.Message);
            }
        }

        #region INITIALISATION and EXPORTING
        #region EFFECT

        /// <summary>
        /// Prepares for playback. The screen bitmap is sized to ScreenWidth by ScreenHeight, and
        /// the pixel bitmap to the layout size. An existing bitmap is reused if its size already
        /// matches; otherwise it is disposed and replaced. The frame interval is stored and the
        /// clip is rewound through SetMs(0).
        /// </summary>
        public void BeginEffect(List<IPixelLayout> pixelItems, int layoutWidth, int layoutHeight, int frameIntervalMs = 50  , bool forScreenOnly = false, bool bottomLayer = false)
        {
            if (screenBmp == null)
                screenBmp = new Bitmap(ScreenWidth, ScreenHeight);
            else
                if (screenBmp.Width != ScreenWidth || screenBmp.Height != ScreenHeight)
                {
                    screenBmp.Dispose();
                    screenBmp = new Bitmap(ScreenWidth, ScreenHeight);
                }
            if (pixelBmp == null)
                pixelBmp = new Bitmap(layoutWidth, layoutHeight);
            else
                if (pixelBmp.Width != layoutWidth || pixelBmp.Height != layoutHeight)
                {
                    pixelBmp.Dispose();
                    pixelBmp = new Bitmap(layoutWidth, layoutHeight);
                }

            this.frameIntervalMs = frameIntervalMs;

            SetMs(0);
        }

        /// <summary>
        /// Called once per output frame after BeginEffect. For example, with actualMs 5000 and
        /// StartTime 2000, the chains are set to 3000.
        /// </summary>
        public void PlayNextFrame(bool forScreenOnly = false, int actualMs = -1, bool bottomLayer = false)
        {
            // A given actualMs is show time, converted to clip time. Without one (-1) the clock
            // steps on by the frame interval, as SkipFrame does.
            SetMs(actualMs >= 0 ? actualMs - StartTime : currentMs + frameIntervalMs);
        }

        /// <summary>
        /// Moves time forward by one interval without rendering.
        /// </summary>
        public void SkipFrame()
        {
            SetMs(currentMs + frameIntervalMs);
        }

        /// <summary>
        /// Releases both bitmaps. After this, GetBitmap recreates the screen bitmap but has no
        /// pixel bitmap, so it returns the unscaled screen image.
        /// </summary>
        public void EndEffect()
        {
            if (screenBmp != null)
            {
                screenBmp.Dispose();
                screenBmp = null;
            }
            if (pixelBmp != null)
            {
                pixelBmp.Dispose();
                pixelBmp = null;
            }
        }

        /// <summary>
        /// Renders the current frame. All objects are drawn onto a transparent screen bitmap. If a
        /// pixel bitmap exists, the screen image is copied into it according to PixelDisplayMode.
        /// The result, or the transition's output when a Transition is set, is returned.
        /// </summary>
        public Bitmap GetBitmap()
        {
            if (screenBmp == null)
                screenBmp = new Bitmap(ScreenWidth, ScreenHeight);
            else
                if (screenBmp.Width != ScreenWidth || screenBmp.Height != ScreenHeight)
                {
                    screenBmp.Dispose();
                    screenBmp = new Bitmap(ScreenWidth, ScreenHeight);
                }


            // Cleared to fully transparent rather than black, so layers underneath show through
            // where nothing is drawn.
            using (// Fill the background with the colour/image
            Graphics g1 = Graphics.FromImage(screenBmp))
            {
                g1.Clear(Color.FromArgb(0, 0, 0, 0));

                Draw(g1);
            }

            // No Pixels - just use screen
            if (pixelBmp == null)
            {
                // Without a Transition, the caller receives the internal bitmap itself. It is
                // redrawn on the next call and disposed by EndEffect.
                if (Transition != null)
                    return Transition.Apply(screenBmp, (int)currentMs, Duration);
                else
                    return screenBmp;
            }

            using (// Fill the background with the colour/image - then use image on top of the background
            Graphics g2 = Graphics.FromImage(pixelBmp))
            {
                g2.Clear(Color.FromArgb(0, 0, 0, 0));

                // RESIZE stretches the whole screen onto the layout. For example, a 200 by 100
                // screen on a 50 by 25 layout maps each 4 by 4 block of screen pixels to one
                // layout pixel. CLIP copies at 1:1 from the top-left corner, so whatever lies
                // beyond the layout size is cut off.
                if (PixelDisplayMode == EPixelDisplayMode.RESIZE)
                    g2.DrawImage(screenBmp,
                           new RectangleF(0, 0, pixelBmp.Width, pixelBmp.Height),
                           new RectangleF(0, 0, screenBmp.Width, screenBmp.Height),
                           GraphicsUnit.Pixel);
                else
                    g2.DrawImage(screenBmp,
                           new RectangleF(0, 0, screenBmp.Width, screenBmp.Height),
                           new RectangleF(0, 0, screenBmp.Width, screenBmp.Height),
                           GraphicsUnit.Pixel);

            }

            if (Transition != null)
                return Transition.Apply(pixelBmp, (int)currentMs, Duration);
            else
                return pixelBmp;
        }
        #endregion


        /// <summary>
        /// Wraps the XML from toXml in a ClipExport element that carries the running assembly's
        /// Major.Minor version. It returns false and shows a message box on any error.
        /// </summary>
        public bool Export(string filename)
        {
            // Open the file we wish to export this out into
            try
            {
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                string versionString = currentVersion.Major.ToString() + "." + currentVersion.Minor.ToString();


                // StreamWriter overwrites an existing file of the same name.
                StreamWriter sw = new StreamWriter(filename);
                sw.WriteLine("<ClipExport version=\"" + versionString + "\" >");
                sw.Write(toXml());
                sw.WriteLine("</ClipExport>");
                sw.Close();
                return true;
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Error exporting file - " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        // Import our Clip Master from a text file that was exported to by the Program
        public static ClipMaster Import(string filename)
        {
            // Validates the file step by step, showing a message box and returning null at the
            // first problem. The checks are: the file exists, the root is ClipExport, the root has
            // a version attribute, and the root has exactly one child named ClipMaster. A file
            // from a newer version only warns and lets the user cancel. Parse errors are caught
            // the same way.
            XmlTextReader xReader = null;

            try
            {
                if (!File.Exists(filename))
                {
                    MessageBoxEx.Show("File does not exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                xReader = new XmlTextReader(filename);
                // With no resolver, the reader does not fetch external DTDs or entities while
                // loading.
                xReader.XmlResolver = null;
                XmlDocument outerDoc = new XmlDocument();
                outerDoc.Load(xReader);
                xReader.Close();

                if (outerDoc.DocumentElement.Name != "ClipExport")
                {
                    MessageBoxEx.Show("Could not open file. File is not of the expected type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;                            
                }
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                // Versions are compared as floats. For example, version 2.3 becomes 2.3f, and a
                // file marked "2.4" triggers the newer-version warning.
                float currentVersionF = float.Parse(currentVersion.Major.ToString() + "." + currentVersion.Minor.ToString());


                if (!outerDoc.DocumentElement.HasAttribute("version"))
                {
                    MessageBoxEx.Show("Could not open file. Version information missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                if (float.Parse(outerDoc.DocumentElement.Attributes["version"].Value) > currentVersionF)
                {
                    if (MessageBoxEx.Show("File was created with a newer version of the software. The file may not load correctly.", "Warning", 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return null;
                }

                if (outerDoc.DocumentElement.ChildNodes.Count != 1 || outerDoc.DocumentElement.ChildNodes[0].Name != "ClipMaster")
                {
                    MessageBoxEx.Show("Could not open file. File is not of the expected type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                // Starts from the default constructor's values. Attributes missing from the file
                // keep those defaults.
                ClipMaster returnClip = new ClipMaster();


                returnClip.InitialiseFromXml(outerDoc.DocumentElement.ChildNodes[0]);

                return returnClip;
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("Could not open file -" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (xReader != null)
                    xReader.Close();
            }
            return null;
        }


        /// <summary>
        /// Builds the element that InitialiseFromXml reads back. The root element name is fixed as
        /// ClipMaster, its child Clips holds each object's own XML, and its child Animations holds
        /// each chain's XML.
        /// </summary>
        public string toXml()
        {
            string xmlString = "";

            xmlString += "<ClipMaster ";
            xmlString += "ScreenWidth=\"" + ScreenWidth.ToString() + "\" ";
            xmlString += "ScreenHeight=\"" + ScreenHeight.ToString() + "\" ";
            xmlString += "StartTime=\"" + StartTime.ToString() + "\" ";
            xmlString += "DurationMs=\"" + Duration.ToString() + "\" ";
            // Written as the enum's integer, which InitialiseFromXml casts back.
            xmlString += "PixelDisplayMode=\"" + ((int)PixelDisplayMode).ToString() + "\" ";
            xmlString += "OffScreenRegionSize=\"" + OffScreenRegionSize.ToString() + "\" ";
            // Add in our Transition
            if (Transition != null)
                xmlString += "Transition=\"" +
                    Transition.InDuration.ToString() + "," +
                    Transition.InStyle.ToString() + "," +
                    Transition.OutDuration.ToString() + "," +
                    Transition.OutStyle.ToString() + "," +
                    ((int)Transition.StepOnBeat).ToString() + "," +
                    Transition.StepsIn.ToString() + "," +
                    Transition.StepsOut.ToString() + "\" ";

            xmlString += ">" + Environment.NewLine;
            xmlString += "<Clips>" + Environment.NewLine;
            // Enumerates ClipManager directly. Which objects this covers depends on ClipManager's
            // enumerator.
            foreach (IClipObject clip in ClipManager)
            {
                xmlString += clip.toXml();
            }
            xmlString += "</Clips>" + Environment.NewLine;
            xmlString += "<Animations>" + Environment.NewLine;
            foreach (Animation eClip in chains)
            {
                xmlString += eClip.toXml();
            }
            xmlString += "</Animations>" + Environment.NewLine;
            xmlString += "</ClipMaster>" + Environment.NewLine;

            return xmlString;
        }

        /// <summary>
        /// The root name must equal the runtime type's name, and a Clips child must exist.
        /// Attributes are applied through the property setters, so their rules and events apply:
        /// negative StartTime and non-positive DurationMs are ignored, and the screen-size events
        /// fire. Clips and chains are added to what is already present, not used to replace it.
        /// </summary>
        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != GetType().Name || node["Clips"] == null)
                throw new Exception("Invalid file format");

            // Cycle through our Attributes
            foreach (XmlNode att in node.Attributes)
            {
                switch (att.Name)
                {
                    case "ScreenWidth":
                        ScreenWidth = Int32.Parse(att.Value);
                        break;
                    case "ScreenHeight":
                        ScreenHeight = Int32.Parse(att.Value);
                        break;
                    case "DurationMs":
                        Duration = Int32.Parse(att.Value);
                        break;
                    case "StartTime":
                        StartTime = Int32.Parse(att.Value);
                        break;
                    case "PixelDisplayMode":
                        PixelDisplayMode = (EPixelDisplayMode)Int32.Parse(att.Value);
                        break;
                    case "OffScreenRegionSize":
                        OffScreenRegionSize = Int32.Parse(att.Value);
                        break;
                    case "Transition" :
                        // Applied only when there are exactly seven values. An existing Transition
                        // is reused; otherwise one is made by the factory, if a factory is
                        // registered. For example, "500,Fade,500,Fade,1,4,4" would set both
                        // durations to 500, StepOnBeat to the beat type with value 1, and both
                        // step counts to 4, assuming a style named Fade exists.
                        string[] args = att.Value.Split(',');
                        if (args.Count() == 7)
                        {
                            // Create our transition via the class factory
                            try
                            {
                                if (Transition == null && Factory.classFactory != null)
                                    Transition = Factory.classFactory.CreateTransition();                             
                                if (Transition != null)
                                {
                                    Transition.InDuration = Int32.Parse(args[0]);
                                    Transition.InStyle = (TransitionStyle)Enum.Parse(typeof(TransitionStyle), args[1]);
                                    Transition.OutDuration = Int32.Parse(args[2]);
                                    Transition.OutStyle = (TransitionStyle)Enum.Parse(typeof(TransitionStyle), args[3]);
                                    Transition.StepOnBeat = (EBeatType)Enum.Parse(typeof(EBeatType), args[4]);
                                    Transition.StepsIn = Int32.Parse(args[5]);
                                    Transition.StepsOut = Int32.Parse(args[6]);

                                }
                            }
                            catch (Exception e) {
                                // If any value fails to parse, the whole transition is dropped
                                // instead of being left half-set.
                                Trace.TraceError("Error in SetBaseXmlAttributes -Transition" + e.Message);
                                Transition = null;
                            }
                        }
                        break;
                }
            }


            // Work our which child nodes are Clip Objects first...

            // For each child - get the name of the type and then invoke a constructed object based on the name
            // then call initialise from XML for that object to fill in the details
            foreach (XmlNode child in node["Clips"].ChildNodes)
            {
                bool isOK = false;
                // Element names are resolved as types in the Lorvodex.Clip namespace. Any name
                // that is not an IClipObject there aborts the whole load.
                Type ct = Type.GetType("Lorvodex.Clip." + child.Name);
                // The type must exist in this namespace and implement IClipObject, and Activator
                // needs a public parameterless constructor. One bad element throws and abandons
                // the load part way through, with earlier objects already added.
                if (ct != null && ct.GetInterfaces().Contains(typeof(IClipObject)))
                {
                    IClipObject obj = Activator.CreateInstance(ct) as IClipObject;  // as is used when we're not sure that its what that item is
                    if (obj != null)
                    {
                        obj.InitialiseFromXml(child);
                        ClipManager.AddClip(obj);
                        isOK = true;
                    }
                }
                if (!isOK)
                    throw new Exception("Failed to create " + child.Name);
            }
            // Repeat for all our Chains
            foreach (XmlNode child in node["Animations"].ChildNodes)
            {
                // Child elements not named Animation are skipped silently, unlike unknown clip
                // objects. Each chain goes through Add, so the final list is sorted by StartTime.
                if (child.Name == "Animation")
                {
                    Animation ch = new Animation();
                    ch.InitialiseFromXml(child);
                    Add(ch);
                }
            }
        }

        public void PlayBeat(EBeatType beatType, int currentMs)
        {
            // The transition steps only when its StepOnBeat equals the incoming beat type exactly,
            // not merely on any shared flag.
            if (Transition != null && Transition.StepOnBeat == beatType)
                Transition.PlayBeat(beatType, currentMs - StartTime, Duration);

            // Find the Chains that are using BEAT and which (flag) beat match this 
            var l = chains.Where(a => a.Trigger != null && a.TriggerType == ETriggerType.BEAT && (int)(((TriggerBeat)a.Trigger).BeatType & beatType) > 0).Select(s => s.Trigger as TriggerBeat).ToList();

            // Find the matching beat Trigger with the earliest LastBeatTimeMs
            TriggerBeat last = l.Where(x => !x.EveryBeat).OrderBy(m => m.LastBeatTimeMs).FirstOrDefault();
            // Among matching triggers not marked EveryBeat, only the one with the lowest
            // LastBeatTimeMs fires on this beat. Ties go to the earliest chain in list order. All
            // EveryBeat triggers then fire. Times are converted to clip time; for example, show
            // time 5000 with StartTime 2000 gives 3000.
            if (last != null)
                last.DoBeat(beatType, currentMs - StartTime);

            // Triggers that fire on Every beat
            foreach (var s in l.Where(x => x.EveryBeat))
                s.DoBeat(beatType, currentMs - StartTime);
        }

        // Check if we have any active triggers
        public bool HasBeatTigger(EBeatType beatType)
        {
            // HasFlag requires all bits of beatType to be set in the trigger's BeatType. This is
            // stricter than the any-bit match in PlayBeat.
            return chains.Any(a => a.TriggerType == ETriggerType.BEAT && ((TriggerBeat)a.Trigger).BeatType.HasFlag(beatType));
        }

        /// <summary>
        /// Returns one display-item and segment pair for each channel-triggered chain, in chain
        /// order. Duplicates are kept when several chains watch the same segment.
        /// </summary>
        public List<KeyValuePair<string, string>> GetItemsRequiringNotification()
        {
            List<KeyValuePair<string, string>> ans = new List<KeyValuePair<string, string>>();

            // Find the Chains that are using Channel Trigger
            foreach (Animation an in chains)
            {
                TriggerChannel t = an.Trigger as TriggerChannel; 
                if (t != null)
                {
                    ans.Add(new KeyValuePair<string, string>(t.DisplayItem, t.Segment));
                }
            }
            return ans;
        }
        /// <summary>
        /// Only chains whose trigger's display item and segment both match the event receive the
        /// new colours. The event's time is converted to clip time first.
        /// </summary>
        public void NotifyColourChanged(object sender, SegmentColorChangedEventArgs args)
        {
            // Find the Chains that are using Channel Trigger - and which match this display item and segment
            foreach (Animation an in chains.Where(c => c.Trigger is TriggerChannel && ((TriggerChannel)c.Trigger).DisplayItem == args.DisplayItemName && ((TriggerChannel)c.Trigger).Segment == args.SegmentName).ToList())
            {
                ((TriggerChannel) an.Trigger).SegmentChanged(args.Colours, args.CurrentMs - StartTime);
            }
        }


        public IPlayPixelEffect Clone()
        {
            // Copies by round-tripping through XML, so only what toXml writes is carried over.
            // ParentRow, event subscribers, EditorModeVisibility, playback time and bitmaps start
            // fresh in the copy.
            String xml = toXml();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode master = doc.DocumentElement;

            // Built from the runtime type, which needs a parameterless constructor and an XML root
            // name equal to its type name.
            IPlayPixelEffect answer = (IPlayPixelEffect)Activator.CreateInstance(GetType());
                answer.InitialiseFromXml(master);
            return answer;
        }

        public void CopyFrom(ClipMaster orig)
        {
            // Existing content is cleared first because InitialiseFromXml only adds clips and
            // chains, and reads a transition only when the original has one.
            chains.Clear();
            // This instance keeps its own ParentRow and event subscribers. The attributes are
            // applied through setters, so size and duration events fire for them.
            ClipManager.ClearAll();
            if (orig.Transition == null)
                Transition = null;

            String xml = orig.toXml();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode master = doc.DocumentElement;

            InitialiseFromXml(master);
        }

        // Update any trigger animations to this beat type
        public void UseBeats(EBeatType beat)
        {
            // Overwrites the beat type of every beat-triggered chain with the same value.
            // Per-chain differences are lost.
            foreach (Animation ch in chains)
            {
                // Find our trigger animations
                if (ch.TriggerType == ETriggerType.BEAT)
                {
                    TriggerBeat t = ch.Trigger as TriggerBeat;
                    if (t != null)
                        t.BeatType = beat;
                }
            }
        }

        #endregion

    

        /// <summary>
        /// Scales once-triggers and repeat-triggers, along with rotation counts, by the ratio of
        /// new to old duration, so animations keep their relative timing. For example, going from
        /// 1000 to 2000 ms gives a factor of 2: a trigger at 250 ms lasting 100 ms moves to 500 ms
        /// lasting 200 ms, and 3 rotations become 6.
        /// </summary>
        public void ChangeDuration(int newDuration)
        {
            // Adjust all our various animations and triggers to the new speed
            float speedFactor = (float)newDuration/(float)Duration;
            // The factor is computed before this assignment because it needs the old Duration.
            Duration = newDuration;


            foreach (Animation ch in chains)
            {
                TriggerOnce tOnce = ch.Trigger as TriggerOnce;
                if (tOnce != null)
                {
                    // Slow down the speed and the actual animation time
                    tOnce.StartTime = (int)(tOnce.StartTime * speedFactor);
                    // Truncated to whole ms by the int cast; for example, 333 × 1.5 = 499.5
                    // becomes 499.
                    tOnce.DurationMs = (int)(tOnce.DurationMs * speedFactor);
                }
                else
                {
                    TriggerRepeat tRepeat = ch.Trigger as TriggerRepeat;
                    if (tRepeat != null)
                    {
                        // Slow down the speed and the actual animation time
                        tRepeat.StartTime = (int)(tRepeat.StartTime * speedFactor);
                        tRepeat.DurationMs = (int)(tRepeat.DurationMs * speedFactor);                                            
                    }
                }

                // If our Animation also has a transform associated with a speed
                Rotator t = ch.Transform as Rotator;
                // Scaling the number of rotations with the duration keeps the rotation speed the
                // same.
                if (t != null)
                {
                    t.NumberOfRotations = t.NumberOfRotations * speedFactor;
                }
            }

        }

        /// <summary>
        /// Maps objects and movement paths from the old screen size to a new one. Positions scale
        /// per axis. Object sizes scale by the larger of the two shrink ratios, which keeps their
        /// shape and makes them fit both axes. For example, going from 300 by 200 to 150 by 200
        /// gives factors 2 and 1, so X halves, Y stays, and width and height both halve.
        /// </summary>
        public void ScaleToTargetScreen(int width, int height)
        {
            int oldWidth = ScreenWidth;
            int oldHeight = ScreenHeight;
            ScreenWidth = width;
            ScreenHeight = height;
            // These are old-to-new ratios, so every value below is divided by them. A factor of 2
            // means the screen shrank to half.
            float widthFactor = (float)oldWidth / (float)ScreenWidth;
            float heightFactor = (float)oldHeight / (float)ScreenHeight;
            float scaleFactor = Math.Max(widthFactor, heightFactor);

            // Uses GetClips rather than the playing list, so the stored objects are rescaled, not
            // the copies used in playback.
            foreach (IClipObject cl in ClipManager.GetClips())
            {
                cl.X = cl.X / widthFactor;
                cl.Y = cl.Y / heightFactor;
                cl.Width = cl.Width / scaleFactor;
                cl.Height = cl.Height / scaleFactor;
            }

            foreach (Animation ch in chains)
            {
                // Only Movement transforms hold screen coordinates that are adjusted here. Other
                // transforms keep their values.
                Movement t = ch.Transform as Movement;
                if (t != null)
                {
                    t.XStart = t.XStart / widthFactor;
                    t.YStart = t.YStart / heightFactor;
                    t.XEnd = t.XEnd / widthFactor;
                    t.YEnd = t.YEnd / heightFactor;
                }
            }
        }
    }
}
