/*
 * Sends and receives rendezvous messages as single UDP datagrams on one socket, bound to the
 * host's first IPv4 address. Start binds it and begins an asynchronous receive loop. The loop
 * parses each datagram, raises OnMessageReceived and reissues itself until Stop sets
 * isShuttingDown and closes the client. An optional timer sends KEEP_ALIVE messages to one
 * endpoint at a fixed interval, and Stop turns it off before closing.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using Lorvodex.Common.Networking;
using System.Threading;
using System.Timers;

namespace Lorvodex.AudioStream
{
    public class RendezvousUDPClient
    {
        UdpClient udpClient;
        /// <summary>
        /// Set before the client is closed so that a receive callback arriving afterwards returns
        /// without touching the closed client.
        /// </summary>
        bool isShuttingDown;
        System.Timers.Timer keepAliveTimer;
        IPEndPoint keepAliveEndPoint;
        public IPEndPoint LocalEndPoint { get; private set; }
        public event EventHandler<RendezvousMessageEventArgs> OnMessageReceived;

        public const int SIO_UDP_CONNRESET = -1744830452;

        public void Start(int localPort)
        {            
            // GetLocalIP picks the first IPv4 address from a DNS lookup of the host name.
            LocalEndPoint = new IPEndPoint(IPAddress.Parse(GetLocalIP()), localPort);
            this.udpClient = new UdpClient();
            this.isShuttingDown = false;
             udpClient.ExclusiveAddressUse = false;
            // The reuse and protection options take effect only if set before Bind.
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udpClient.AllowNatTraversal(true);
            udpClient.Client.SetIPProtectionLevel(IPProtectionLevel.Unrestricted);
            udpClient.Client.Bind(LocalEndPoint);

            udpClient.BeginReceive(new AsyncCallback(UDP_Recv), this);
            Trace.TraceInformation("Listening on " + LocalEndPoint.ToString());
            
        }

        public void Stop()
        {
            if (udpClient != null)
            {
                this.isShuttingDown = true ;
                this.DisableKeepAlives();
                this.udpClient.Close();
                this.udpClient = null;
                Trace.TraceInformation("Listener Stopped");
            }
        }        

        private void UDP_Recv(IAsyncResult ar)
        {
            // Callbacks after Stop return at once and do not call EndReceive.
            if (udpClient == null || isShuttingDown)
                return;
            try
            {
                IPEndPoint remoteEP = null;
                byte[] receivedData = null;
                lock (udpClient)
                {
                    receivedData = udpClient.EndReceive(ar, ref remoteEP);
                }
                Trace.TraceInformation(receivedData.Length.ToString() + " Bytes received from " + remoteEP.ToString() );                
                // Each datagram is parsed on its own with no buffering across datagrams. One
                // shorter than 26 bytes, shorter than its expected length, or failing
                // FromByteArray is dropped without any event.
                if (receivedData.Length >= 26)
                {
                    /* Make sure we have enough data to complete a message... before do anything */
                    int expectedMsgLen = RendezvousMessage.ExpectedMessegeLength(receivedData);
                    if (receivedData.Length >= expectedMsgLen)
                    {
                        /* We have enough data. Attempt to parse a message from the buffer  */
                        RendezvousMessage receivedMessage = new RendezvousMessage();
                        if (receivedMessage.FromByteArray(receivedData, receivedData.Length) == true)
                        {

                            if (OnMessageReceived != null)
                                /* And raise an event to notify subscribers */
                                OnMessageReceived(this, new RendezvousMessageEventArgs(this, receivedMessage, remoteEP));
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                Trace.TraceInformation("UDP_RECV - Exception " + ex.Message);
            }

            /* Start receiving handler loop again - important to keep this going!  */
            UdpClient client = udpClient;
            if (client != null && !isShuttingDown)
            {
                try
                {
                    client.BeginReceive(new AsyncCallback(UDP_Recv), this);
                }
                catch (ObjectDisposedException ex)
                {
                    Trace.TraceInformation("UDP_RECV - Exception " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Synchronous and only valid between Start and Stop. Returns true only when every byte of
        /// the encoded message went out in one datagram.
        /// </summary>
        public bool Send(RendezvousMessage msg, IPEndPoint sendTo)
        {

            byte[] data2send = msg.ToByteArray();
            int rc = 0;
            lock (udpClient)
            {
                rc = udpClient.Send(data2send, data2send.Length, sendTo);
                Trace.TraceInformation("Sent " + rc.ToString() + " to " + sendTo.ToString());
            }

            return (rc == data2send.Length);
        }

        /// <summary>
        /// Only the first call takes effect; later calls keep the earlier endpoint and interval
        /// until DisableKeepAlives. The interval is in milliseconds, so 30000 is 30 seconds.
        /// </summary>
        public void EnableKeepAlives(IPEndPoint ep, int interval = 30000)
        {
            if (keepAliveTimer == null)
            {
                keepAliveTimer = new System.Timers.Timer();
                keepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
                keepAliveTimer.Interval = interval;
                keepAliveEndPoint = ep;
                keepAliveTimer.Start();
            }
        }

        public void DisableKeepAlives()
        {
            if (keepAliveTimer != null)
            {
                keepAliveTimer.Stop();
                keepAliveEndPoint  = null;
                keepAliveTimer.Dispose();
                keepAliveTimer = null;
            }
        }

        /// <summary>
        /// Elapsed fires on a thread-pool thread; these checks skip a tick that races with Stop or
        /// DisableKeepAlives.
        /// </summary>
        private void KeepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (keepAliveTimer != null && keepAliveEndPoint != null && udpClient != null)
                SendKeepAlive(keepAliveEndPoint);
        }


        public void SendKeepAlive(IPEndPoint ep)
        {
            if (ep == null)
                return;
            Trace.TraceInformation("Sending Keep Alive to " + ep.ToString());
            // A keep-alive carries no payload.
            RendezvousMessage keepAlive = new RendezvousMessage(RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.KEEP_ALIVE, null);
            this.Send(keepAlive, ep);
        }


        /// <summary>
        /// Same rule as in RendezvousClient: the last colon-separated piece is the port and the
        /// rest is the address.
        /// </summary>
        public static IPEndPoint CreateIPEndPointFromString(string endPoint)
        {
            string[] ep = endPoint.Split(':');
            if (ep.Length < 2) throw new FormatException("Invalid endpoint format");
            IPAddress ip;
            if (ep.Length > 2)
            {
                string add = String.Join(":", ep, 0, ep.Length - 1);
                if (!IPAddress.TryParse(add, out ip))
                {
                    throw new FormatException("Invalid ip-adress");
                }
            }
            else
            {
                if (!IPAddress.TryParse(ep[0], out ip))
                {
                    throw new FormatException("Invalid ip-adress");
                }
            }
            int port;
            if (!int.TryParse(ep[ep.Length - 1], System.Globalization.NumberStyles.None,
                       System.Globalization.NumberFormatInfo.CurrentInfo, out port))
            {
                throw new FormatException("Invalid port");
            }
            return new IPEndPoint(ip, port);
        }

        public static string GetLocalIP()
        {
            // If the host has no IPv4 address, FirstOrDefault yields null and the ToString call
            // throws.
            return Dns.GetHostEntry(Dns.GetHostName())
           .AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
        }
    }
}
