/*
 * Turns a frame bitmap into one step of an in or out transition by computing a progress value from
 * 0 to 100 and handing it to a style-specific drawing routine. Apply derives progress either from
 * where offsetMs falls in the in window (up to InDuration) or the out window (from durationMs -
 * OutDuration), or, in beat mode, from the step counter that PlayBeat advances as beats arrive;
 * the two share step and lastMs. ManualStart records a start time and direction, and ManualApply
 * then measures progress from that start until the duration passes and it returns to idle. Fade
 * and slide styles return the result of PixelUtilities.ChangeOpacity, while wipes, zooms and
 * explodes redraw the passed bitmap in place and return it.
 */
using System;
using System.Drawing;
using LorvoDex.Generic;

namespace LorvoDex.Show.PixelEffects
{
    /// <summary>
    /// In and out transitions applied to a frame bitmap, driven either by elapsed time or by
    /// counting beats.
    /// </summary>
    [Serializable()]
    public class Transition : ITransition
    {
        /// <summary>
        /// step counts beats heard inside the current in or out window; lastMs lets time going
        /// backwards be detected.
        /// </summary>
        [field: NonSerialized()]
        private int step = 0;
        /// <summary>
        /// Only PlayBeat writes this; Apply reads it to notice a seek backwards.
        /// </summary>
        [field: NonSerialized()]
        private int lastMs = 0;

        /// <summary>
        /// inProgress: 0 idle, 1 manual in-transition, 2 manual out-transition.
        /// </summary>
        private int inProgress = 0;
        /// <summary>
        /// Time passed to ManualStart; ManualApply measures elapsed progress from here.
        /// </summary>
        private int startedMs = 0;

        #region ITransition members

        public TransitionStyle InStyle { get; set; }

        public int InDuration { get; set; }

        public TransitionStyle OutStyle { get; set; }

        public int OutDuration { get; set; }

        /// <summary>
        /// EBeatType.NONE selects time-driven progress in Apply; any other value switches to beat
        /// counting when the matching step count is above zero.
        /// </summary>
        public EBeatType StepOnBeat { get; set; }

        /// <summary>
        /// Number of beats needed to reach full in progress; 0 keeps the in transition time-driven
        /// even when StepOnBeat is set.
        /// </summary>
        public int StepsIn { get; set; }

        public int StepsOut { get; set; }
        #endregion

        /// <summary>
        /// With both styles None and both durations 0, Apply and ManualApply hand every frame back
        /// unchanged.
        /// </summary>
        public Transition()
        {
            InDuration = 0;
            OutDuration = 0;
            InStyle = TransitionStyle.None;
            OutStyle = TransitionStyle.None;
            StepOnBeat = EBeatType.NONE;
            StepsIn = 0;
            StepsOut = 0;
            step = 0;
        }
        /// <summary>
        /// Only the configured settings are copied; runtime state (step, lastMs, inProgress,
        /// startedMs) starts at 0 in the copy.
        /// </summary>
        public Transition(ITransition orig)
        {
            InDuration = orig.InDuration;
            OutDuration = orig.OutDuration;
            InStyle = orig.InStyle;
            OutStyle = orig.OutStyle;
            StepOnBeat = orig.StepOnBeat;
            StepsIn = orig.StepsIn;
            StepsOut = orig.StepsOut;
            step = 0;
        }
        /// <summary>
        /// Only beats of the configured type advance step. The counter restarts at 1 when time
        /// jumps back inside the in window or first enters the out window, and is capped at the
        /// step count.
        /// </summary>
        public void PlayBeat(EBeatType beat, int currentMs, int durationMs)
        {
            // Beats of any other type are ignored completely, and do not update lastMs either.
            if (beat == StepOnBeat)
            {
                // The in window excludes time 0, so a beat at exactly 0 falls through to the out
                // check or zeroes the counter.
                if (currentMs > 0 && currentMs <= InDuration && StepsIn > 0)
                {
                    // Otherwise each beat adds one up to the cap; with StepsIn 4 successive beats
                    // give 1, 2, 3, 4, 4.
                    if (currentMs < lastMs) step = 1;
                    else if (step < StepsIn) step++;
                }
                else if (currentMs >= durationMs - OutDuration && StepsOut > 0)
                {
                    // The first beat at or after the out boundary restarts at 1 because lastMs is
                    // still before it; for duration 1000 and OutDuration 200, a previous beat at
                    // 700 and this one at 820 gives step 1.
                    if (lastMs < durationMs - OutDuration)  step = 1;
                    else if (step < StepsOut) step++;
                }
                else step = 0;
                // Recorded only for matching beats, so the backward-time and window-entry checks
                // compare against the last counted beat.
                lastMs = currentMs;
            }
        }
        /// <summary>
        /// Callers should use the returned bitmap, because the fade and slide styles return
        /// whatever ChangeOpacity produces rather than bmp itself.
        /// </summary>
        public Bitmap Apply(Bitmap bmp, int offsetMs, int durationMs)
        {
            // A seek backwards restarts the beat count.
            if (offsetMs < lastMs) step = 0;
            // The out window is checked first, so when in and out windows overlap the out
            // transition wins.
            if (offsetMs >= durationMs - OutDuration)
            {
                // Durations of 10 ms or less disable the transition and the frame passes through
                // unchanged.
                if (OutDuration > 10)
                {
                    // Beat mode; with StepsOut 0 the out transition stays time-driven even when a
                    // beat type is set.
                    if (StepOnBeat != EBeatType.NONE && StepsOut > 0)
                    {
                        float percent = 100;
                        // Out progress reaches 100% once the step count is met. For example, 2 of
                        // 4 steps gives 50%.
                        if (step < StepsOut) percent = ((float)step / (float)StepsOut * 100);
                        return DoOutTransition(bmp, percent);
                    }
                    else
                    {
                        // Percent of the out window elapsed; for duration 1000 and OutDuration
                        // 200, offset 900 gives 50%.
                        float percent1 = (float)(offsetMs - (durationMs - OutDuration)) / (float)OutDuration * 100;
                        return DoOutTransition(bmp, percent1);
                    }
                }
            }
            else if (offsetMs <= InDuration)
            {
                // The in window runs from 0 to InDuration inclusive.
                if (InDuration > 10)
                {
                    if (StepOnBeat != EBeatType.NONE && StepsIn > 0)
                    {
                        // PlayBeat caps step at StepsIn, so this stays within 0..100; 1 of 4 steps
                        // gives 25%, and a fresh window shows 0% until the first beat.
                        float percent = (float)step / (float)StepsIn * 100;
                        return DoInTransition(bmp, percent);
                    }
                    else
                    {
                        // Time-driven in progress; for InDuration 500, offset 250 gives 50%.
                        float percent1 = (float)offsetMs / (float)InDuration * 100;
                        return DoInTransition(bmp, percent1);
                    }
                }
            }
            else step = 0;
            // Also reached when the matching window's duration is 10 ms or less, or the style has
            // no case in the dispatcher.
            return bmp;
        }

        /// <summary>
        /// Calling this again replaces any manual transition already running and restarts it from
        /// currentMs.
        /// </summary>
        public void ManualStart(int currentMs, bool inTransition = true)
        {
            startedMs = currentMs;
            if (inTransition) inProgress = 1;
            else inProgress = 2;

        }

        /// <summary>
        /// Time-driven transition started by ManualStart; it resets itself to idle once past its
        /// duration.
        /// </summary>
        public Bitmap ManualApply(Bitmap bmp, int currentMs)
        {
            // Manual mode ignores beats; progress depends only on time since startedMs.
            if (inProgress == 1)
            {
                if (InDuration > 10)
                {
                    // Outside the window, including a time before startedMs, the transition goes
                    // idle and this frame passes through unchanged.
                    if (currentMs >= startedMs && currentMs < startedMs + InDuration)
                    {
                        float percent1 = (float)(currentMs - startedMs) / (float)InDuration * 100;
                        return DoInTransition(bmp, percent1);
                    }
                    else inProgress = 0;
                }
            }
            else if (inProgress == 2)
            {
                if (OutDuration > 10)
                {
                    // For OutDuration 400, 100 ms after the start gives 25%; exactly 100% is still
                    // drawn, and only going past it ends the transition.
                    float percent1 = (float)(currentMs - startedMs) / (float)OutDuration * 100;
                    if (percent1 <= 100)
                    {
                        return DoOutTransition(bmp, percent1);
                    }
                    else inProgress = 0;
                }
            }
            return bmp;
        }

        /// <summary>
        /// True from ManualStart until ManualApply sees the time run past the duration.
        /// </summary>
        public bool ManualInProgress()
        {
            return (inProgress > 0);
        }
        /// <summary>
        /// In-styles map progress 0..100 to the picture arriving; slides offset the image by the
        /// portion not yet shown.
        /// </summary>
        private Bitmap DoInTransition(Bitmap bmp, float progress)
        {
            // Styles without a case here, including None and the out styles, return the frame
            // untouched.
            switch (InStyle)
            {
                case TransitionStyle.FadeIn:
                    // Opacity follows progress directly, so 50 gives 0.5.
                    return PixelUtilities.ChangeOpacity(bmp, (double)(progress / 100), false);
                case TransitionStyle.SlideInFromLeft:
                    // At 25% on a 40-pixel width the image sits 30 pixels to the right.
                    return PixelUtilities.ChangeOpacity(bmp, 1, ((bmp.Width) - (int)(bmp.Width * progress / 100)), 0);
                case TransitionStyle.SlideInFromRight:
                    // Starts a full width to the negative side; at 25% on a 40-pixel width the
                    // offset is -40 + 10 = -30.
                    return PixelUtilities.ChangeOpacity(bmp, 1, (0 - bmp.Width) + (int)(bmp.Width * progress / 100), 0);
                case TransitionStyle.SlideInFromTop:
                    // Vertical counterpart of the left slide; on a 20-pixel height at 50% the
                    // vertical offset is 20 - 10 = 10.
                    return PixelUtilities.ChangeOpacity(bmp, 1, 0, ((bmp.Height) - (int)(bmp.Height * progress / 100)));
                case TransitionStyle.SlideInFromBottom:
                    return PixelUtilities.ChangeOpacity(bmp, 1, 0, (0 - bmp.Height) + (int)(bmp.Height * progress / 100));
                case TransitionStyle.FadeSlideInFromLeft:
                    // Fade-slides combine the opacity of FadeIn with the offset of the matching
                    // plain slide.
                    return PixelUtilities.ChangeOpacity(bmp, (double)(progress / 100), ((bmp.Width) - (int)(bmp.Width * progress / 100)), 0);
                case TransitionStyle.FadeSlideInFromRight:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(progress / 100), (0 - bmp.Width) + (int)(bmp.Width * progress / 100), 0);
                case TransitionStyle.FadeSlideInFromTop:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(progress / 100), 0, ((bmp.Height) - (int)(bmp.Height * progress / 100)));
                case TransitionStyle.FadeSlideInFromBottom:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(progress / 100), 0, (0 - bmp.Height) + (int)(bmp.Height * progress / 100));
                // Wipes clear the part not yet revealed; at 100% nothing is cleared.
                case TransitionStyle.WipeInFromLeft:
                    // Clears a band from the left edge whose width is the part not yet revealed;
                    // at 25% on width 40 columns 0 to 29 are cleared.
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            // Transparent black over the whole frame, so nothing shows at 0% or
                            // below.
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else if (progress < 100)
                        {
                            gc.SetClip(new Rectangle(0, 0, bmp.Width - (int)(bmp.Width * progress / 100), bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            // The clip is removed before the graphics object is disposed.
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeInFromRight:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else if (progress < 100)
                        {
                            // Clears from the revealed width rightward; the rectangle's width may
                            // run past the edge, which drawing simply limits to the bitmap. At 25%
                            // on width 40, columns 10 onward are cleared.
                            gc.SetClip(new Rectangle((int)(bmp.Width * progress / 100), 0, bmp.Width, bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeInFromTop:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else if (progress < 100)
                        {
                            // Clears the top rows that are not yet revealed; at 50% on height 20
                            // rows 0 to 9 are cleared.
                            gc.SetClip(new Rectangle(0, 0, bmp.Width, bmp.Height - (int)(bmp.Height * progress / 100)));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeInFromBottom:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else if (progress < 100)
                        {
                            // Clears from the revealed height downward; at 50% on height 20 rows
                            // 10 onward are cleared.
                            gc.SetClip(new Rectangle(0, (int)(bmp.Height * progress / 100), bmp.Width, bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.ExplodeIn:
                    // Explode-in runs the explosion backwards, from scattered to whole.
                    DoExplodeTransition(bmp, 100.0F - progress);
                    return bmp;
                case TransitionStyle.ZoomIn:
                    // ZoomIn grows from 0% to full size; at 0% the size is zero and the frame is
                    // cleared.
                    DoZoomTransition(bmp, progress);
                    return bmp;
                case TransitionStyle.JumpIn:
                    // JumpIn scales from 1100% down to 100% as progress goes from 0 to 100.
                    DoZoomTransition(bmp, 1100 - (10 * progress));
                    return bmp;
                default:
                    return bmp;
            }
        }

        /// <summary>
        /// Redraws the frame scaled by percent about its centre; a copy is drawn because the bitmap
        /// is its own target. A zero size leaves it clear.
        /// </summary>
        private static void DoZoomTransition(Bitmap bmp, float percent)
        {
            // Sizes truncate to whole pixels; a 40 by 20 frame at 50% becomes 20 by 10.
            var newSize = new Size((int)(bmp.Width * percent / 100), (int)(bmp.Height * percent / 100));

            using (var gc = Graphics.FromImage(bmp))
            {
                if (newSize.Width > 0 && newSize.Height > 0)
                {
                    // Centres the scaled image: for the 20 by 10 case the offset is (10, 5); above
                    // 100% the offset goes negative, so the enlarged image is centred and cropped.
                    var myPoint = new Point((bmp.Width - newSize.Width) / 2, (bmp.Height - newSize.Height) / 2);
                    // The copy is taken before Clear, otherwise the picture would be drawn from an
                    // already cleared bitmap.
                    var copiedBmp = new Bitmap(bmp);
                    gc.Clear(Color.FromArgb(0, 0, 0, 0));
                    gc.DrawImage(copiedBmp, myPoint.X, myPoint.Y, newSize.Width, newSize.Height);
                    copiedBmp.Dispose();
                }
                else
                {
                    gc.Clear(Color.FromArgb(0, 0, 0, 0));
                }
            }
        }
        /// <summary>
        /// Out styles mirror the in styles: at 100% fades reach zero opacity and slides are offset
        /// by a full width or height.
        /// </summary>
        private Bitmap DoOutTransition(Bitmap bmp, float progress)
        {
            switch (OutStyle)
            {
                case TransitionStyle.FadeOut:
                    // Opacity falls as progress rises; 25 gives 0.75.
                    return PixelUtilities.ChangeOpacity(bmp, (double)(1 - progress / 100), false);
                case TransitionStyle.SlideOutToLeft:
                    // Moves toward negative x; on width 40 at 50% the offset is -20.
                    return PixelUtilities.ChangeOpacity(bmp, 1.0, (int)(-bmp.Width * progress / 100), 0);
                case TransitionStyle.SlideOutToRight:
                    return PixelUtilities.ChangeOpacity(bmp, 1.0, (int)(bmp.Width * progress / 100), 0);
                case TransitionStyle.SlideOutToTop:
                    return PixelUtilities.ChangeOpacity(bmp, 1.0, 0, (int)(-bmp.Height * progress / 100));
                case TransitionStyle.SlideOutToBottom:
                    return PixelUtilities.ChangeOpacity(bmp, 1.0, 0, (int)(bmp.Height * progress / 100));
                case TransitionStyle.FadeSlideOutToLeft:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(1 - progress / 100), (int)(-bmp.Width * progress / 100), 0);
                case TransitionStyle.FadeSlideOutToRight:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(1 - progress / 100), (int)(bmp.Width * progress / 100), 0);
                case TransitionStyle.FadeSlideOutToTop:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(1 - progress / 100), 0, (int)(-bmp.Height * progress / 100));
                case TransitionStyle.FadeSlideOutToBottom:
                    return PixelUtilities.ChangeOpacity(bmp, (double)(1 - progress / 100), 0, (int)(bmp.Height * progress / 100));
                case TransitionStyle.WipeOutToLeft:
                    // Clears from the right edge leftward by the progress share; at 25% on width
                    // 40 columns 30 onward are cleared. Unlike the in-wipes, 100% is not skipped
                    // and clears the whole frame.
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else
                        {
                            gc.SetClip(new Rectangle((int)(bmp.Width - (int)(bmp.Width * progress / 100)), 0, bmp.Width, bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeOutToRight:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else
                        {
                            // Clears the left columns covered so far; at 25% on width 40 columns 0
                            // to 9 are cleared.
                            gc.SetClip(new Rectangle(0, 0, (int)(bmp.Width * progress / 100), bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeOutToTop:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else
                        {
                            // Clears the bottom rows by the progress share, growing upward; at 50%
                            // on height 20 rows 10 onward are cleared.
                            gc.SetClip(new Rectangle(0, bmp.Height - (int)(bmp.Height * progress / 100), bmp.Width, bmp.Height));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.WipeOutToBottom:
                    using (var gc = Graphics.FromImage(bmp))
                    {
                        if (progress <= 0)
                        {
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                        }
                        else
                        {
                            // Clears the top rows by the progress share, growing downward.
                            gc.SetClip(new Rectangle(0, 0, bmp.Width, (int)(bmp.Height * progress / 100)));
                            gc.Clear(Color.FromArgb(0, 0, 0, 0));
                            gc.ResetClip();
                        }
                    }
                    return bmp;
                case TransitionStyle.ExplodeOut:
                    // Scatter grows with progress, the reverse of ExplodeIn.
                    DoExplodeTransition(bmp, progress);
                    return bmp;
                case TransitionStyle.ZoomOut:
                    // ZoomOut grows to 1100% at full progress.
                    DoZoomTransition(bmp, 100 + (10 * progress));
                    return bmp;
                case TransitionStyle.JumpOut:
                    // JumpOut shrinks from 100% to nothing; at full progress the size is zero and
                    // the frame is cleared.
                    DoZoomTransition(bmp, 100 - (progress));
                    return bmp;
                default:
                    return bmp;
            }
        }

        /// <summary>
        /// Scatters pixels outward from the centre by a factor of progress/10; below 10% the frame
        /// is unchanged. About half the pixels are kept at random each call.
        /// </summary>
        unsafe private void DoExplodeTransition(Bitmap bmp, float progress)
        {
            if (progress <= 0) return;
            var centreX = bmp.Width / 2;
            var centreY = bmp.Height / 2;
            // Distance multiplier from the centre; progress 50 gives 5, so a pixel 3 columns from
            // centre lands 15 columns from it.
            var px = 1.0 * progress/10;
            if (px < 1) return;
            // A newly created bitmap starts fully transparent, so destination spots no pixel lands
            // on stay empty.
            var newBmp = new Bitmap(bmp.Width, bmp.Height);
            // Source and destination are both locked so rows can be read and written through raw
            // pointers.
            var sourceData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, bmp.PixelFormat);
            var destData = newBmp.LockBits(new Rectangle(0, 0, newBmp.Width, newBmp.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, newBmp.PixelFormat);
            var rng = new Random();

            //Get number of bytes in each pixel of the picture
            var nChannels = Image.GetPixelFormatSize(bmp.PixelFormat) / 8;

            //Go through each row of the picture
            for (int y = 0; y < bmp.Height; y++)
            {
                //Get pointer to the current row of the picture
                var sourceRow = (byte*)(void*)sourceData.Scan0 + y * sourceData.Stride;

                // Go through every pixel in the row
                for (int x = 0; x < bmp.Width; x++)
                {
                    //Get the colour of the current pixel
                    byte blue = sourceRow[x * nChannels + 0];
                    byte green = sourceRow[x * nChannels + 1];
                    byte red = sourceRow[x * nChannels + 2];
                    // The fourth byte of each pixel supplies alpha.
                    var sourceColor = Color.FromArgb(sourceRow[x * nChannels + 3], red, green, blue);

                    var dx = x - centreX;
                    var dy = y - centreY;

                    // Coordinates stay fractional here and are truncated when the byte offset is
                    // computed; with centreX 20, x 22 and px 3, newX is 26.
                    var newX = centreX + dx * px;
                    var newY = centreY + dy * px;

                    
                    // Pixels pushed outside the frame are dropped.
                    if (rng.Next(2) == 1 && newX >= 0 && newX < newBmp.Width && newY >= 0 && newY < newBmp.Height)
                    {
                        //Move pixel along normal
                        var destRow = (byte*)(void*)destData.Scan0 + (int)newY * destData.Stride;

                        // When several source pixels map to the same spot, the last one written
                        // wins.
                        destRow[(int)newX * nChannels + 0] = sourceColor.B;
                        destRow[(int)newX * nChannels + 1] = sourceColor.G;
                        destRow[(int)newX * nChannels + 2] = sourceColor.R;
                        destRow[(int)newX * nChannels + 3] = sourceColor.A;
                    }
                }
            }
            // Unlocking releases the raw buffers; the Graphics object below needs the source
            // unlocked before it can draw on it.
            bmp.UnlockBits(sourceData);
            newBmp.UnlockBits(destData);
            // Both bitmaps must be unlocked before the result is drawn back over the source.
            using (var gc = Graphics.FromImage(bmp))
            {
                // Clearing first makes the gaps left by dropped or spread pixels transparent
                // instead of showing the old frame.
                gc.Clear(Color.FromArgb(0, 0, 0, 0));
                gc.DrawImage(newBmp, new Point(0, 0));
            }
            // The scratch bitmap is needed only until it has been drawn back onto the source.
            newBmp.Dispose();
        }
    }
}
