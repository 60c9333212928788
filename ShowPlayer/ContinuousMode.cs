/*
 * Plays the files of one playlist back to back, starting again at the first file after the last.
 * The constructor builds the playlist and can shuffle it once. Start subscribes to the
 * controller's finished event and starts the first file, and each finished event then starts the
 * next one. Stop unsubscribes from the controller given to Start, so Start must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShowPlayer
{
    public class ContinuousMode : IOperatingMode
    {
        IShowController_Mode showController;
        PlayList playlist;

        public ContinuousMode(List<string> filenames, bool shuffle)
        {
            try
            {
                this.playlist = new PlayList(filenames);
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
                String filename = playlist.GetNext();
                showController.StartShow(filename);
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Each finish takes the next file. PlayList.GetNext wraps to the first file after the
        /// last, so playback does not end by itself.
        /// </summary>
        private void showController_OnPlayingFinished()
        {
            try
            {
                String filename = playlist.GetNext();
                showController.StartShow(filename);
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
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Returns true when it restarted playback because the controller reports nothing playing;
        /// an exception also returns true. The scheduled time is not used in this mode.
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
            catch (Exception exp)
            {
                return true;
            }
        }

        /// <summary>
        /// Swaps the file list but keeps the playlist's position, so the next file comes from the
        /// old index plus one, or wraps to the first file.
        /// </summary>
        public void UpdatePlaylist(List<String> files)
        {
            this.playlist.UpdateFiles(files);
        }
    }
}
