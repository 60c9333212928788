using System;
using System.Net;
using Lorvodex.Common.Networking;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// A rendezvous message received over UDP, with the client that got it and the sender.
    /// </summary>
    public class RendezvousMessageEventArgs : EventArgs
    {
        public RendezvousUDPClient client { get; set; }
        public RendezvousMessage message { get; set; }
        public IPEndPoint remoteEndPoint { get; set; }

        public RendezvousMessageEventArgs(RendezvousUDPClient client, RendezvousMessage message, IPEndPoint remoteEndPoint)
        {
            this.client = client;
            this.message = message;
            this.remoteEndPoint = remoteEndPoint;
        }
    }
}
