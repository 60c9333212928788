/*
 * Plays a looping playlist continuously and lets users queue shows that are played instead of the
 * next playlist file. A second PlayList, requested, serves as a first-in first-out queue: user
 * requests go in through Push, and each finished show first takes a request through Pop before
 * falling back to the main playlist. The field playing holds the file last started, so a request
 * for that file can be refused. maxQueueSize, 1 by default, caps how many requests may wait, and
 * AllowUserSelection reports whether one more fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShowPlayer
{
    public class ContinuousModeRequestNext : IOperatingMode
    {
        IShowController_Mode showController;
        PlayList playlist;
        PlayList requested;
        String playing;

        /// <summary>
        /// Upper bound for the request queue. A request that arrives when the queue already holds
        /// this many leaves args.response unchanged.
        /// </summary>
        public int maxQueueSize { get; set; }
        public ContinuousModeRequestNext(List<string> filenames, bool shuffle)
        {
            try
            {
                this.playlist = new PlayList(filenames);
                this.requested = new PlayList();
                maxQueueSize = 1;
                playing = null;
                if (shuffle)
                {
                    this.playlist.Shuffle();
                }
            }
            catch (Exception exp)
            {
            }
        }

        public void Start(IShowController_Mode showController)
        {
            try
            {
                this.showController = showController;
                showController.OnPlayingFinished += showController_OnPlayingFinished;
                showController.OnUserRequest += showController_OnUserRequest;
                String filename = playlist.GetNext();
                showController.StartShow(filename);
                playing = filename;
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Pop returns null on an empty queue, so with no pending request the main playlist
        /// continues where it left off. Playing a request does not advance the main playlist.
        /// </summary>
        private void showController_OnPlayingFinished()
        {
            try
            {
                if (showController != null)
                {
                    String filename = requested.Pop();
                    if(string.IsNullOrEmpty(filename))
                    {
                        filename = playlist.GetNext();
                    }
                    showController.StartShow(filename);
                    playing = filename;
                }
            }
            catch (Exception exp)
            {
            }
        }

        public void Stop()
        {
            try
            {
                showController.OnPlayingFinished -= showController_OnPlayingFinished;
                showController.OnUserRequest -= showController_OnUserRequest;
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// When nothing is playing, restarts from the main playlist rather than the request queue.
        /// Returns true when it did so or when an exception occurred.
        /// </summary>
        public bool Watchdog(bool showPlaying, DateTime? scheduled)
        {
            try
            {
                if (!showPlaying)
                {
                    String filename = playlist.GetNext();
                    showController.StartShow(filename);
                    return true;
                }
                return false;
            }
            catch(Exception exp)
            {
                return true;
            }
        }

        public void UpdatePlaylist(List<String> files)
        {
            this.playlist.UpdateFiles(files);
        }
        /// <summary>
        /// Answers a user request by filling in args.response and args.allowSelection for the
        /// caller to read back. Push returns the queue length after adding. With the default
        /// maxQueueSize of 1 the queue is empty when Push runs, so success returns 1 and reports
        /// OK_PLAYS_NEXT. A return of 0 means the name was already queued, and -1 means Push
        /// failed.
        /// </summary>
        void showController_OnUserRequest(UserRequestEventArgs args)
        {
            try
            {
                if (!string.IsNullOrEmpty(args.requestedShow))
                {
                    if (args.requestedShow == playing)
                    {
                        args.response = UserRequestEventArgs.ERequestResponse.FAIL_CURRENTLY_PLAYING;
                    }
                    else
                    {
                        if (this.requested.Length() < maxQueueSize)
                        {
                            int ret = requested.Push(args.requestedShow);
                            if (ret == 0)
                            {
                                args.response = UserRequestEventArgs.ERequestResponse.FAIL_ALREADY_QUEUED;
                            }
                            else if (ret < 0)
                            {
                                args.response = UserRequestEventArgs.ERequestResponse.FAIL_ERROR;
                            }
                            else if (ret == 1)
                            {
                                args.response = UserRequestEventArgs.ERequestResponse.OK_PLAYS_NEXT;
                            }
                            else
                            {
                                args.response = UserRequestEventArgs.ERequestResponse.OK_ADDED_TO_QUEUE;
                            }
                        }
                    }
                    // Set after any queuing, so it already reflects the request just added. With
                    // maxQueueSize 1 it turns false until the queued show is popped.
                    args.allowSelection = this.AllowUserSelection;
                }
            }
            catch (Exception exp)
            {             
            }
        }


        /// <summary>
        /// True while the request queue has room; Length returns 0 for an empty queue.
        /// </summary>
        public bool AllowUserSelection
        {
            get
            {
                return this.requested.Length() < this.maxQueueSize;
            }
        }
    }
}
