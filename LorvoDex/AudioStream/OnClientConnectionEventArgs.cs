/*
 * Carries a change in an audio client connection: the connection object, what happened to it
 * (accepted, closed or refused because the client limit was reached) and the remote IP address.
 */
using System;

namespace Lorvodex.AudioStream
{
    public class OnClientConnectionEventArgs : EventArgs
    {
        public AudioClientConnection Client { get; set; }
        public EConnectionState ConnectionState { get; set; }
        public System.Net.IPAddress RemoteIp { get; set; }

        public OnClientConnectionEventArgs(AudioClientConnection client, EConnectionState state, System.Net.IPAddress remoteIp)
        {
            Client = client;
            ConnectionState = state;
            RemoteIp = remoteIp;
        }
        public enum EConnectionState
        {
            CONNECTION_ACCEPTED,
            CONNECTION_CLOSED,
            REFUSED_MAX_CLIENTS_REACHED
        }
    }


}
