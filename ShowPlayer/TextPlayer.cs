/*
 * Shows submitted text messages one at a time as ticker effects on either a screen channel or a
 * pixel layout. AddMessage checks each message against the word list built by LoadWordFilter, then
 * appends it to a locked queue. RemoveMessage deletes a waiting message, or flags the one on
 * screen for cancellation. A System.Timers.Timer ticks every 3000 ms while idle and every 20 ms
 * while an effect runs. Each idle tick tries StartNextMessage, and each busy tick renders one
 * frame through PlayNextFrame. Settings.displayItem picks the output for the next message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using System.IO;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;



namespace ShowPlayer
{
    /// <summary>
    /// System.Timers.Timer raises Elapsed on thread-pool threads, so TextQueue is locked both by
    /// callers adding or removing messages and by the timer thread dequeuing them.
    /// </summary>
    class TextPlayer
    {
        public TextPlayerSettings Settings;
        public ShowController showController { get; set; } = null;
        /// <summary>
        /// Counts filter entries after LoadWordFilter has removed exact duplicates.
        /// </summary>
        public int NumberOfWordsLoaded { get { return WordFilter.Count; } }
     

        private List<TextMessage> TextQueue; // text message queue

        // text display
        private bool Enabled;
        /// <summary>
        /// Replaced by the constructor and again on every LoadWordFilter call.
        /// </summary>
        List<string> WordFilter = new List<string>();

        System.Timers.Timer timer;
        private TickerTape textEffect;
        /// <summary>
        /// Milliseconds of playback for the current effect, counted as gTimerIntervalPlaying per
        /// frame rather than measured from the clock; reset to 0 when a message starts.
        /// </summary>
        int elspasedTime;
        /// <summary>
        /// Set once the first frame goes to an AuxChannel screen, and used later to stop that
        /// screen's player when the queue empties or output moves to a pixel item.
        /// </summary>
        bool VideoPlayerVisible;
        TextMessage currentMessage;
        /// <summary>
        /// Set by RemoveMessage for the message on screen; the next frame is blanked and the effect
        /// ended, then the flag is cleared.
        /// </summary>
        bool cancelRequested;
        /// <summary>
        /// Both intervals are in milliseconds and are swapped into timer.Interval by timer_Elapsed.
        /// </summary>
        int gTimerIntervalSleeping = 3000;
        int gTimerIntervalPlaying = 20;

        /// <summary>
        /// The timer runs from construction, so ticks can arrive before LoadWordFilter or
        /// showController are set; an empty filter then lets every message through.
        /// </summary>
        internal TextPlayer()
        {
            this.TextQueue = new List<TextMessage>();
            this.WordFilter = new List<string>();

            this.timer = new System.Timers.Timer();
            this.timer.Interval = gTimerIntervalSleeping;
            this.timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            this.timer.Enabled = true;
            this.Settings = new TextPlayerSettings();
            textEffect = null;
            this.timer.Start();
        }


        /// <summary>
        /// Rebuilds the filter from nothing: first the built-in comma-separated resource, then each
        /// line of the file if it exists, while a missing file is skipped silently. Returns the
        /// entry count, e.g. built-in "a,b" plus file lines "b","c" gives 3. On any exception it
        /// returns -1, and WordFilter keeps whatever had been added before the throw.
        /// </summary>
        internal int LoadWordFilter(string filename, bool includeBuiltIn)
        {
            try
            {
                this.WordFilter = new List<string>();
                if (includeBuiltIn == true)
                {
                    this.WordFilter.AddRange(Properties.Resources.Profanity.Split(','));
                }

                if ((filename != null)&&(filename!=""))
                {
                    if (File.Exists(filename))
                    {
                        WordFilter.AddRange((File.ReadAllLines(filename)).ToList());
                    }
                }

                // Distinct compares exactly, so "Word" and "word" both stay as separate entries.
                this.WordFilter = WordFilter.Distinct().ToList();

                return this.WordFilter.Count();
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Returns true only when the message is queued. While the scheduler is active and no mode
        /// is current, messages are refused with no alert shown.
        /// </summary>
        internal bool AddMessage(string text)
        {
            if( (showController!=null) && (showController.showScheduler.IsSchedulerActive() ) && (showController.CurrentMode == null) )
            {
                return false;
            }

            // check profanity filter
            if (!ContainsProfanity(text))
            {
                lock (TextQueue)
                {
                    // With MaxQueueLength 5, queue counts 0 to 4 accept a message and a sixth
                    // waiting message is rejected; the message on screen has already left the
                    // queue and is not counted.
                    if (TextQueue.Count() < Settings.MaxQueueLength)
                    {
                        var txt = new TextMessage(text);
                        // The alert carries the message id so clicking it can call RemoveMessage;
                        // the count shown is the queue length before this Add.
                        MainForm.DisplayAlert("\uF0E5", eDesktopAlertColor.White, "<b>Displaying message:</b><br/>'" + text + "'<br/>(click to remove message - " + TextQueue.Count.ToString() + " in queue)", txt.messageId);
                        TextQueue.Add(txt );
                        return true;
                    }
                    else
                    {
                        // Id -1 makes a click on this alert stop at RemoveMessage's negative-id
                        // check.
                        MainForm.DisplayAlert("\uF071", eDesktopAlertColor.Red, "<b>Queue Full - Message ignored:</b><br/>'" + text + "'<br/>(click to remove message - " + TextQueue.Count.ToString() + " in queue)", -1);
                    }
                }
            }
            else
            {
                MainForm.DisplayAlert("\uF119", eDesktopAlertColor.Magenta, "<b>Profanity detected (Message ignored):</b><br/>'" + text + "'", -1);
            }

            return false;
        }
        /// <summary>
        /// For the message on screen this only sets cancelRequested, and the timer thread ends the
        /// effect on its next frame. Returns false for negative or unknown ids, or if an exception
        /// is caught.
        /// </summary>
        internal bool RemoveMessage(int msgId)
        {
            try
            {
                if (msgId < 0)
                    return false;

                if (this.currentMessage != null)
                {
                    if (this.currentMessage.messageId == msgId)
                    {
                        cancelRequested = true;
                        return true;
                    }
                }

                lock (TextQueue)
                {
                    int itemIndex;
                    itemIndex = TextQueue.FindIndex(x => x.messageId == msgId);
                    if (itemIndex >= 0)
                    {
                        TextQueue.RemoveAt(itemIndex);
                        return true;
                    }
                }


            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// Each entry is tested against the raw text and against a copy stripped to ASCII letters
        /// and digits. Entry "cat" therefore matches "c-a-t" through the stripped copy "cat".
        /// Patterns have no anchors, so "cat" also matches inside "concatenate".
        /// </summary>
        private bool ContainsProfanity(string text)
        {
            if (this.WordFilter != null)
            {
                foreach (var filterWord in WordFilter)
                {
                    // Spaces, punctuation and non-ASCII letters are all removed, so words split by
                    // separators are joined together.
                    var textNoSpecialChars = Regex.Replace(text, @"[^a-zA-Z0-9]", "");

                    try
                    {
                        // Entries containing '*' are matched as literal, case-insensitive
                        // substrings rather than as regex. Only the raw text can contain '*',
                        // because the stripped copy has none.
                        if (filterWord.Contains("*"))
                        {
                            if ((textNoSpecialChars.IndexOf(filterWord, StringComparison.OrdinalIgnoreCase) >= 0) || (text.IndexOf(filterWord, StringComparison.OrdinalIgnoreCase) >= 0))
                                return true;
                        }
                        else
                        {

                            // All other entries are used as case-insensitive regular expressions.
                            if ((Regex.IsMatch(text, filterWord, RegexOptions.IgnoreCase))
                                || (Regex.IsMatch(textNoSpecialChars, filterWord, RegexOptions.IgnoreCase)))
                                return true;
                        }
                    }
                    catch (Exception)
                    {
                        // Reached when an entry is not a valid pattern, such as "(", and Regex
                        // throws; the entry is then matched as a plain substring.
                        if ((textNoSpecialChars.IndexOf(filterWord, StringComparison.OrdinalIgnoreCase) >= 0) || (text.IndexOf(filterWord, StringComparison.OrdinalIgnoreCase) >= 0))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Affects only the next message started; a running effect keeps its own ParentRow until it
        /// ends.
        /// </summary>
        internal void OutputToScreen(int screenId)
        {
            Settings.displayItem = new LorvoDex.Show.AuxChannel() { DefaultScreenId = screenId };
        }

        /// <summary>
        /// Returns true only when an effect was built and its first frame sent, which switches the
        /// timer to the playing interval. With OnlyDisplayWhenIdle set and the show playing,
        /// nothing is dequeued and messages wait. Messages leave the queue oldest first.
        /// </summary>
        private bool StartNextMessage()
        {
            try
            {
                
                if ( (Settings.OnlyDisplayWhenIdle) && (showController != null) )
                {
                    if (showController.isPlaying())
                       return false;
                }

                lock (TextQueue)
                {
                    if (TextQueue.Count > 0)
                    {
                        currentMessage = TextQueue[0];
                        TextQueue.RemoveAt(0);
                    }
                    else
                    {
                        // When the queue is empty, the screen that showed earlier messages is
                        // stopped on the UI thread, since the timer thread is not the UI thread.
                        if ((VideoPlayerVisible) && (Settings.displayItem is LorvoDex.Show.AuxChannel))
                        {
                            if (MainForm.Instance.InvokeRequired)
                            {
                                MainForm.Instance.Invoke((MethodInvoker)(() =>
                                    {
                                        try
                                        {
                                            VideoPlayer.Stop(((LorvoDex.Show.AuxChannel)(object)Settings.displayItem).DefaultScreenId);
                                            VideoPlayerVisible = false;
                                        }
                                        catch
                                        {
                                        }
                                    }));

                            }
                            else
                            {
                                try
                                {
                                    VideoPlayer.Stop(((LorvoDex.Show.AuxChannel)(object)Settings.displayItem).DefaultScreenId);
                                    VideoPlayerVisible = false;
                                }
                                catch
                                {
                                }

                            }


                        }
                    }
                }

                // A message with empty text, or a target that is not an IGridRow, has already been
                // dequeued here and is not shown.
                if ((currentMessage != null)&&(currentMessage.message!=null)&&(currentMessage.message!="")&&(Settings.displayItem != null)
                  && (Settings.displayItem is IGridRow))
                {
                    textEffect = new TickerTape((LorvoDex.Generic.IGridRow)Settings.displayItem, 0, 10000);
                    textEffect.Font = Settings.font;
                    textEffect.BackColor = Settings.BackColor;
                    textEffect.Color = Settings.Color;
                    textEffect.Text = currentMessage.message;
                    textEffect.Rotate = Settings.Rotate;
                    textEffect.VerticalTicker = Settings.Vertical;

                    // The frame interval passed in matches the timer's playing interval, so each
                    // tick advances the effect by one step.
                    textEffect.BeginEffect(new List<LorvoDex.Generic.IPixelLayout>() { Settings.displayItem }, Settings.displayItem.Width, Settings.displayItem.Height, gTimerIntervalPlaying, false, false);
                    System.Drawing.Bitmap bmp = textEffect.GetBitmap();

                    // Invoke blocks the timer thread until the UI thread has reset the screen's
                    // player and shown the first frame.
                    if (textEffect.ParentRow is AuxChannel)
                    {
                        MainForm.Instance.Invoke((MethodInvoker)(() =>
                        {
                            VideoPlayer.Stop(((AuxChannel)textEffect.ParentRow).DefaultScreenId);
                            VideoPlayer.InitForFrames(((AuxChannel)textEffect.ParentRow).DefaultScreenId); // init the player


                            VideoPlayer.PlayFrame(bmp, ((AuxChannel)textEffect.ParentRow).DefaultScreenId); // play first frame
                            VideoPlayerVisible = true;
                        }));
                    }
                    else
                    {
                        var item = textEffect.ParentRow as IPixelLayout;
                        PixelUtilities.CopyBlack = true;
                        PixelUtilities.CopyImageToPixels(bmp, new List<IPixelLayout>() { item }, false);
                        ((PixelItem)item).TransmitRS485(true);
                    }

                    // Restarts the time count so the Duration limit applies from this message's
                    // first frame.
                    this.elspasedTime = 0;
                    return true;
                }

                
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// Sends one frame per tick to the same kind of target that StartNextMessage used. If
        /// Duration were 10000, frame 501 brings elspasedTime to 10020 and ends the effect. On an
        /// exception it returns false and leaves textEffect set, so the next tick tries again.
        /// </summary>
        private bool PlayNextFrame()
        {
            try
            {
                System.Drawing.Bitmap bmp;

                lock (this.textEffect)
                {
                    this.textEffect.PlayNextFrame(false,-1,false);
                    bmp =  this.textEffect.GetBitmap();
                }



                // Blanking this frame clears the display before the cancelled effect is ended
                // below.
                if (cancelRequested)
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                    {
                        g.Clear(System.Drawing.Color.Black);
                    }
                }

                if (this.textEffect.ParentRow is AuxChannel)
                {
                    VideoPlayer.PlayFrame(bmp, ((AuxChannel)this.textEffect.ParentRow).DefaultScreenId);
                }
                else
                {
                    var item = this.textEffect.ParentRow as IPixelLayout;
                    
                    PixelUtilities.CopyBlack = true;
                    PixelUtilities.CopyImageToPixels(bmp, new List<IPixelLayout>() { item }, false);
                    ((PixelItem)item).TransmitRS485(true);
                }

                elspasedTime += this.gTimerIntervalPlaying;

                // Clearing textEffect makes the next tick call StartNextMessage; the interval
                // stays 20 ms until that call chooses again.
                if ((cancelRequested) || (textEffect.isComplete()) || (this.elspasedTime > textEffect.Duration))
                {
                    textEffect.EndEffect();
                    textEffect = null;
                    currentMessage = null;
                    cancelRequested = false;
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Elapsed can fire again on another thread before a slow frame finishes, so the lock lets
        /// only one tick start or play at a time. The interval changes only when no effect is
        /// running.
        /// </summary>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (timer)
            {
                if (this.textEffect == null)
                {
                    if (StartNextMessage())
                    {
                        timer.Interval = this.gTimerIntervalPlaying;
                    }
                    else
                    {
                        timer.Interval = this.gTimerIntervalSleeping;
                    }
                }
                else
                {
                    PlayNextFrame();
                }

                    

            }
        }

        /// <summary>
        /// The cast assumes displayItem is still the AuxChannel that set VideoPlayerVisible;
        /// stopping it first keeps the old screen from holding the last frame.
        /// </summary>
        internal void OutputToPixelItem(LorvoDex.Generic.IPixelLayout pixelLayout)
        {
            if (VideoPlayerVisible)
            {
                VideoPlayer.Stop(((LorvoDex.Show.AuxChannel)(object)Settings.displayItem).DefaultScreenId);
                VideoPlayerVisible = false;
            }
            Settings.displayItem = pixelLayout;
        }
    }

    /// <summary>
    /// Ids come from a static counter that starts at 0 and rises by one per message, so 0 is a
    /// valid id and -1 stays free for alerts that have no message.
    /// </summary>
    class TextMessage
    {
        static int nextMsgId = 0;
        internal string message { get; set; } = null;
        internal int messageId { get; private set; } = 0;

        internal TextMessage(string text)
        {
            this.message = text;
            messageId = nextMsgId++;

        }
    }
}
