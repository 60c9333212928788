/*
 * Finds controllers in two phases: one broadcast who's-online request, then an identify request to
 * each id that answered. StartSearch pauses polling, hooks both network events, sends the
 * broadcast and arms the timer for the answer window, during which replies reserve ids in the
 * sorted map. Each later timer tick sends one identify request in ascending id order and re-arms
 * the timer. Once every reserved id has been asked, Search(false) unhooks the events, resumes
 * polling and reports the collected entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    // fast search will send whos online request to network , 
    // then all device will response imediately at the same time , and we are get these device information after send idetify request
    class RS485SFastSearch
    {
        /// <summary>
        /// Each tick moves to the next step, whether or not the previous identify reply came.
        /// </summary>
        System.Timers.Timer timeoutTimer;
        private byte browseId = 0;
        
        public LorvoDex_v1 network { get; set; }
        /// <summary>
        /// Sorted so that NextRequest can pick ids in ascending order by position.
        /// </summary>
        private SortedDictionary<int, LorvoDex_v1.IEventIdentityResponse> controllers = new SortedDictionary<int, LorvoDex_v1.IEventIdentityResponse>();
        private int delayMs;
        public RS485SFastSearch(LorvoDex_v1 network, int delayMs)
        {
            this.network = network;
            this.delayMs= delayMs;
            timeoutTimer = new Timer();
            timeoutTimer.Interval = Properties.Settings.Default.SearchPingDelay;
            timeoutTimer.Elapsed += (sender, e) =>
            {
                lock (timeoutTimer)
                {
                    // Stopping first keeps the repeating timer quiet while NextRequest runs;
                    // NextRequest restarts it if another id is left.
                    timeoutTimer.Stop();
                    NextRequest();
                }
            };
        }

        void net_IdentifyResponse(object sender, LorvoDex_v1.IEventIdentityResponse evt)
        {
            lock (this)
            {
                if (evt != null) System.Diagnostics.Trace.TraceInformation(DateTime.Now.ToString("HH:mm:ss.fff") + "Identify response from " + evt.ctrlId.ToString());
                // Replies for ids that did not answer the broadcast are dropped; a repeated reply
                // overwrites the entry and raises OnControllerFound again.
                if (controllers.ContainsKey(evt.ctrlId))
                {
                    controllers[evt.ctrlId] = evt;
                    if (OnControllerFound != null) OnControllerFound(evt);
                }
            }
        }
        private void NextRequest()
        {
            try
            {
                browseId++;
                // Example: with ids 3, 7 and 12 reserved, browseId 1, 2 and 3 pick 3, 7 and 12,
                // and browseId 4 ends the search.
                if (browseId > controllers.Count)
                {
                    Search(false); return;
                }
                int nextCtrlId = controllers.ElementAt(browseId - 1).Key;
                network.IdentificationRequest((byte)nextCtrlId);

                timeoutTimer.Interval = Properties.Settings.Default.SearchIdentifyDelay;
                timeoutTimer.Start();
                if (OnSearchProgress != null) OnSearchProgress(nextCtrlId);
            }
            catch
            {
                // Any failure while sending ends the search and reports what was gathered so far.
                Search(false);
            }
        }
        public delegate void ControllerFound(LorvoDex_v1.IEventIdentityResponse info);
        public event ControllerFound OnControllerFound;
        public delegate void SearchComplete(List<LorvoDex_v1.IEventIdentityResponse> controllers);
        public event SearchComplete OnSearchComplete;

        public delegate void SearchProgress(int searchingId);
        public event SearchProgress  OnSearchProgress;

        private delegate void SearchDelegate(bool enabled);
        private void Search(bool enabled)
        {
            if (enabled)
            {
                network.EnablePoll(false);
                network.WhosOnlineResponse += network_WhosOnlineResponse;
                network.IdentifyResponse += net_IdentifyResponse;
                
            }
            else
            {
                network.WhosOnlineResponse -= network_WhosOnlineResponse;
                network.IdentifyResponse -= net_IdentifyResponse;
                
                network.EnablePoll(true);
                // Entries are null for ids that answered the broadcast but sent no identify reply.
                if (OnSearchComplete != null)
                    OnSearchComplete(controllers.Values.ToList());
            }
        }

        void network_WhosOnlineResponse(int ControllerId)
        {
            // Reserves the key with a null placeholder until the identify response arrives. A
            // controller that answers twice keeps its one entry.
            if (!controllers.ContainsKey(ControllerId))
                controllers.Add(ControllerId, null);
        }
        public void StartSearch()
        {
            // Handlers are attached before the request goes out, so no early reply is missed.
            Search(true);
            controllers.Clear();

            
            // The answer window is 255 times delayMs, e.g. delayMs 10 gives 2550 ms; only the low
            // 8 bits of delayMs go into the request.
            timeoutTimer.Interval =  (delayMs*255);
            network.WhosOnlineRequest(LorvoDex_v1.DeviceType.ANY, (byte)delayMs);
            browseId = 0;
            timeoutTimer.Start();
            if (OnSearchProgress != null) OnSearchProgress(0);
        }
    }
}
