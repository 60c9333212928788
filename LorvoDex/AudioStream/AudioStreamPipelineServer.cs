/*
 * Relays audio from show players to mobile devices through two AudioStreamServer listeners started
 * in the constructor, on ports 11012 for show players and 11013 for devices. Each accepted show
 * player creates an AudioStreamGroup keyed by its ShowPlayerId, which replaces any stale group
 * with that id. Each device joins the group with the matching id if the group has room.
 * audioStreamGroup is locked around each lookup and change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvodex.AudioStream
{
    public class AudioStreamPipelineServer
    {
        private List<AudioStreamGroup> audioStreamGroup;
        private AudioStreamServer showPlayerServer;
        private AudioStreamServer mobileDeviceServer;
        public AudioStreamPipelineServer()
        {
            audioStreamGroup = new List<AudioStreamGroup>();
            showPlayerServer = new AudioStreamServer();
            showPlayerServer.OnConnectionRequest += ShowPlayerServer_OnConnectionRequest;
            showPlayerServer.StartListeningForConnections(RendezvousClientConnection.GetLocalIp(), 11012, 20, false);
            mobileDeviceServer = new AudioStreamServer();
            mobileDeviceServer.OnConnectionRequest += MobileDeviceServer_OnConnectionRequest;
            mobileDeviceServer.StartListeningForConnections(RendezvousClientConnection.GetLocalIp(), 11013, 200, false);

        }

        /// <summary>
        /// A second source for an id is refused while the existing group IsConnected. A group that
        /// is no longer connected is closed and replaced. New groups use the default limit of two
        /// listeners. Any exception refuses the request.
        /// </summary>
        private void ShowPlayerServer_OnConnectionRequest(object sender, OnConnectionRequestEventArgs e)
        {
            try
            {
                AudioStreamGroup existing = null;
                lock (audioStreamGroup)
                {
                    // Takes the first group whose id matches ordinally, or null.
                    existing = audioStreamGroup.Where(x => x.ShowPlayerId == e.ShowPlayerId).FirstOrDefault();
                }
                if (existing != null)
                {
                    if (existing.IsConnected)
                    {
                        e.AcceptRequest = false;
                        return;
                    }
                    else
                    {
                        existing.CloseAll();
                        lock (audioStreamGroup)
                        {
                            audioStreamGroup.Remove(existing);
                        }
                    }
                }
                existing = new AudioStreamGroup(e.Client, e.ShowPlayerId);
                lock (audioStreamGroup)
                {
                    audioStreamGroup.Add(existing);
                }
                e.AcceptRequest = true;
            }
            catch (Exception)
            {
                e.AcceptRequest = false;
            }

        }

        /// <summary>
        /// A device is refused if no group has its id or the group is full. A device that connects
        /// before its source is refused, not held for later.
        /// </summary>
        private void MobileDeviceServer_OnConnectionRequest(object sender, OnConnectionRequestEventArgs e)
        {
            try
            {
                AudioStreamGroup existing = null;
                lock (audioStreamGroup)
                {
                    existing = audioStreamGroup.Where(x => x.ShowPlayerId == e.ShowPlayerId).FirstOrDefault();
                }
                if (existing != null)
                {
                    if (existing.AddClient(e.Client))
                    {
                        e.AcceptRequest = true;
                    }
                    else
                    {
                        e.AcceptRequest = false;
                    }
                }
                else
                {
                    e.AcceptRequest = false;
                }
            }

            catch (Exception)
            {
                e.AcceptRequest = false;
            }

        }
    }
}
