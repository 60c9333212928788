/*
 * Shows a dialog that pings every controller id from 1 to 255 and lists in a grid the ones that
 * identify themselves. Loading the form or pressing Refresh pauses network polling, hooks the ping
 * and identify events and pings the first id. Timer ticks then step through the ids, and a ping
 * reply swaps in an identify request with its own wait. Because the timer and network events fire
 * off the UI thread, grid, status and end-of-search updates are posted with BeginInvoke. Closing
 * the form stops the timer, unhooks the events and resumes polling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

using LorvoDex.Protocols;
namespace LorvoDex.DeviceManager
{
    public partial class SearchNetworkForm : Form
    {
        System.Timers.Timer timeoutTimer;
        /// <summary>
        /// Last pinged id; the byte wraps from 255 to 0, which marks the end of the search.
        /// </summary>
        private byte browseId = 0;
        
        /// <summary>
        /// Must be set before the form is shown, since OnLoad starts the search at once.
        /// </summary>
        public LorvoDex_v1 network { get; set; }
        private Dictionary<int, LorvoDex_v1.IEventIdentityResponse> controllers = new Dictionary<int, LorvoDex_v1.IEventIdentityResponse>();
        public SearchNetworkForm()
        {
            InitializeComponent();
            
            timeoutTimer = new System.Timers.Timer();
            timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay;
            timeoutTimer.Elapsed += new System.Timers.ElapsedEventHandler(timeoutTimer_Elapsed);
            dataGridView1.AutoGenerateColumns = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StartSearch();
        }
        private delegate void UpdateStatusDelegate(string text);
        private void UpdateStatus(string text)
        { toolStripStatusLabel1.Text = text; System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("HH:mm:ss.fff") + text); }
        private delegate void DataBindDelegate();
        private void DataBind()
        {
            // Clearing the source first makes the grid rebind to the new array, a fresh copy of
            // the values, with columns generated from it.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = controllers.Values.ToArray() ;
        }

        void timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (timeoutTimer)
            {
                // Stops the repeating timer before the next step; PingNext or a ping reply
                // restarts it.
                timeoutTimer.Stop();
                PingNext();
            }
        }

        void net_IdentifyResponse(object sender, LorvoDex_v1.IEventIdentityResponse evt)
        {
            lock (this)
            {
                System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("HH:mm:ss.fff") + "Identify response from " + evt.ctrlId.ToString());
                
                if (!controllers.ContainsKey(evt.ctrlId))
                {
                    controllers.Add(evt.ctrlId, evt);
                    // The grid is rebound on the UI thread once per newly found controller; repeat
                    // replies change nothing.
                    this.BeginInvoke(new DataBindDelegate(DataBind));
                }
            }
        }

        void net_PingResponse(int ControllerId)
        {
            // Holding the timer lock through the 50 ms pause keeps a pending tick from pinging the
            // next id before this identify request is sent.
            lock (timeoutTimer)
            {
                timeoutTimer.Stop();
                System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("HH:mm:ss.fff") + "Ping response from " + ControllerId.ToString());
                System.Threading.Thread.Sleep(50);
                network.IdentificationRequest((byte)ControllerId);
                timeoutTimer.Interval = Properties.Settings.Default.SearchIdentifyDelay;
                timeoutTimer.Start();
                
            }
        }

        private void PingNext()
        {
            try
            {
                // Search(false) touches controls, so it is posted to the UI thread rather than
                // called on the timer thread.
                browseId++; if (browseId == 0) { this.BeginInvoke(new SearchDelegate(Search), false); return; }
                    network.PingRequest(browseId);
                this.BeginInvoke(new UpdateStatusDelegate(UpdateStatus), "Searching network for " + browseId.ToString());
                timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay;
                timeoutTimer.Start();
            }
            catch
            {
                // The next id is still tried, so one failed ping does not stall the search.
                if (browseId != 0) timeoutTimer.Start();
            }
        }
        
        private delegate void SearchDelegate(bool enabled);
        private void Search(bool enabled)
        {
            // Refresh stays disabled while a search runs and comes back when it ends.
            bnRefresh.Enabled = !enabled;
            if (enabled)
            {
                network.EnablePoll(false);
                network.PingResponse += new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                network.IdentifyResponse += net_IdentifyResponse;

            }
            else
            {
                UpdateStatus("Search Completed");
                network.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                network.IdentifyResponse -= net_IdentifyResponse;
                network.EnablePoll(true);
            }
        }

        public void StartSearch()
        {
            Search(true);
            controllers.Clear();
            DataBind();
            PingNext();
        }
        
        
        /// <summary>
        /// Repeats StartSearch's steps; since the button is disabled during a search, it cannot
        /// restart one midway.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            Search(true);

            controllers.Clear();
            DataBind();
            
            PingNext();
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SearchNetworkForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A search still under way never reaches Search(false), so the timer is stopped, the
            // handlers detached and polling resumed here, and later replies no longer reach the
            // closed form.
            timeoutTimer.Stop();
            network.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
            network.IdentifyResponse -= net_IdentifyResponse;
            network.EnablePoll(true);
        }
    }
}
