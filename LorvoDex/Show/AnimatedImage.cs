/*
 * Turns a list of image entries into per-pixel lighting events on a pixel item. BuildEvents clears
 * earlier generated events and loads each entry's picture through the shared image library. It
 * steps through GIF frames with SelectFrame, rescales each frame to the item's size by the entry's
 * scaling mode, and passes the result to CreateEvents. CreateEvents adds one event for each bright
 * pixel that lands on a grid pixel. Entries round-trip through XML: toXml writes one Image element
 * per entry, and SetXmlAttributes reads them back and appends them to settings.
 */
using Lorvodex.ImageLibrary;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Xml;
using IO = System.IO;

namespace LorvoDex.Show
{
    /// <summary>
    /// Holds one ImageSettings per image. Each entry's picture is mapped onto the owning pixel grid
    /// and lit only while its chosen segment has events inside this animation's time window, or
    /// over the whole window when it has no segment.
    /// </summary>
    [Serializable]
    public class AnimatedImage : Animation
    {
        /// <summary>
        /// Filled by the constructors and by SetXmlAttributes, which appends without clearing, so
        /// loading into a non-empty list keeps the entries already there.
        /// </summary>
        public List<ImageSettings> settings { get; set; }
        #region public AnimatedImage(IGridDisplay owner)
        public AnimatedImage(IGridDisplay owner)
            : base(owner)
        {
            settings = new List<ImageSettings>();
        }
        #endregion
        #region AnimatedImage(AnimatedImage orig)
        public AnimatedImage(AnimatedImage orig)
            : base(orig)
        {
            // A new list holding the same ImageSettings objects. Adding or removing entries on the
            // clone leaves the original's list alone, but editing an entry's properties is seen by
            // both.
            settings = new List<ImageSettings>(orig.settings);
        }
        #endregion
        #region public AnimatedImage(IGridDisplay owner, int startMs, int durationMs)
        public AnimatedImage(IGridDisplay owner, int startMs, int durationMs)
            : base(owner,startMs,durationMs,owner)
        {
            settings = new List<ImageSettings>();
        }
        #endregion
        #region public override Animation Clone()
        public override Animation Clone()
        {
            return new AnimatedImage(this);
        }
        #endregion
        public Show show
        {
            get
            {
                // Null when the owner's parent grid is not a Show, and BuildEvents then returns
                // without doing anything.
                return Owner.ParentGrid as Show;
            }
        }
        #region override public void BuildEvents(BackgroundWorker bg=null)
     
        override public void BuildEvents(System.ComponentModel.BackgroundWorker bg = null)
        {
            if (show == null)
            {
                return;
            }
            PixelItem pi = null;
            // just so we know the bounds for the display items.
            if (Owner is PixelItem)
            {
                pi = (PixelItem)Owner;
            }
            else
            {
                return;
            }
            // Runs only after both early returns, so an animation that is not on a PixelItem
            // inside a Show keeps its old events.
            ClearGeneratedEvents();
            if (show != null)
            {
                // Set before the loop so that every LoadImage call in it sees the show file's
                // folder as the library's default directory.
                ResourceImageLibrary.Instance().DefaultDirectory = System.IO.Path.GetDirectoryName(show.Filename);
            }
            foreach (var img in settings)
            {
                // A null result skips the entry, because the frame loop's condition tests it
                // before the first pass.
                Bitmap bmpOriginal = (Bitmap)ResourceImageLibrary.Instance().LoadImage(img.ImageFile);
                // One pass per frame: a GIF's frames in turn, each for its own delay, round again
                // to the end of the span; a still image is one frame over the whole span.
                for (int frame = 0, frameStart = StartTime, frameEnd; bmpOriginal != null && frameStart < StartTime + Duration; frame++, frameStart = frameEnd)
                {
                    // Each frame's end is capped at the animation's end. Take StartTime 0,
                    // Duration 250 and a two-frame GIF with 100 ms delays. This gives passes 0-100
                    // (frame 0), 100-200 (frame 1) and 200-250 (frame 2, which SelectFrame wraps
                    // back to frame 0). A still image gets Duration back and so makes one pass.
                    frameEnd = Math.Min(frameStart + SelectFrame(bmpOriginal, frame), StartTime + Duration);
                    Bitmap bmp = null ;
                    switch (img.ImageScaling)
                    {
                        case ImageScaling.None:
                            // The picture keeps its own size, and CreateEvents only finds grid
                            // pixels for the part that overlaps the item.
                            bmp = bmpOriginal;
                            break;
                        case ImageScaling.Stretch:
                            // Fills the item's full width and height, so the aspect ratio is not
                            // kept.
                            bmp = new Bitmap(pi.Width, pi.Height);
                            Graphics g1 = Graphics.FromImage(bmp);
                            g1.DrawImage(bmpOriginal, 0, 0,pi.Width,pi.Height);
                            g1.Dispose();
                            break;
                        case ImageScaling.Zoom:
                            float ratioX = (float)pi.Width / (float)bmpOriginal.Width;
                            float ratioY = (float)pi.Height / (float)bmpOriginal.Height;
                            // The smaller ratio keeps the aspect ratio. For a 100x50 picture on a
                            // 20x20 item the ratios are 0.2 and 0.4, so 0.2 gives a 20x10 bitmap
                            // with its origin at the grid's top-left.
                            float ratioToUse = Math.Min(ratioX,ratioY);
                            int newWidthZoom = (int)(bmpOriginal.Width * ratioToUse);
                            int newHeightZoom = (int)(bmpOriginal.Height * ratioToUse);
                            bmp = new Bitmap(bmpOriginal, new Size(newWidthZoom, newHeightZoom));
                            break;
                        case ImageScaling.Tile:
                            
                            // Counts whole copies that fit each way, with at least one. For a
                            // 10-wide item and a 4-wide picture, tileX is 2 and gapX is (10-8)/2 =
                            // 1. That makes a 9-wide bitmap with copies drawn at x 0 and 5.
                            int tileX = pi.Width / bmpOriginal.Width;
                            int tileY = pi.Height / bmpOriginal.Height;
                            if(tileY==0)
                            {
                                tileY = 1;
                            }
                            if(tileX==0)
                            {
                                tileX = 1;
                            }
                            int gapX = (pi.Width - (bmpOriginal.Width * tileX)) / tileX;
                            int gapY = (pi.Height-(bmpOriginal.Height * tileY) ) / tileY;
                            // A gap goes negative only when a single copy is already larger than
                            // the item and the count was forced to 1.
                            if (gapX < 0)
                            {
                                gapX = 0;
                            }
                            if (gapY < 0)
                            {
                                gapY = 0;
                            }
                            // Two copies have one gap between them, so the bitmap ends right after
                            // the last copy and its spare pixels fall on the item's far edge.
                            int newWidthTile = (bmpOriginal.Width * tileX) + (gapX* (tileX - 1));
                            int newHeightTile = (bmpOriginal.Height * tileY) + (gapY* (tileY - 1));
                            bmp = new Bitmap(newWidthTile, newHeightTile);
                            Graphics g2 = Graphics.FromImage(bmp);
                            // Steps one copy plus one gap at a time, so each copy starts where the
                            // previous copy and its gap end.
                            for (int x = 0; x < newWidthTile; x = x + bmpOriginal.Width + gapX)
                            {
                                for (int y = 0; y < newHeightTile; y = y + bmpOriginal.Height + gapY)
                                {
                                    g2.DrawImage(bmpOriginal, x,y);
                                }
                            }
                            g2.Dispose();
                            break;
                        case ImageScaling.Tile_Zoom:
                        {
                            // Zooms as in Zoom first, then tiles at the zoomed size. Because the
                            // zoom fits the smaller ratio, the tiling can add copies only along
                            // the other side. For a 10x5 picture on a 20x20 item, the zoom is 2
                            // and gives 20x10, so tileX is 1, tileY is 2 and both gaps are 0.
                            float ratioX1 = (float)pi.Width / (float)bmpOriginal.Width;
                            float ratioY1 = (float)pi.Height / (float)bmpOriginal.Height;
                            float ratioToUse1 = Math.Min(ratioX1, ratioY1);
                            int newWidthZoom1 = (int)(bmpOriginal.Width * ratioToUse1);
                            int newHeightZoom1 = (int)(bmpOriginal.Height * ratioToUse1);

                            int tileX1 = pi.Width / (newWidthZoom1);
                            int tileY1 = pi.Height / (newHeightZoom1);
                            if (tileY1 == 0)
                            {
                                tileY1 = 1;
                            }
                            if (tileX1 == 0)
                            {
                                tileX1 = 1;
                            }
                            int gapX1 = (pi.Width - ((newWidthZoom1) * tileX1)) / tileX1;
                            int gapY1 = (pi.Height - ((newHeightZoom1) * tileY1)) / tileY1;
                            if (gapX1 < 0)
                            {
                                gapX1 = 0;
                            }
                            if (gapY1 < 0)
                            {
                                gapY1 = 0;
                            }
                            int newWidthTile1 = ((newWidthZoom1) * tileX1) + (gapX1 * (tileX1 - 1));
                            int newHeightTile1 = ((newHeightZoom1) * tileY1) + (gapY1 * (tileY1 - 1));
                            bmp = new Bitmap(newWidthTile1, newHeightTile1);
                            Graphics g3 = Graphics.FromImage(bmp);
                            for (int x = 0; x < newWidthTile1; x = x + newWidthZoom1 + gapX1)
                            {
                                for (int y = 0; y < newHeightTile1; y = y + newHeightZoom1 + gapY1)
                                {
                                    // Draws each copy scaled to the zoomed size, not at the
                                    // picture's own size.
                                    g3.DrawImage(bmpOriginal, x, y,newWidthZoom1,newHeightZoom1);
                                }
                            }
                            g3.Dispose();
                            break;
                        }
                    }
                    // A fresh wrapper is made for each frame pass and disposed at the end of that
                    // pass, after its events have been made.
                    MBitmap bmpReplay = new MBitmap(bmp);
                    
                    // An image with no segment (as the show window adds one) shows over the whole span.
                    if (string.IsNullOrEmpty(img.SegmentName))
                    {
                        CreateEvents(bmpReplay, frameStart, frameEnd - frameStart);
                    }
                    // build events for that image & display item
                    DisplayItem di = show.GetRow(img.DisplayItemName) as DisplayItem;
                    // When the lookup finds no display item or no segment, nothing beyond the
                    // whole-span events is added for this frame.
                    if (di != null)
                    {
                        Segment seg = di.GetRow(img.SegmentName) as Segment;
                        if (seg != null)
                        {
                            // Segment events may start before or run past this frame's window,
                            // so each one is clipped to it. For a window of 1000 to 3000 and an
                            // event at 500 lasting 1000, the result is a start of 1000 with a
                            // duration of 500.
                            foreach (var evt in seg.GetEvents(frameStart, frameEnd, true))
                            {
                                int evtStart = evt.StartTime;
                                int evtDuration = evt.Duration;
                                if (evtStart<frameStart)
                                {
                                    evtDuration = evtDuration - (frameStart - evtStart);
                                    evtStart = frameStart;
                                }
                                // An event lying wholly inside the window passes both tests
                                // unchanged.
                                if(evtStart+evtDuration > frameEnd)
                                {
                                    evtDuration = frameEnd - evtStart;
                                }
                                CreateEvents(bmpReplay, evtStart, evtDuration);
                            }
                        }
                    }
                    bmpReplay.Dispose();
                }
            }
            // Set once every entry and frame has been processed, including when settings is empty.
            RebuildRequired = false;
            Modified = true;
            Owner.Modified = true;
        }
        #endregion
        /// <summary>
        /// Makes the frame (counted on round past the last) of a GIF the active one and gives how
        /// long it shows, in ms: its delay, 100 ms when it has none. A still image shows for the
        /// whole animation.
        /// </summary>
        private int SelectFrame(Image image, int frame)
        {
            // An image with no time dimension, such as a PNG or a JPEG, counts as one frame.
            int frames = image.FrameDimensionsList.Contains(FrameDimension.Time.Guid) ? image.GetFrameCount(FrameDimension.Time) : 1;
            if (frames < 2)
                return Duration;
            image.SelectActiveFrame(FrameDimension.Time, frame % frames);
            // The frame delays (1/100 s) are 4 bytes a frame, or (libgdiplus) only the active frame's.
            byte[] delays = image.PropertyIdList.Contains(0x5100) ? image.GetPropertyItem(0x5100).Value : new byte[4];
            // Reads the active frame's own 4-byte slot when the array covers every frame, or else
            // the first 4 bytes. For a two-frame GIF with delays 5 and 8, frame 3 reads slot 1 and
            // returns 80 ms.
            int delay = 10 * BitConverter.ToInt32(delays, delays.Length >= 4 * frames ? 4 * (frame % frames) : 0);
            // A zero delay would give frameEnd equal to frameStart and stop the loop in
            // BuildEvents from moving on. A missing delay property reads as zero as well, so both
            // cases fall back to 100 ms.
            return delay > 0 ? delay : 100;
        }
        #region private void CreateEvents(MBitmap bmp,int imgStartTime,int imgDuration)
        /// <summary>
        /// Maps bitmap pixel (x, y) onto the owner's pixel with the same X and Y, so the bitmap's
        /// top-left is grid 0,0. Each bright pixel becomes an opaque BasicEvent in that pixel's
        /// colour, marked system generated, over the given start and duration.
        /// </summary>
        private void CreateEvents(MBitmap bmp,int imgStartTime,int imgDuration)
        {
            PixelItem pi = null;
            if (Owner is PixelItem)
            {
                pi = (PixelItem)Owner;
            }
            else
            {
                return;
            }
            // Returns with no events for a null bitmap or a negative start.
            if(bmp == null || duration < 5 || imgStartTime<0)
            {
                return;
            }
            // we need to step through the bitmap, turning it's pixels into events.
            for (int x = 0;x<bmp.Width;x++)
            {
                for (int y = 0;y<bmp.Height;y++)
                {
                    bmp.GetPixel(x, y, out var r, out var g, out var b);
                    // A pixel counts as dark, and makes no event, when all three channels are 10
                    // or below.
                    if(r>10 || g>10 || b>10)
                    {
                        // we have an event for that grid location
                        var p = pi.Pixels.Where(px => px.X == x && px.Y == y).FirstOrDefault();
                        if(p!=null)
                        {
                            var evt = new BasicEvent(p, imgStartTime, imgDuration,Color.FromArgb(255,r,g,b));
                            evt.SystemGenerated = true;
                            p.Add(evt);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// One image entry: the file, its scaling mode, and an optional display item and segment
        /// whose events decide when the image shows.
        /// </summary>
        [Serializable]
        public class ImageSettings
        {
            public string ImageFile { get; set; }
            public string DisplayItemName { get; set; }
            public string SegmentName { get; set; }
            /// <summary>
            /// Takes the name part of ImageFile without its directory.
            /// </summary>
            public string FileNameOnly
            {
                get
                {
                    return System.IO.Path.GetFileName(ImageFile);
                }
            }
            public ImageScaling ImageScaling { get;set; }

            /// <summary>
            /// Writes one self-closing Image element, with each string value escaped for use inside
            /// an XML attribute.
            /// </summary>
            public string toXML()
            {
                return "<Image src=\"" + System.Security.SecurityElement.Escape(ImageFile) + "\" di=\"" + System.Security.SecurityElement.Escape(DisplayItemName) + "\" seg=\"" + System.Security.SecurityElement.Escape(SegmentName) + "\" ImageScaling=\"" + ImageScaling.ToString() + "\" />";
            }
            public void inialiseFromXML(XmlNode node)
            {
                // The src, di and seg attributes are read outside the try, so a missing one
                // throws. A missing ImageScaling attribute means Tile_Zoom. A value that does not
                // parse is swallowed and leaves ImageScaling unchanged.
                ImageFile = node.Attributes["src"].Value;
                DisplayItemName = node.Attributes["di"].Value;
                SegmentName = node.Attributes["seg"].Value;
                try
                {
                    XmlAttribute scaling = node.Attributes["ImageScaling"];
                    if (scaling != null)
                    {
                        ImageScaling = (ImageScaling)Enum.Parse(typeof(ImageScaling), scaling.Value);
                    }
                    else
                    {
                        ImageScaling = ImageScaling.Tile_Zoom;
                    }
                }
                catch
                {

                }
            }
        }


        #region public override string toXml()
        public override string toXml()
        {
            // Writes the base attributes, then one Image child per entry, in the order of
            // settings.
            string res = @"<AnimatedImage ";
            res += GetXmlAttributes();
            res += " >\r\n";
            foreach (var img in settings)
            {
                res += img.toXML();
            }
            res += "</AnimatedImage>\r\n";
            return res;
        }
        #endregion
        #region public override string GetXmlAttributes()
        public override string GetXmlAttributes()
        {
            // Adds nothing to the base attributes, because the entries are written as child
            // elements by toXml.
            string res = base.GetXmlAttributes();
            return res;
        }
        #endregion
        #region public override void InitialiseFromXml(XmlNode node)
        public override void InitialiseFromXml(XmlNode node)
        {
            // Rejects any node whose name is not AnimatedImage before any attribute or child is
            // read.
            if (node.Name != "AnimatedImage")
            {
                throw new Exception("Invalid file format - AnimatedImage Expected");
            }
            SetXmlAttributes(node);
            Modified = true;
        }
        #endregion
        #region public override void SetXmlAttributes(XmlNode node)
        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);
            // Only children named Image become entries, and any other child node is ignored.
            foreach(XmlNode n in node.ChildNodes)
            {
                if(n.Name == "Image")
                {
                    ImageSettings set = new ImageSettings();
                    set.inialiseFromXML(n);
                    settings.Add(set);
                }
            }
            Modified = true;
        }
        #endregion
        #region public override string ToString()
        public override string ToString()
        {
            return "AnimatedImage";
        }
        #endregion
    }
}
