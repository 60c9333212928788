/*
 * Queues animations whose events must be rebuilt and builds them on one background thread.
 * AddItemForRebuild marks the animation, queues it and starts the worker if none is running. The
 * worker takes items under the queue lock, builds them outside it and updates the status bar after
 * each. When the queue empties or Abort is set, the worker clears the queue and its own reference,
 * so Busy turns false, and raises BuildCompleted from the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Builds the events of changed animations on a worker thread, one at a time, showing the
    /// queue on the main window's status bar. Saving, exporting and playing wait for it.
    /// </summary>
    public class BackgroundBuilder
    {
        private static BackgroundBuilder instance = new BackgroundBuilder();
        private static ProgressBarItem statusBar;
        private readonly Queue<Animation> queue = new Queue<Animation>();
        private Thread worker;
        private bool aborted;
        /// <summary>
        /// Counts items added since the worker started; together with the queue count it gives the
        /// progress.
        /// </summary>
        private int queued;

        public event EventHandler BuildCompleted;

        public static BackgroundBuilder GetInstance()
        {
            return instance;
        }

        public static void AttachStatusBar(ProgressBarItem bar)
        {
            statusBar = bar;
        }

        public static void AddItemForRebuild(Animation anim)
        {
            if (anim == null) return;
            anim.RebuildRequired = true;
            lock (instance.queue)
            {
                // Only items still waiting count as duplicates, so one already taken off for
                // building can be queued again.
                if (instance.queue.Contains(anim)) return;
                instance.queue.Enqueue(anim);
                instance.queued++;
                // A new item cancels an Abort that the worker has not yet seen.
                instance.aborted = false;
                if (instance.worker == null)
                {
                    instance.worker = new Thread(instance.Run) { IsBackground = true, Name = "BackgroundBuilder" };
                    instance.worker.Start();
                }
            }
        }

        private void Run()
        {
            while (true)
            {
                Animation anim;
                lock (queue)
                {
                    if (queue.Count == 0 || aborted)
                    {
                        queue.Clear();
                        queued = 0;
                        worker = null;
                        break;
                    }
                    anim = queue.Dequeue();
                }
                try
                {
                    // The flag is read at build time, so an item whose flag was cleared after it
                    // was queued is skipped.
                    if (anim.RebuildRequired)
                        anim.BuildEvents();
                }
                catch (Exception) { }
                ShowProgress();
            }
            ShowProgress();
            if (BuildCompleted != null)
                BuildCompleted(this, EventArgs.Empty);
        }

        private void ShowProgress()
        {
            ProgressBarItem bar = statusBar;
            if (bar == null) return;
            lock (queue)
            {
                // With 4 queued and 1 waiting, the bar shows 3 of 4. When the worker ends, queued
                // is 0, which gives maximum 1, value 0 and a hidden bar.
                bar.Maximum = Math.Max(1, queued);
                bar.Value = queued - queue.Count;
                bar.Visible = queue.Count > 0;
            }
        }

        private bool Busy
        {
            get { lock (queue) { return worker != null; } }
        }

        /// <summary>
        /// Waits, keeping the windows painted, until the queue is built; true once it is. With
        /// showProgress a progress window says so while it waits.
        /// </summary>
        public static bool WaitForRebuild(bool showProgress, Form owner = null)
        {
            if (!instance.Busy) return true;
            ProgressForm wait = null;
            if (showProgress)
            {
                wait = new ProgressForm();
                wait.Message = "Building events...";
                wait.Show(owner);
            }
            // DoEvents keeps the windows painting and answering input while this loop holds the UI
            // thread.
            while (instance.Busy)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            if (wait != null) wait.Close();
            return true;
        }

        public static void Abort()
        {
            lock (instance.queue)
            {
                // The worker sees this on its next turn of the loop: the animation being built
                // finishes, then the queue is dropped.
                instance.aborted = true;
            }
        }
    }
}
