/*
 * Holds a remote and local IP endpoint pair with a settable count of connection attempts.
 */
using System.Net;

namespace Lorvodex.AudioStream
{
    public   class ConnectingEndPoints
    {
        public IPEndPoint RemoteEP { get; set; }

        public IPEndPoint LocalEP { get; set; }

        public int ConnectionAttempts { get; set; }
    }
}
