/*
 * Pairs a remote IP endpoint with the time of the last message recorded for it.
 */
using System;
using System.Net;

namespace Lorvodex.AudioStream
{
    public class ConnectedEndPoint
    {
        public IPEndPoint EndPoint { get; set; }

        public DateTime LastMessageDateTime { get; set; }
    }
}
