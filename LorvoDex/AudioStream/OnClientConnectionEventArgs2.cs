/*
 * Event argument types for the audio stream: a connection change with the remote address and
 * client count, a per-client streaming change, and a connection request that the handler can
 * accept or decline.
 */
using System;

namespace Lorvodex.AudioStream
{
    public class OnClientConnectionEventArgs2 : EventArgs
    {
        public enum EConnectionState
        {
            CONNECTION_ACCEPTED,    // client just connected
            CONNECTION_CLOSED,      // client connection closed
            REFUSED_MAX_CLIENTS_REACHED,
            DENIED
        };

        public EConnectionState ConnectionState { get; set; }
        public string RemoteIp { get; set; }
        public int NumOfClientsConnected { get; set; }

        public OnClientConnectionEventArgs2(EConnectionState state, string remoteIp, int numConnected)
        {
            ConnectionState = state;
            RemoteIp = remoteIp;
            NumOfClientsConnected = numConnected;
        }
    }

    public class OnStreamingChangedEventArgs : EventArgs
    {
        public AudioClientConnection Client { get; set; }
        public bool StreamingActive { get; set; }
        public OnStreamingChangedEventArgs(AudioClientConnection client, bool streamingActive)
        {
            Client = client;
            StreamingActive = streamingActive;
        }

    }


    public class OnConnectionRequestEventArgs : EventArgs
    {
        public AudioClientConnection Client { get; set; }
        /// <summary>
        /// Filled from the second payload field of a connect request, or from the whole payload of
        /// a register request.
        /// </summary>
        public string ShowPlayerId { get; set; }
        public string ClientId { get; set; }
        /// <summary>
        /// Starts false, so an AudioStreamServer handler must set it true or the requesting client
        /// is closed without a reply.
        /// </summary>
        public bool AcceptRequest { get; set; }

        public OnConnectionRequestEventArgs(AudioClientConnection client, string showPlayerId, string clientId)
        {
            Client = client;
            ShowPlayerId = showPlayerId;
            ClientId = clientId;
        }
    }
}
