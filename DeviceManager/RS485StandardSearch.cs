/*
 * Probes each controller id from 1 to maxSearchId with a ping, one id at a time, and identifies
 * those that answer. StartSearch pauses polling, hooks the ping and identify events and sends the
 * first ping; the timer moves to the next id once the ping wait runs out. A ping reply stops the
 * timer, sends an identify request and re-arms the timer with the identify wait, so the next ping
 * waits behind it. Going past the last id unhooks the events, resumes polling and raises
 * OnSearchComplete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    // standard search sends a ping to each controller id from 1 up to the maximum search id,
    // after they reply by ping response (included device id) , it will send identify request to each of them.
    class RS485StandardSearch
    {

        System.Timers.Timer timeoutTimer;
        /// <summary>
        /// Last pinged id; as a byte it wraps from 255 to 0, which PingNext treats as the end.
        /// </summary>
        private byte browseId = 0;
        public LorvoDex_v1 network { get; set; }
        private Dictionary<int, LorvoDex_v1.IEventIdentityResponse> controllers = new Dictionary<int, LorvoDex_v1.IEventIdentityResponse>();
        int maxSearchId = 255;

        public RS485StandardSearch(LorvoDex_v1 network, int maxSearchId = 255)
        {
            this.network = network;
            this.maxSearchId = maxSearchId;
            
            timeoutTimer = new Timer();
            timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay;
            timeoutTimer.Elapsed += (sender, e) =>
            {
                lock (timeoutTimer)
                {
                    timeoutTimer.Stop();
                    PingNext();
                }
            };
        }

        void net_IdentifyResponse(object sender, LorvoDex_v1.IEventIdentityResponse evt)
        {
            lock (this)
            {
                System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("HH:mm:ss.fff") + "Identify response from " + evt.ctrlId.ToString());
                
                // Only the first reply per id is kept and reported; later duplicates are dropped.
                if (!controllers.ContainsKey(evt.ctrlId))
                {
                    controllers.Add(evt.ctrlId, evt);
                    if (OnControllerFound != null) OnControllerFound(evt);
                }
            }
        }
        void net_PingResponse(int ControllerId)
        {
            // Sharing the timer's lock means a tick already moving to the next id cannot
            // interleave with this identify step.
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
                browseId++;
                // Example: with maxSearchId 4, ids 1 to 4 are pinged and the fifth increment, 5,
                // ends the search; with 255 or more, the wrap to 0 ends it after id 255.
                if (browseId == 0 || browseId > maxSearchId) { Search(false); return; }
                network.PingRequest(browseId);
                
                if (OnSearchProgress != null) OnSearchProgress(browseId);

                timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay; 
                timeoutTimer.Start();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(DateTime.Now.ToString("HH:mm:ss.fff") + "Search error at id " + browseId.ToString() + ": " + ex.ToString());
                // A failed ping does not stop the search: the timer is re-armed, so the next id is
                // tried after the usual ping wait.
                if (browseId != 0 && browseId <= maxSearchId)
                {
                    timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay;
                    timeoutTimer.Start();
                }
            }
        }
        public delegate void ControllerFound(LorvoDex_v1.IEventIdentityResponse info);
        public event ControllerFound OnControllerFound;
        public delegate void SearchComplete(List<LorvoDex_v1.IEventIdentityResponse> controllers);
        public event SearchComplete OnSearchComplete;

        public delegate void SearchProgress(int searchingId);

        public event SearchProgress OnSearchProgress;
        
        private delegate void SearchDelegate(bool enabled);
        private void Search(bool enabled)
        {
            if (enabled)
            {
                network.EnablePoll(false);
                network.PingResponse += new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                network.IdentifyResponse += net_IdentifyResponse;
            }
            else
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added above.
                network.PingResponse -= new LorvoDex_v1.PingResponseReceived(net_PingResponse);
                network.IdentifyResponse -= net_IdentifyResponse;
                
                network.EnablePoll(true);
                if (OnSearchComplete != null)
                    OnSearchComplete(controllers.Values.ToList());
            }
        }

        public void StartSearch()
        {
            Search(true);
            controllers.Clear();
            browseId = 0;
            
            // Only this first ping runs on the caller's thread; later pings and, normally,
            // OnSearchComplete come from timer ticks on thread pool threads.
            PingNext();
        }
    }
}
