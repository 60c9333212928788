/*
 * Carries an accepted socket to OnConnectionRequest handlers; AcceptRequest starts false, so a
 * connection is kept only if a handler sets it true.
 */
using System;
using System.Net.Sockets;

namespace Lorvodex.AudioStream
{
    public class OnTCPConnectionRequestEventArgs : EventArgs
    {
        public Socket NewSocket { get; set; }

        public bool AcceptRequest { get; set; }

        
        public OnTCPConnectionRequestEventArgs(Socket sock )
         {
            this.NewSocket = sock;

            this.AcceptRequest = false;

        }

        
    }
}
