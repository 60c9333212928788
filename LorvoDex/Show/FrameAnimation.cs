/*
 * Stores a frame-by-frame LED animation as a grid of 24-bit RGB values, frameData[led, frame], and
 * converts it between XML, an on-screen pixel grid and timed per-pixel events. The NoOfLEDs and
 * NoOfFrames setters and the insert and delete methods resize that grid while keeping existing
 * values. Pixels are matched to LED rows by sorting the grid's pixels, by X then Y when
 * pre2017Data is set and by uniqueId otherwise, so every method that touches pixels must use the
 * same order. Frame indices passed to the pixel, delete and playback methods are 1-based, while
 * InsertFrame takes a 0-based position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorvoDex.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LorvoDex.Wave;
using System.ComponentModel;
using System.Timers;
using DevComponents.DotNetBar;

namespace LorvoDex.Show
{
    /// <summary>
    /// Only the frame grid, counts and settings are serialized; the timer, pixel grid reference and
    /// display event are marked non-serialized and are absent after deserialization.
    /// </summary>
    [Serializable]
    public class FrameAnimation : Animation
    {
        [NonSerialized]
        int currentFrame;
        [NonSerialized]
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Indexed [led, frame], each entry holding a colour with the alpha byte stripped, for
        /// example 0xFF0000 for pure red.
        /// </summary>
        public int[,] frameData;
        int lastCalled = -1;
        public int Repeat { get; set; }

        int noOfLEDS;
        public int NoOfLEDs
        {
            get { return noOfLEDS; }
            // Resizing keeps the colours of LEDs that still exist and fills new rows with zero;
            // while NoOfFrames is 0 only the count changes and the array is left as it is.
            set
            {
                if (noOfLEDS != value)
                {
                    if (NoOfFrames > 0)
                    {
                        int[,] newFramedata = new int[value, noOfFrames];
                        for (int frame = 0; frame < noOfFrames; frame++)
                        {
                            for (int led = 0; led < value; led++)
                            {
                                if (frame < noOfFrames && frameData != null && led < noOfLEDS)
                                {
                                    newFramedata[led, frame] = frameData[led, frame];
                                }
                                else
                                {
                                    newFramedata[led, frame] = 0;
                                }
                            }
                        }
                        frameData = newFramedata;
                    }
                }
                noOfLEDS = value;
            }
        }

        [NonSerialized]
        PixelItem pixelgrid;

        int noOfFrames;

        public int NoOfFrames
        {
            get
            {
                return noOfFrames;
            }
            set
            {
                // New frames added at the end are zero-filled and frames past the new count are
                // dropped; nothing is allocated while there are no LEDs.
                if (noOfFrames != value)
                {
                    if (noOfLEDS > 0)
                    {
                        int[,] newFramedata = new int[NoOfLEDs, value];
                        for (int frame = 0; frame < value; frame++)
                        {
                            for (int led = 0; led < NoOfLEDs; led++)
                            {
                                if (frame < noOfFrames && frameData != null)
                                {
                                    newFramedata[led, frame] = frameData[led, frame];
                                }
                                else
                                {
                                    newFramedata[led, frame] = 0;
                                }
                            }
                        }
                        frameData = newFramedata;
                    }
                }
                noOfFrames = value;
            }
        }

        /// <summary>
        /// Raised by PlayFrame with the 1-based frame to show.
        /// </summary>
        public delegate bool UpdateDisplay(FrameAnimation sender, int frame);
        [field: NonSerialized]
        public event UpdateDisplay updateDisplay;

        bool licenceValid = false;
        bool running = false;
        /// <summary>
        /// Set when the data was loaded from "Frame" elements, selecting X-then-Y pixel ordering
        /// and making toXml write "Frame" again so the order survives a round trip.
        /// </summary>
        public bool pre2017Data = false;
        public FrameAnimation(IGridDisplay owner)
            : base(owner)
        {
            this.Repeat = 1;
        }

        /// <summary>
        /// The pixel grid reference is shared with the original, but the frame values are copied
        /// into a new array.
        /// </summary>
        public FrameAnimation(FrameAnimation orig)
            : base(orig)
        {
            this.Repeat = 1;
            this.pixelgrid = orig.pixelgrid;
            // The field is set directly so the NoOfLEDs setter below sees a frame count; the array
            // it builds is replaced on the next line anyway.
            this.noOfFrames = orig.noOfFrames;
            this.NoOfLEDs = orig.noOfLEDS;
            this.frameData = new int[orig.NoOfLEDs, orig.NoOfFrames];
            this.Repeat = orig.Repeat;
            
            for (int led = 0; led < orig.NoOfLEDs; led++)
            {
                for (int frame = 0; frame < this.noOfFrames; frame++)
                {
                    this.frameData[led, frame] = orig.frameData[led, frame];
                }
            }
        }


        /// <summary>
        /// With no LEDs yet, setting NoOfFrames only stores the count, so the array is allocated
        /// explicitly with zero rows.
        /// </summary>
        public FrameAnimation(IGridDisplay owner, int startMs, int durationMs)
            : base(owner, startMs, durationMs, null)
        {
            this.Repeat = 1;
            this.NoOfFrames = 1;
            frameData = new int[NoOfLEDs, NoOfFrames];
        }


        public override Animation Clone()
        {
            return new FrameAnimation(this);
        }
        public override String toXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<FrameAnimation ");
            sb.Append("Start=\"" + this.StartTime.ToString() + "\" ");
            sb.Append("Duration=\"" + this.duration.ToString() + "\" ");
            sb.Append(" Leds=\"" + this.NoOfLEDs.ToString() + "\"");
            sb.Append(" Frames=\"" + this.NoOfFrames.ToString() + "\"");
            sb.Append(" Repeat=\"" + this.Repeat.ToString() + "\"");
            sb.Append(" >\r\n");
            if (noOfFrames > 0)
            {
                // Each frame becomes one element whose Data attribute lists every LED value in row
                // order, for example Data="16711680,0,255" for three LEDs.
                for (int frame = 0; frame < this.NoOfFrames; frame++)
                {
                    if (pre2017Data)
                    {
                        sb.Append("<Frame Data=\"");
                    }
                    else
                    {
                        sb.Append("<Frm Data=\"");
                    }

                    for (int led = 0; led < this.NoOfLEDs; led++)
                    {
                        sb.Append(led > 0 ? "," : "");
                        sb.Append(this.frameData[led, frame].ToString());
                    }
                    sb.Append("\" />\r\n");
                }
            }
            sb.Append("</FrameAnimation>\r\n");

            return sb.ToString();
        }

        public override string GetXmlAttributes()
        {
            return base.GetXmlAttributes();
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "FrameAnimation")
            {
                throw new Exception("Invalid file format - FrameAnimation Expected");
            }

            // The attributes fix the array size before any frame data is read, so they must be
            // applied first.
            this.SetXmlAttributes(node);
            int currentFrame = 0;

            if (node.HasChildNodes)
            {
                for (XmlNode animationNode = node.FirstChild; animationNode != null; animationNode = animationNode.NextSibling)
                {
                    switch (animationNode.Name)
                    {
                        // Both element names share the same parsing; only the pixel order recorded
                        // in pre2017Data differs.
                        case "Frame":  // old style pixel order.
                        case "Frm": // new style unique id pixel order.
                            if (animationNode.Name == "Frame")
                            {
                                pre2017Data = true;
                            }

                            string[] frmData = animationNode.Attributes.GetNamedItem("Data").Value.Split(new[] { ',' });
                            // A row with more values than NoOfLEDs is skipped but still counts, so
                            // later rows keep their frame positions; a shorter row fills only its
                            // leading LEDs.
                            if (currentFrame <= this.NoOfFrames && frmData.Length <= this.NoOfLEDs)
                            {
                                for (int led = 0; led < frmData.Length; led++)
                                {
                                    this.frameData[led, currentFrame] = int.Parse(frmData[led]);
                                }
                            }
                            currentFrame++;
                            break;
                    }
                }
            }
            this.Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            // Attributes may arrive in any order, because the array is rebuilt at the end from the
            // final counts.
            foreach (XmlNode nextAttribute in node.Attributes)
            {
                switch (nextAttribute.Name)
                {
                    case "Start":
                        this.StartTime = Convert.ToInt32(nextAttribute.Value);
                        break;
                    case "Duration":
                        this.Duration = Convert.ToInt32(nextAttribute.Value);
                        break;
                    case "Leds":
                        this.NoOfLEDs = int.Parse(nextAttribute.Value);
                        break;
                    case "Repeat":
                        this.Repeat = int.Parse(nextAttribute.Value);
                        break;
                    case "Frames":
                        this.NoOfFrames = int.Parse(nextAttribute.Value);
                        break;
                }
            }
            this.Modified = true;

            // Whatever the setters preserved is replaced here by a zero-filled array of the final
            // size, which InitialiseFromXml then fills.
            if (NoOfLEDs > 0 && NoOfLEDs > 0)
            {
                this.frameData = new int[NoOfLEDs, NoOfFrames];
            }
        }

        public override string ToString()
        {
            return "FrameAnimation";
        }


        /// <summary>
        /// FrameIdx is 1-based; pixels beyond the LED count or a frame past the array are skipped,
        /// and RebuildRequired is set so BuildEvents is run again.
        /// </summary>
        public void SaveToFrameData(PixelItem pixelgrid, int FrameIdx)
        {
            int pixelidx = 0;
            List<Pixel> pixels;
            if (pre2017Data)
            {
                pixels = pixelgrid.Pixels.OrderBy(o => o.X).ThenBy(t=>t.Y).ToList();
            }
            else
            {
                pixels = pixelgrid.Pixels.OrderBy(o => o.uniqueId).ToList();
            }
            foreach (Pixel pixel in pixels)
            {
                if (pixelidx < this.frameData.GetLength(0) && FrameIdx <= this.frameData.GetLength(1))
                {
                    // The mask drops the alpha byte so only RGB is stored: opaque red 0xFFFF0000
                    // becomes 0xFF0000.
                    this.frameData[pixelidx, FrameIdx - 1] = pixel.colourForScreenOnly.ToArgb() & 0xffffff;
                }
                pixelidx++;
            }
            this.RebuildRequired = true;
        }
        public void LoadFromFrameData(PixelItem pixelgrid, int FrameIdx)
        {
            if (pixelgrid == null || frameData == null)
            {
                return;
            }
            // The LED count is matched to the grid first, resizing frameData so every pixel has a
            // row.
            if (NoOfLEDs != pixelgrid.NumberOfPixels)
            {
                NoOfLEDs = pixelgrid.NumberOfPixels;
            }

            List<Pixel> pixels;
            if (pre2017Data)
            {
                pixels = pixelgrid.Pixels.OrderBy(o => o.X).ThenBy(t => t.Y).ToList();
            }
            else
            {
                pixels = pixelgrid.Pixels.OrderBy(o => o.uniqueId).ToList();
            }
            int ledIndex = 0;
            foreach (Pixel pixel in pixels)
            {
                if (ledIndex < this.frameData.GetLength(0) && FrameIdx <= this.frameData.GetLength(1))
                {
                    // The stored RGB value is made fully opaque again by OR-ing in an alpha of
                    // 0xFF.
                    pixel.colourForScreenOnly = Color.FromArgb(frameData[ledIndex, FrameIdx-1] |  unchecked((int)0xFF000000));
                }
                ledIndex++;
            }
        }

        private void PlayFrame(int frame)
        {
            // Locked on the instance so a frame change and a call to the display handler do not
            // interleave across threads.
            lock (this)
            {
                // A frame past the end turns every LED off instead of notifying the display.
                if (frame > NoOfFrames)
                {
                    pixelgrid.AllLedsOff(false);
                    return;
                }
                if (frame <= this.NoOfFrames)
                {
                    if (this.updateDisplay != null)
                    {
                        this.updateDisplay(this, frame);
                    }
                }
            }
        }
        /// <summary>
        /// insertPosition is a 0-based index in the new array: with 3 frames and position 1, new
        /// frames 0, 1, 2, 3 take old 0, zero, old 1, old 2.
        /// </summary>
        public void InsertFrame(int insertPosition)
        {
            if (noOfLEDS > 0)
            {
                //  create a new array one larger than the current no of frames.
                int[,] newFramedata = new int[NoOfLEDs, noOfFrames + 1];
                int sourceIndex = 0;
                {
                    for (int frame = 0; frame < this.noOfFrames + 1; frame++)
                    {
                        if (frame == insertPosition)
                        {
                            sourceIndex = -1;
                        }
                        else if (frame > insertPosition)
                        {
                            sourceIndex = frame - 1;
                        }
                        else
                        {
                            sourceIndex = frame;
                        }
                        // if frame is greater than insert position, copy values from the next lower frame
                        // if frame == insert position leave the values as zero
                        // otherwise copy the values frome the current frame.

                        for (int led = 0; led < NoOfLEDs; led++)
                        {
                            if (sourceIndex < 0 || sourceIndex >= noOfFrames || 
                                this.frameData == null)
                            {
                                newFramedata[led, frame] = 0;
                            }
                            else
                            {
                                newFramedata[led, frame] = this.frameData[led, sourceIndex];
                            }
                        }
                    }
                    //  copy the new values into the live array.
                    this.frameData = newFramedata;
                }
            }
            // The count grows even when there are no LEDs and no array exists, so it stays in step
            // with later resizes.
            this.noOfFrames++;

        }

        /// <summary>
        /// deleteFrame is 1-based and checked against the current count before anything changes.
        /// </summary>
        public void DeleteFrame(int deleteFrame)
        {
            if (deleteFrame < 1 || deleteFrame > noOfFrames)
            {
                throw new Exception("Attempted to delete frame Out of Range");
            }

            if (noOfLEDS > 0)
            {
                //  create a new array one smaller than the current no of frames.
                int[,] newFramedata = new int[NoOfLEDs, noOfFrames - 1];
                //  Start at the first of new array and copy the values we keep.
                int sourceIndex = 0;
                // Frames from the deleted one onward take the next old frame: deleting frame 2 of
                // 4 maps new 0, 1, 2 to old 0, 2, 3.
                for (int frame = 0; frame < this.noOfFrames - 1; frame++)
                {
                    if (frame >= deleteFrame - 1)
                    {
                        sourceIndex = frame + 1;
                    }
                    else
                    {
                        sourceIndex = frame;
                    }
                    for (int led = 0; led < NoOfLEDs; led++)
                    {
                        //  frame to be deleted is skipped.
                        if ((sourceIndex < 0 || sourceIndex >= noOfFrames ||
                            this.frameData == null))
                        {
                            newFramedata[led, frame] = 0;
                        }
                        else
                        {
                            newFramedata[led, frame] = this.frameData[led, sourceIndex];
                        }
                    }
                }
                //  copy the new values into the live array.
                this.frameData = newFramedata;
                // Unlike InsertFrame, the count only falls when there are LEDs and the array was
                // rebuilt.
                noOfFrames--;
            }
        }
        /// <summary>
        /// Replaces the system events of every pixel in the animation's time window with one event
        /// per lit pixel per frame slot, cycling through the frames Repeat times.
        /// </summary>
        public override void BuildEvents(BackgroundWorker bg = null)
        {
            List<Pixel> pixels;
            if (pre2017Data)
            {
                pixels = ((PixelItem)ParentGrid).Pixels.OrderBy(o => o.X).ThenBy(t => t.Y).ToList();
            }
            else
            {
                pixels = (((PixelItem)ParentGrid).Pixels.OrderBy(o => o.uniqueId)).ToList();
            }
            //  Each frame lasts the animation duration divided by the total frames played, at least 30 ms.

            int DurationPerFrame = duration / (Math.Max(1, this.NoOfFrames) * Math.Max(1, this.Repeat));
            // For example 3000 ms over 10 frames and 2 repeats gives 150 ms per frame, while 500
            // ms over 10 frames and 3 repeats gives 16 ms, raised to 30.
            if (DurationPerFrame < 30)
            {
                DurationPerFrame = 30;
            }
            // Existing events in the window are cleared first so a rebuild does not stack new
            // events on old ones.
            foreach (Pixel _pixel in pixels)
            {
                _pixel.ClearEvents(StartTime, StartTime + Duration, true);
            }
            int CurrentFrame = 1;
            for (int durationInThisFrame = this.StartTime; durationInThisFrame < this.StartTime + this.Duration; durationInThisFrame += DurationPerFrame)
            {
                // The last slot is shortened so no event runs past StartTime + Duration.
                if (durationInThisFrame + DurationPerFrame > this.StartTime + this.Duration)
                {
                    DurationPerFrame = StartTime + Duration - durationInThisFrame;
                }
                int pixelIndex = 0;

                foreach (Pixel _pixel in pixels)
                {
                    if (pixelIndex < this.frameData.GetLength(0) && CurrentFrame <= this.frameData.GetLength(1))
                    {
                        Color PixelColor = Color.FromArgb(frameData[pixelIndex, CurrentFrame - 1]| unchecked((int)0xFF000000));
                        // A colour whose channels are all 5 or lower counts as off and gets no
                        // event.
                        if (PixelColor.R > 5 || PixelColor.B > 5 || PixelColor.G > 5)
                        {
                            BasicEvent be = new BasicEvent(_pixel, durationInThisFrame,
                                DurationPerFrame, (Object)PixelColor);
                            be.SystemGenerated = true;

                            _pixel.Add(be);
                        }
                    }
                    pixelIndex++;
                }
                // After the last frame playback starts again at frame 1, so the frames loop until
                // the time window is used up.
                if (++CurrentFrame > this.NoOfFrames)
                {
                    CurrentFrame = 1;
                }
            }
            this.RebuildRequired = false;
        }
    }
}
