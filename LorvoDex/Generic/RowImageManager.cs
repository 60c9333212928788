/*
 * Draws a row's events into a transparent bitmap where each pixel column covers MsPerPixel
 * milliseconds of a time window. CreateRowImage sets the window and scale, makes the bitmap and
 * paints all of it. RepaintRowImage redraws part of the window later. Between SuspendLayout and
 * ResumeLayout, repaint requests are only merged into one pending span, which ResumeLayout paints
 * once if the caller reports a change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LorvoDex.Generic;

namespace LorvoDex.Generic
{
    public class RowImageManager
    {
        private Image rowImage = null;

        public Image RowImage
        {
            get
            {
                return rowImage;
            }
        }

        private int msPerPixel = 10;

        public int MsPerPixel
        {
            get
            {
                return msPerPixel;
            }
        }
        private int rowHeight = 10;

        public int RowHeight
        {
            get
            {
                return rowHeight;
            }
        }

        private int startMs = 0;

        public int StartMs
        {
            get
            {
                return startMs;
            }
        }

        private int durationMs = 0;

        public int DurationMs
        {
            get
            {
                return durationMs;
            }
        }

        /// <summary>
        /// When not empty, only events that implement IFilter and match it are drawn.
        /// </summary>
        private string colourFilter = "";


        public void SuspendLayout()
        {
            suspendLayout = true;
            // -1 marks that no repaint has been requested since suspending.
            suspendRepaintStart = -1;
            suspendRepaintEnd = -1;
        }

        public void ResumeLayout(List<IEvent> events, bool modified)
        {
            suspendLayout = false;

            // Nothing is painted unless at least one repaint arrived while suspended, leaving a
            // span longer than zero.
            if (modified && suspendRepaintStart >= 0 && suspendRepaintEnd > suspendRepaintStart)
                RepaintRowImage(suspendRepaintStart, suspendRepaintEnd - suspendRepaintStart, events);
        }

        public bool IsSuspended
        {
            get
            {
                return suspendLayout;
            }
        }


        public void CreateRowImage(int startMs, int durationMs, List<IEvent> events, string colourFilter = "")
        {
            this.startMs = startMs;
            this.durationMs = durationMs;
            this.colourFilter = colourFilter;

            if (rowImage != null)
            {
                rowImage.Dispose();
                rowImage = null;
            }
            // Shorter windows get a finer scale: 15000 ms gives 3 ms per pixel and a 5000-pixel,
            // 20-high image; 25000 ms gives 10 and 2500 pixels; 60000 ms gives 20 and 3000 pixels.
            // Exactly 20000 or 30000 falls to the middle case.
            if (durationMs < 20000)
            {
                msPerPixel = 3;
                rowHeight = 20;
            }
            else if (durationMs > 30000)
            {
                msPerPixel = 20;
                rowHeight = 5;
            }
            else
            {
                msPerPixel = 10;
                rowHeight = 10;
            }
            
            rowImage = new Bitmap(durationMs / msPerPixel, rowHeight);
            RepaintRowImage(startMs, durationMs, events);
        }

        public void DeleteRowImage()
        {
            if (rowImage != null)
                rowImage.Dispose();
            rowImage = null;
        }

        private bool suspendLayout = false;
        private int suspendRepaintStart = 0;
        private int suspendRepaintEnd = 0;

        public void RepaintRowImage(int paintStartMs, int paintDurationMs, List<IEvent> events)
        {
            try
            {
                if (suspendLayout)
                {
                    if (suspendRepaintStart == -1)
                    {
                        suspendRepaintStart = paintStartMs;
                        suspendRepaintEnd = paintStartMs + paintDurationMs;
                    }
                    else
                    {
                        // The pending span only grows and covers any gaps: requests for 1000+500,
                        // then 3000+200, then 800+100 leave 800 to 3200.
                        if (paintStartMs <= suspendRepaintStart)
                            suspendRepaintStart = paintStartMs;
                        else if (paintStartMs > suspendRepaintEnd)
                            suspendRepaintEnd = paintStartMs + paintDurationMs;
                        if (paintStartMs + paintDurationMs > suspendRepaintEnd)
                            suspendRepaintEnd = paintStartMs + paintDurationMs;
                    }
                }
                else
                {
                    if (rowImage == null)
                        return;

                    // The requested span is clamped to the image window before drawing.
                    if (paintStartMs < startMs)
                        paintStartMs = startMs;
                    if (paintStartMs + paintDurationMs > startMs + durationMs)
                        paintDurationMs = startMs + durationMs - paintStartMs;

                    // Check whats inside this timeframe:

                    int paintEndMs = paintStartMs + paintDurationMs;
                    int startX = 0;
                    int endX = rowImage.Width;

                    // An event is drawn if it ends after the span starts and does not start after
                    // it ends, so one starting exactly at the end is included.
                    List<IEvent> events_to_paint = events.Where(e =>
                                                       e.StartTime + e.Duration > paintStartMs && !(e.StartTime > paintStartMs + paintDurationMs)).ToList();

                    // Integer division gives the cleared columns: with StartMs 0 and 10 ms per
                    // pixel, 1005 to 1100 clears columns 100 to 110.
                    startX = (paintStartMs - startMs) / msPerPixel;
                    endX = (paintStartMs - startMs + paintDurationMs) / msPerPixel;

                    using (Graphics gx = Graphics.FromImage(RowImage))
                    {
                        gx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                        gx.SetClip(new RectangleF(startX, 0, endX - startX, rowHeight));
                        gx.Clear(Color.Transparent);
                        // The clip is reset before painting, so each overlapping event is drawn at
                        // its full width, even past the cleared strip.
                        gx.ResetClip();

                        RectangleF cRect = new Rectangle();
                        cRect.Height = rowHeight;

                        foreach (IEvent e in events_to_paint)
                        {
                            if ( colourFilter.Length == 0 || (e is IFilter && ((IFilter)e).MatchFilter(colourFilter)) )
                            {

                                // Positions are fractional pixels relative to StartMs, e.g. an
                                // event at 1250 lasting 40 with 10 ms per pixel is drawn from x
                                // 125 with width 4.
                                float startPos = (float)(e.StartTime - startMs);
                                startPos /= msPerPixel;

                                float width = (float)e.Duration;
                                width /= msPerPixel;

                                cRect.X = startPos;
                                cRect.Width = width;
                                cRect.Y = 0;

                                e.Paint(gx, cRect);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a message box and not passed to the caller.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }

        }
    }
}
