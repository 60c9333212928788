/*
 * Lets a user build a playlist from the project's shows in a dialog, and links a show selector
 * panel on a LorvoDex_v1 network to the player. Init fills the form, the user moves shows between
 * the two lists while a running duration total is kept, and after an OK result the caller reads
 * the chosen order back with GetPlaylist. ShowSelector is set up by InitShowSelector and then
 * Connect, which subscribes to network and client-handler events. Panel presses become
 * UserRequestEventArgs requests, and play state and LCD text flow back to the panel until
 * Disconnect removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex;
using LorvoDex.Protocols;

namespace ShowPlayer
{
    public partial class ShowSelectForm : Form
    {
        /// <summary>
        /// Running sum of the Duration of every entry in the playlist list. It is added to or
        /// subtracted from as entries move, not recomputed from the list.
        /// </summary>
        TimeSpan TotalPlayListTime;
        public ShowSelectForm()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Both lists are filled from the caller's lists in their given order, and the total starts
        /// from the durations of the already selected shows. For example, selected shows of 3:00
        /// and 2:30 give a label of "Playlist duration 00:05:30".
        /// </summary>
        public void Init(List<ShowDetails> AllShows, List<ShowDetails> SelectedShows)
        {
            foreach (ShowDetails s in AllShows)
            {
                lbAllShows.Items.Add(s);
            }
            foreach (ShowDetails s in SelectedShows)
            {
                lbSelectedShows.Items.Add(s);
                TotalPlayListTime += s.Duration;
            }
            lbPlaylistDuration.Text = "Playlist duration " + TotalPlayListTime.ToString();
        }

        /// <summary>
        /// Each highlighted available show is appended to the end of the playlist. Nothing checks
        /// for an existing entry, so the same show can be added more than once, and its duration is
        /// then counted each time.
        /// </summary>
        private void bnSelect_Click(object sender, EventArgs e)
        {
            foreach (ShowDetails s in lbAllShows.SelectedItems)
            {
                lbSelectedShows.Items.Add(s);
                TotalPlayListTime += s.Duration;
            }
            lbPlaylistDuration.Text = "Playlist duration " + TotalPlayListTime.ToString();
        }

        /// <summary>
        /// Removes the highlighted playlist entries and subtracts their durations from the running
        /// total.
        /// </summary>
        private void bnDeselect_Click(object sender, EventArgs e)
        {
            // The highlighted items are copied out first, because removing items from the list
            // while enumerating its SelectedItems would change that collection during the loop.
            List<ShowDetails> d = new List<ShowDetails>();
            foreach (object o in lbSelectedShows.SelectedItems)
            {
                d.Add((ShowDetails)o);
            }
            foreach (ShowDetails s in d)
            {
                lbSelectedShows.Items.Remove(s);
                TotalPlayListTime -= s.Duration;
            }
            lbPlaylistDuration.Text = "Playlist duration " + TotalPlayListTime.ToString();
        }

        /// <summary>
        /// The dialog closes with an OK result. Cancel is handled by the form's CancelButton, which
        /// closes with a Cancel result without running this code.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns a new list holding the playlist entries in their displayed order, so the caller
        /// can change it without touching the form. An empty playlist gives an empty list.
        /// </summary>
        public List<ShowDetails> GetPlaylist()
        {
            List<ShowDetails> sd = new List<ShowDetails>();

            foreach (object obj in lbSelectedShows.Items)
            {
                sd.Add((ShowDetails)obj);
            }
            return sd;
        }

        /// <summary>
        /// Both list boxes use this handler, so each button is only enabled while its own source
        /// list has at least one highlighted item.
        /// </summary>
        private void lbAllShows_SelectedIndexChanged(object sender, EventArgs e)
        {
            bnSelect.Enabled = lbAllShows.SelectedItems.Count > 0;
            bnDeselect.Enabled = lbSelectedShows.SelectedItems.Count > 0;
        }
    }

    /// <summary>
    /// Links one show selector device on a LorvoDex_v1 network to the client handler. Panel
    /// presses become play requests, and play state and LCD text are forwarded to the panel.
    /// </summary>
    class ShowSelector
    {
        /// <summary>
        /// Set only by Connect and cleared by Disconnect. The handlers and the download, text and
        /// enable methods do nothing while it is null.
        /// </summary>
        private LorvoDex_v1 network;
        private byte showSelectorId;
        private IClientHandler_ClientSide clientHandler;
        private bool connected = false;
        private string networkId;

        public bool IsConnected { get { return connected; } }


        /// <summary>
        /// The handler, network id and device id are stored only when the interactive shows licence
        /// validates. Otherwise clientHandler stays null, and Connect then returns false.
        /// </summary>
        internal void InitShowSelector(IClientHandler_ClientSide clientHandler, string networkId, byte deviceId)
        {
            try
            {
                if (LicenceManager.Validate(LicenceManager.LicenceBits1.LIC1_INTERACTIVE_SHOWS))
                {
                    this.clientHandler = clientHandler;
                    this.networkId = networkId;
                    showSelectorId = deviceId;
                }
            }
            catch (Exception)
            {
                network = null;
            }
        }

        /// <summary>
        /// Returns false when the selector is unlicensed, when networkId does not resolve to an
        /// open LorvoDex_v1 network, or on any exception. An existing connection is dropped
        /// first so the handlers are never subscribed twice.
        /// </summary>
        public bool Connect()
        {
            try
            {
                // Dropping an existing connection first means each event handler is subscribed at
                // most once.
                if (connected)
                {
                    Disconnect();
                }
                if (clientHandler == null)
                {
                    return false;
                }
                network = Manager.GetNetwork(networkId) as LorvoDex_v1;
                if (network == null)
                {
                    return false;
                }
                if (!network.isOpen())
                {
                    return false;
                }
                network.ShowSelection += showSelector_ShowSelection;
                clientHandler.OnLCDScreenTextChanged += clientHandler_OnLCDScreenTextChanged;
                clientHandler.OnPlayStateChanged += clientHandler_OnPlayStateChanged;
                connected = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unsubscribes from the client handler and the network and forgets the network. Even if an
        /// unsubscribe throws, the selector is still marked as disconnected.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (connected)
                {
                    if (clientHandler != null)
                    {
                        clientHandler.OnLCDScreenTextChanged -= clientHandler_OnLCDScreenTextChanged;
                        clientHandler.OnPlayStateChanged -= clientHandler_OnPlayStateChanged;
                    }
                    if (network != null)
                    {
                        network.ShowSelection -= showSelector_ShowSelection;
                    }
                    connected = false;
                    network = null;
                }
            }
            catch(Exception)
            {
                connected = false;
                network = null;
            }
        }

        /// <summary>
        /// The panel buttons are enabled only while the IDLE flag is set in the state bitmask. Any
        /// other state without that bit disables them.
        /// </summary>
        void clientHandler_OnPlayStateChanged(EInteractivePlayState state)
        {
            try
            {
                bool enabled = ((state & EInteractivePlayState.IDLE) > 0);
                if (network != null)
                {
                    network.ShowSelector_Enable(showSelectorId, enabled);
                }
            }
            catch (Exception)
            {
            }
        }

        void clientHandler_OnLCDScreenTextChanged(string line)
        {
            try
            {
                if (network != null)
                {
                    network.ShowSelector_DisplayText(showSelectorId, line);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Handles a press on the panel. Presses from other device ids are answered by disabling
        /// that device. The panel numbers shows from 1, so show 3 becomes project index 2, and a
        /// value of 0 or less sends no request.
        /// </summary>
        void showSelector_ShowSelection(byte deviceId, int show)
        {
            try
            {
                if (network != null && (deviceId == showSelectorId))
                {

                    if ((clientHandler != null) && (show > 0))
                    {
                        // The panel is locked before the request runs, so a second press cannot
                        // arrive while the first is still being handled.
                        network.ShowSelector_Enable(deviceId, false);
                        // The request and the two-second message pause run on a background task
                        // rather than inside the network's event callback. Afterwards the panel is
                        // re-enabled according to the request's allowSelection. A response left at
                        // NONE matches no case, so the panel stays disabled.
                        System.Threading.Tasks.Task.Run(() =>
                        {
                            UserRequestEventArgs request = new UserRequestEventArgs(show - 1);
                            clientHandler.UserRequest(request);
                            switch (request.response)
                            {
                                case UserRequestEventArgs.ERequestResponse.FAIL_CURRENTLY_PLAYING:
                                    {
                                        network.ShowSelector_DisplayText(deviceId, "That show is\ralready playing");
                                        System.Threading.Thread.Sleep(2000);
                                        network.ShowSelector_Enable(deviceId, request.allowSelection);
                                    }
                                    break;
                                case UserRequestEventArgs.ERequestResponse.FAIL_ALREADY_QUEUED:
                                    {
                                        network.ShowSelector_DisplayText(deviceId, "That show is\ralready queued");
                                        System.Threading.Thread.Sleep(2000);
                                        network.ShowSelector_Enable(deviceId, request.allowSelection);
                                    }
                                    break;
                                case UserRequestEventArgs.ERequestResponse.FAIL_ERROR:
                                    {
                                        network.ShowSelector_DisplayText(deviceId, "Cannot play show.");
                                        System.Threading.Thread.Sleep(2000);
                                        network.ShowSelector_Enable(deviceId, request.allowSelection);
                                    }
                                    break;
                                case UserRequestEventArgs.ERequestResponse.OK_PLAYS_NEXT:
                                    {
                                        network.ShowSelector_DisplayText(deviceId, "Show will\rplay next");
                                        System.Threading.Thread.Sleep(2000);
                                        network.ShowSelector_Enable(deviceId, request.allowSelection);
                                    }
                                    break;
                                case UserRequestEventArgs.ERequestResponse.OK_ADDED_TO_QUEUE:
                                    {
                                        network.ShowSelector_DisplayText(deviceId, "Show added\rto queue");
                                        System.Threading.Thread.Sleep(2000);
                                        network.ShowSelector_Enable(deviceId, request.allowSelection);
                                    }
                                    break;
                            }
                        });
                    }
                }
                else
                {
                    network.ShowSelector_Enable(deviceId, false);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Sends every show title to the panel in list order, numbering them from 1. Polling is
        /// paused for the whole transfer and turned back on both on success and after an exception.
        /// The sleeps give the panel time between commands.
        /// </summary>
        internal void ShowSelectorDownload(List<ShowDetails> shows)
        {
            try
            {
                if (network == null)
                {
                    return;
                }
                
                network.EnablePoll(false);
                network.ShowSelector_DisplayText(showSelectorId, "Downloading...");
                System.Threading.Thread.Sleep(1000);
                network.ShowSelector_Clear(showSelectorId);
                System.Threading.Thread.Sleep(500);
                int titleNo = 1;
                foreach (ShowDetails sd in shows)
                {
                    string title = sd.Title;
                    string title1 = "";
                    string title2 = "";
                    // Each panel entry is two 16-character lines. Titles longer than 16 characters
                    // are split at the last space found at index 16 or below, or after 15
                    // characters if there is none. For example, "The Nutcracker Suite Finale"
                    // splits at index 14 into "The Nutcracker" and "Suite Finale", and each part
                    // is padded to 16 characters.
                    int wordEnd = 15;
                    if (title.Length > 16)
                    {
                        for (int ndx = 16; ndx > 0; ndx--)
                        {
                            if (title[ndx] == ' ')
                            {
                                wordEnd = ndx;
                                break;
                            }
                        }
                        title1 = title.Substring(0, wordEnd);
                        title2 = title.Substring(wordEnd);
                        title2 = title2.Trim();                        
                        if (title2.Length > 15)
                        {
                            title2 = title2.Substring(0, 16);
                        }
                    }
                    else
                    {
                        title1 = title;
                        // A title that fits on one line gets the artist as its second line, but
                        // only when the artist name is shorter than 16 characters.
                        if ((sd.Artist != null) && (sd.Artist.Length < 16))
                        {
                            title2 = sd.Artist;
                        }
                    }
                    // Both lines are space-padded so the upload is always exactly 32 characters.
                    while (title1.Length < 16)
                    {
                        title1 += " ";
                    }
                    while (title2.Length < 16)
                    {
                        title2 += " ";
                    }
                    network.ShowSelector_DisplayText(showSelectorId, "Title No:" + titleNo++.ToString());
                    network.ShowSelector_Upload(showSelectorId, title1 + title2);
                    System.Threading.Thread.Sleep(1000);
                }
                network.ShowSelector_DisplayText(showSelectorId, "Ready.");
                network.EnablePoll(true);
            }
            catch(Exception)
            {
                try
                {
                    if (network != null)
                    {
                        network.EnablePoll(true);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Enables or disables the panel buttons on request from outside. It does nothing when the
        /// selector is not connected, and any error is swallowed.
        /// </summary>
        internal void EnableButtons(bool enabled)
        {
            try
            {
                if (network != null)
                {
                    network.ShowSelector_Enable(showSelectorId, enabled);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Shows free text on the panel display. It does nothing when the selector is not
        /// connected, and any error is swallowed.
        /// </summary>
        internal void DisplayText(string text)
        {
            try
            {
                if (network != null)
                {
                    network.ShowSelector_DisplayText(showSelectorId, text);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Carries a show request to the client handler and brings back its outcome. The handler sets
    /// response and allowSelection, and the caller reads them after UserRequest returns.
    /// </summary>
    public class UserRequestEventArgs
    {
        public int requestedShowIndex { get; set; }
        public string requestedShow { get; set; }
        public bool allowSelection { get; set; }

        public enum ERequestResponse { NONE=0, FAIL_CURRENTLY_PLAYING, FAIL_ALREADY_QUEUED, FAIL_ERROR, OK_PLAYS_NEXT, OK_ADDED_TO_QUEUE }
        public ERequestResponse response { get; set; }

        public UserRequestEventArgs(int requestedIdx)
        {
            this.requestedShowIndex = requestedIdx;
            // By default the panel is allowed to select again and no outcome is recorded.
            allowSelection = true;
            response = ERequestResponse.NONE;
        }
    }
}
