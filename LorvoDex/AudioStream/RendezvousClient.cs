/*
 * Keeps a TCP connection to a rendezvous server and, when it sends a TRY_CONNECT message, starts
 * one or two hole-punch attempts toward the peer endpoints that message names. ConnectToServer
 * binds the rendezvous socket, starts an asynchronous connect and opens a listener on the same
 * local port. ConnectCallback then starts a receive loop that frames messages out of a fixed
 * buffer. The listener attaches an inbound socket to a pending attempt with a matching address.
 * Attempts share activeAttempts, locked on the list itself. On the master side, set by Register,
 * validation and readiness close rival attempts with the same Reference, and the winner's socket
 * goes out through OnConnectionEstablished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using Lorvodex.Common.Networking;

namespace Lorvodex.AudioStream
{
    public class RendezvousClient
    {
        /// <summary>
        /// Constructor that doesn't receive anything
        /// </summary>
        public RendezvousClient() 
        {
            // At most 300 bytes of unparsed data fit at once; ReceiveCallback moves leftover bytes
            // to the front after each parsed message so the next receive appends behind them.
            readBuffer = new byte[300];
            rondezvousSocket = null;
            connectionOpen = false;
        }
        /// <summary>
        /// Shared by every instance; each TRY_CONNECT takes the next value and stamps it on all
        /// attempts made for that request, which is how rival attempts are later found.
        /// </summary>
        public static uint Reference = 1;

        byte[] readBuffer;
        /// <summary>
        /// Count of valid bytes at the front of readBuffer; every BeginReceive writes starting at
        /// this offset.
        /// </summary>
        int readBufferTail;
        IPEndPoint IpEndPoint;

        /// <summary>
        /// Event raised when a peer connection is established.
        /// </summary>
        /// 
        public event EventHandler<System.Net.Sockets.Socket> OnConnectionEstablished;

        public event EventHandler<bool> OnRendezvousConnectionChanged;

        
        public Socket rondezvousSocket { get; set; }
        public bool connectionOpen { get; set; }
        /// <summary>
        /// Set only by Register; when true, validation and readiness close the other attempts that
        /// share a Reference.
        /// </summary>
        bool isMaster;
        /// <summary>
        /// Every access in this class takes a lock on the list itself, because receive, accept and
        /// attempt callbacks can run on different threads.
        /// </summary>
        List<HolePunchTCP> activeAttempts = new List<HolePunchTCP>();

        /// <summary>
        /// Called only from ConnectCallback after a successful connect; later receives are reissued
        /// by ReceiveCallback itself.
        /// </summary>
        private void BeginRead()
        {

            // The tail resets here; partial data otherwise accumulates at
            // readBuffer[readBufferTail].
            readBufferTail = 0;
            //Begin the receive by waiting for anything
            this.rondezvousSocket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, SocketFlags.None, ReceiveCallback, null);

        }

        /// <summary>
        /// The last colon-separated piece is the port and the rest is rejoined as the address, so
        /// IPv6 text works: "fe80::1:4000" splits to fe80, "", 1, 4000, giving address fe80::1 and
        /// port 4000. NumberStyles.None rejects a sign or spaces in the port.
        /// </summary>
        public static IPEndPoint CreateIPEndPoint(string endPoint)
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

        /// <summary>
        /// Appends received bytes to readBuffer and handles every complete message in it; the
        /// bytes of an incomplete one stay at the front of the buffer.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                Trace.TraceInformation("Got Data from Rondezvous");
                // Close sets the socket to null, so a callback that arrives afterwards lands here
                // and ends the loop without issuing another receive.
                if (this.rondezvousSocket == null || !this.rondezvousSocket.Connected)
                {
                    this.connectionOpen = false;
                    Trace.TraceInformation("Socket has closed");
                    return;
                }
                /* Try and receive whatever is there */
                int bytesRead = 0;
                lock (this.rondezvousSocket)
                {
                    try
                    {
                        // A failing EndReceive is swallowed and leaves bytesRead at 0, which the
                        // next check treats as a disconnect.
                        bytesRead = this.rondezvousSocket.EndReceive(ar);
                    }
                    catch (Exception)
                    {
                    }
                }
                // Zero bytes means the peer closed or the receive failed. Bytes already buffered
                // are still parsed below, but clearing connectionOpen stops the receive from being
                // reissued.
                if (bytesRead == 0)
                {
                    this.connectionOpen = false;
                    if (OnRendezvousConnectionChanged != null)
                        OnRendezvousConnectionChanged(this, false);
                }

                // Example: 10 leftover bytes plus 40 new ones leave 50 bytes to frame.
                readBufferTail += bytesRead;
                // 26 bytes are needed before ExpectedMessegeLength can read the length from the
                // buffer; every complete message in the buffer is handled.
                while (readBufferTail >= 26)
                {
                    /* Make sure we have enough data to complete a message... before do anything */
                    int expectedMsgLen = RendezvousMessage.ExpectedMessegeLength(readBuffer);
                    // Too few bytes for the whole message: the loop stops, and the next receive
                    // appends at readBufferTail until the message is complete.
                    if (readBufferTail >= expectedMsgLen)
                    {
                        /* We have enough data. Attempt to parse a message from the buffer  */
                        RendezvousMessage receivedMessage = new RendezvousMessage();
                        // A false result leaves the bytes in place and stops the loop; they are
                        // tried again once more data arrives.
                        if (receivedMessage.FromByteArray(readBuffer, readBufferTail) == true)
                        {
                            // Bytes of the next message are moved to the front of the buffer.
                            Array.Copy(readBuffer, expectedMsgLen, readBuffer, 0, readBufferTail - expectedMsgLen);
                            // Example: tail 50 and message length 30, so bytes 30 to 49 move to 0
                            // to 19 and the tail becomes 20.
                            readBufferTail -= expectedMsgLen;
                            if (receivedMessage.MessageType == RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.TRY_CONNECT)
                            {

                                String msgdataStr = Encoding.UTF8.GetString(receivedMessage.msg_data);
                                Trace.TraceInformation("*** TRY CONNECT TO " + msgdataStr);

                                
                                // The payload must be UTF-8 text with exactly four comma-separated
                                // fields: two candidate peer endpoints, then two strings that are
                                // passed on as the last two HolePunchTCP arguments. Any other
                                // count is ignored, but a Reference value has still been used up.
                                String[] eps = Encoding.UTF8.GetString(receivedMessage.msg_data).Split(',');

                                // Post-increment: this request gets the current value, and every
                                // attempt built from it shares localRef.
                                uint localRef = Reference++;

                                if (eps.Length == 4)
                                {
                                    lock (activeAttempts)
                                    {
                                        HolePunchTCP newConnection1 = null;
                                        HolePunchTCP newConnection2 = null;

                                        // Every attempt from this message uses the same local
                                        // endpoint on port 11012, with the address taken from
                                        // RendezvousClientConnection.GetLocalIp().
                                        IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(RendezvousClientConnection.GetLocalIp()), 11012);
                                        IPEndPoint remoteEP1 = CreateIPEndPoint(eps[0]);
                                        newConnection1 = new HolePunchTCP(localRef, localEP, remoteEP1, eps[2], eps[3]);
                                        newConnection1.OnConnectionFailed += newConnection_OnConnectionFailed;
                                        newConnection1.OnConnectionValidated += newConnection_OnConnectionValidated;
                                        newConnection1.OnConnectionReady += newConnection_OnConnectionReady;

                                        // A second attempt starts only if the second endpoint
                                        // differs both as text and after parsing. EndpointsEqual
                                        // also treats an IPv4 address and its IPv6-mapped form
                                        // with the same port as equal.
                                        if (eps[0] != eps[1])
                                        {
                                            IPEndPoint remoteEP2 = CreateIPEndPoint(eps[1]);
                                            if (EndpointsEqual(remoteEP1, remoteEP2))
                                                Trace.TraceInformation(remoteEP1.ToString() + " is the same as " + remoteEP2.ToString());
                                            else
                                            {
                                                newConnection2 = new HolePunchTCP(localRef, localEP, remoteEP2, eps[2], eps[3]);
                                                newConnection2.OnConnectionFailed += newConnection_OnConnectionFailed;
                                                newConnection2.OnConnectionValidated += newConnection_OnConnectionValidated;
                                                newConnection2.OnConnectionReady += newConnection_OnConnectionReady;
                                            }                                          
                                        }

                                        // The attempts are added to the list before TryConnect
                                        // runs, so a validation or ready callback raised for them
                                        // finds them listed.
                                        if (newConnection1 != null)
                                            activeAttempts.Add(newConnection1);
                                        if (newConnection2 != null)
                                            activeAttempts.Add(newConnection2);

                                        Trace.TraceInformation("Staring Connection...");
                                        if (newConnection1 != null)
                                            newConnection1.TryConnect();
                                        if (newConnection2 != null)
                                            newConnection2.TryConnect();
                                    }
                                }

                            }
                            else
                            {
                                Trace.TraceInformation("Unknown message");
                            }
                        }
                        else
                        {
                            Trace.TraceInformation("No Message");
                            break;
                        }
                    }
                    else
                    {
                        Trace.TraceInformation("Got " + readBufferTail.ToString() + " expected " + expectedMsgLen.ToString());
                        break;
                    }
                }
                // Rearms the receive only while the connection is marked open; it appends behind
                // any partial message left in the buffer.
                if (this.connectionOpen)
                {
                    this.rondezvousSocket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, SocketFlags.None, ReceiveCallback, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure while framing, including a malformed endpoint in TRY_CONNECT, ends
                // the receive loop. Buffered bytes are discarded, the connection is marked closed
                // and no new receive is issued.
                Trace.TraceInformation("Exception processing message " + ex.Message);
                this.connectionOpen = false; 
                this.readBufferTail = 0;
                if (OnRendezvousConnectionChanged != null)
                    OnRendezvousConnectionChanged(this, false);
            }
        }

        private bool EndpointsEqual(IPEndPoint ep1, IPEndPoint ep2)
        {
            try
            {
                if (ep1.Address.AddressFamily == ep2.AddressFamily)
                {
                    return ep1.ToString() == ep2.ToString();
                }
                else if (ep1.Address.AddressFamily == AddressFamily.InterNetworkV6 && ep2.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return (ep2.Address.MapToIPv6().Equals(ep1.Address)) && (ep1.Port == ep2.Port);
                }
                else if (ep2.Address.AddressFamily == AddressFamily.InterNetworkV6 && ep1.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return (ep1.Address.MapToIPv6().Equals(ep2.Address)) && (ep1.Port == ep2.Port);
                }
                else
                    return false;
            }
            catch (Exception )
            { return false; }

        }

        /// <summary>
        /// Connecting a UDP socket sends no packet but makes the OS choose the outbound interface,
        /// whose address is then read from LocalEndPoint; any failure falls back to the loopback
        /// address text.
        /// </summary>
        public static string GetLocalIp()
        {
            try
            {
                string localIP;
                using (Socket udpClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    udpClient.Connect(AudioUtilities.LocalIpProbeAddress, 65530);
                    IPEndPoint endPoint = udpClient.LocalEndPoint as IPEndPoint;
                    localIP = endPoint.Address.ToString();
                }
                return localIP;
            }
            catch (Exception)
            {
                return "127.0.0.1";
            }     

        }

 


        /// <summary>
        /// The listener binds localIp on the port the rendezvous socket was given, so peers
        /// reaching that mapped port arrive here.
        /// </summary>
        private void StartListener(string localIp, int localPort)
        {
            IPAddress listenIp = IPAddress.Parse(localIp);
            if(listenIp == null)
                throw new Exception("No IP address to listen on");
            IPEndPoint listenEP = new IPEndPoint(listenIp, localPort);

            Trace.TraceInformation("Starting Socket Server - Listening for Connections on " + listenIp.ToString() + " port " + localPort.ToString());

            try
            {
                // A second call while a listener exists throws inside this try; the error is only
                // traced and the existing listener is left as it is.
                if (listener != null)
                    throw new Exception("Listener already open!");

                listener = new Socket(listenIp.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                // ReuseAddress lets the listener bind the port the rendezvous socket already
                // holds; that socket sets the same option before binding.
                listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Bind(listenEP);
                // Backlog of one; AcceptCallback issues each further accept itself.
                listener.Listen(1);
                isListening = true;
                listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

        }

        private void AcceptCallback(IAsyncResult ar)
        {
          Socket connHandler = null;
          try
            {
                // Once Close has cleared isListening, a pending accept returns here without
                // EndAccept and without accepting again.
                if (!this.isListening)
                {
                    return;
                }

                Trace.TraceInformation("*** Client connected to our listener ***");
                connHandler = listener.EndAccept(ar);

                HolePunchTCP attachTo = null;
                lock (activeAttempts)
                {
                    string connectedEP = ((IPEndPoint)connHandler.RemoteEndPoint).Address.ToString();
                    // Matches on address only, ignoring the port, and takes the first listed
                    // attempt whose remote or local address equals the caller's.
                    attachTo = activeAttempts.Where(x => (x.remoteEndPoint.Address.ToString() == connectedEP) || (x.localEndPoint.Address.ToString() == connectedEP)).FirstOrDefault();
                    if (attachTo != null)
                    {
                        Trace.TraceInformation("*** Attching socket");

                        // The new attempt copies the matched Reference and both strings, so
                        // master-side pruning treats it as a rival of the outgoing attempts for
                        // the same request.
                        HolePunchTCP newConnection1 = new HolePunchTCP(attachTo.Reference, (IPEndPoint)connHandler.RemoteEndPoint, (IPEndPoint)connHandler.RemoteEndPoint, attachTo.validationKey, attachTo.validationAck);
                        newConnection1.OnConnectionFailed += newConnection_OnConnectionFailed;
                        newConnection1.OnConnectionValidated += newConnection_OnConnectionValidated;
                        newConnection1.OnConnectionReady += newConnection_OnConnectionReady;
                        // It is listed before the socket is attached, so its validation and ready
                        // callbacks find it in activeAttempts.
                        activeAttempts.Add(newConnection1);

                        newConnection1.AttachToSocketFromListener(connHandler);
                        Trace.TraceInformation("*** Attching socket done.");
                    }
                    else
                    {
                        Trace.TraceInformation("*** Unexpected Connection - Disconnecting *** -Active " + activeAttempts.Count().ToString());
                        connHandler.Shutdown(SocketShutdown.Both);
                        connHandler.Close();
                    }
                }
                }
                catch (Exception)
                {
                    Trace.TraceError("*** Exception processing new inbound connection ***");
                    if (connHandler != null)
                    {
                        try
                        {
                            connHandler.Shutdown(SocketShutdown.Both);
                        }
                        catch (Exception)
                        {
                        }
                        connHandler.Close();
                    }
                }

                // Runs after both success and failure, so one bad inbound connection does not stop
                // the listener; Close nulls listener to end this.
                try
                {
                    if (this.listener != null)
                    {
                        Trace.TraceInformation("***LISTENING***");
                        listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
                    }
                    else
                    {
                        Trace.TraceInformation("***NOT LISTENING***");
                    }
                }
            catch (Exception)
            {
                Trace.TraceError("***Failed to Accept more connections");
            }
        }

        /// <summary>
        /// Raised when an attempt is fully ready; only the master prunes the other attempts here,
        /// and either side then hands the socket to subscribers. On the master an attempt that a
        /// rival accepted after it (one the listener attached late) has closed is not handed on.
        /// </summary>
        private void newConnection_OnConnectionReady(object sender, EventArgs e)
        {
                    
            HolePunchTCP hp = sender as HolePunchTCP;
            if (hp != null)
            {

                /* The connection is ready for action -
                 * if we initiated it then we must expect to close after close the losers. */
                if (isMaster)
                {
                    lock (activeAttempts)
                    {
                        // No longer listed: a rival accepted after it has closed it.
                        if (!activeAttempts.Contains(hp))
                            return;
                        // Example: A and B carry Reference 3, C carries 4. When A is ready, B is
                        // closed and both A and B are unlisted, while C stays.
                        foreach (var x in activeAttempts.Where(x => x.Reference == hp.Reference).ToList())
                        {
                            if (x == hp)
                            {
                                activeAttempts.Remove(x);
                            }
                            else
                            {
                                x.Close();
                                activeAttempts.Remove(x);
                            }
                        }

                        Trace.TraceInformation("Other connections stopped.");
                    }
                }
                
                    // Reached on both sides; the non-master prunes nothing and only passes the
                    // socket on.
                    Trace.TraceError("----------------CONNECTION READY---------------------");
                if (OnConnectionEstablished != null)
                    OnConnectionEstablished(this, hp.socket);

            }
        }

        /// <summary>
        /// On the master, an attempt is accepted only while it is still listed. Accepting closes
        /// and unlists the others with its Reference, so any of them validated later finds itself
        /// missing and is refused. The non-master accepts every attempt.
        /// </summary>
        private void newConnection_OnConnectionValidated(object sender, HolePunchTCP.ConnectionValidatedEventArgs eventArgs)
        {
            HolePunchTCP hp = sender as HolePunchTCP;
            if (hp != null)
            {
                lock (activeAttempts)
                {
                    if (isMaster)
                    {
                        eventArgs.AcceptConnection = activeAttempts.Any(x => x == hp);

                        if (eventArgs.AcceptConnection)
                        {
                            foreach (var x in activeAttempts.Where(x => x != hp && x.Reference == hp.Reference).ToList())
                            {
                                x.Close();
                                activeAttempts.Remove(x);
                            }
                            Trace.TraceInformation("Connection - ACCEPTED - Other connections stopped.");
                        }
                        else
                            Trace.TraceInformation("Connection Refused - another connected already validated");
                    }
                    else
                    {
                        Trace.TraceInformation("Connection - ACCEPTED - WE ARE NOT THE MASTER");
                        eventArgs.AcceptConnection = true;
                    }
                }
            }


        }

        /// <summary>
        /// Failed attempts are not unlisted here; they leave activeAttempts only when a rival wins
        /// or Reset runs.
        /// </summary>
        private void newConnection_OnConnectionFailed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cleared by Close so that a pending accept callback stops instead of accepting again.
        /// </summary>
        bool isListening;
        Socket listener;
        /// <summary>
        /// Trys to connect to the rendezvous server.
        /// </summary>
        /// 
        public void ConnectToServer(string RemoteIpAddress, int remotePort, string localIp)
        {
            // Any failure here, such as unparsable address text, is only traced and raises no
            // OnRendezvousConnectionChanged event.
            try
            {
                  IpEndPoint = new IPEndPoint(IPAddress.Parse(RemoteIpAddress), remotePort);
                // IPv4 only, so RemoteIpAddress and localIp must both be IPv4 text.
                this.rondezvousSocket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp); 
                this.rondezvousSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // Bound here so its local port is known before the asynchronous connect completes.
                this.rondezvousSocket.Bind(new IPEndPoint(IPAddress.Parse(localIp), 0));
                Trace.TraceInformation("Connecting with Rondezvous Server " + RemoteIpAddress.ToString());
                //Connect to the server..
                this.rondezvousSocket.BeginConnect(IpEndPoint, ConnectCallback, null);

                /* Start the listener on our local port */
                StartListener(localIp, ((IPEndPoint)rondezvousSocket.LocalEndPoint).Port);
                
            }
            catch (Exception)
            {
                Trace.TraceInformation("Connecting with Rondezvous Server FAILED");
            }
        }
    

        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                // Connected is checked before EndConnect; when it is false the callback reports
                // the failure and never calls EndConnect.
                if (this.rondezvousSocket.Connected)
                {

                    rondezvousSocket.EndConnect(ar);

                    // Must be set before BeginRead, because ReceiveCallback issues a new receive
                    // only while connectionOpen is true.
                    connectionOpen = true;
                    if (OnRendezvousConnectionChanged != null)
                        OnRendezvousConnectionChanged(this, true);

                    Trace.TraceInformation("Connected with Rondezvous Server ");
                    this.BeginRead();

                }
                else
                {
                    // The socket and the listener stay open after a failed connect; Close releases
                    // them.
                    Trace.TraceInformation("Connect failed");
                    if (OnRendezvousConnectionChanged != null)
                        OnRendezvousConnectionChanged(this, false);
                }
                

            }
            catch (Exception e)
            {
                Trace.TraceInformation("Connect Failed - " + e.Message);
                if (OnRendezvousConnectionChanged != null)
                    OnRendezvousConnectionChanged(this, false);
            }
        }

        /// <summary>
        /// Handler that gets called when client is trying to send
        /// something to the server.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // A send that moved zero bytes marks the connection closed; Send has already
                // returned true by then, since it returns once BeginSend is queued.
                if (rondezvousSocket.EndSend(ar) == 0)
                    /* We've disconnected, so exit now. */
                    connectionOpen = false;
            }
            catch (Exception e)
            {
                Trace.TraceError(e.Message);
                this.connectionOpen = false;
            }
        }


        public bool Send(
                      byte[] data)
        {
             try
             {
                 // A true result means only that the send was started, not that it finished.
                 if ((this.rondezvousSocket == null) || (!this.connectionOpen))
                   return false;

                lock (rondezvousSocket)
                {
                    { 
                        // Locks the same object as EndReceive in ReceiveCallback, so starting a
                        // send and ending a receive never overlap.
                        rondezvousSocket.BeginSend(data, 0, data.Length, SocketFlags.None, SendCallback, null);
                    }
                }
             }
             catch (Exception)
             {
                 this.connectionOpen = false;
                 return false;
             }
             return true;
        }



        /// <summary>
        /// Close up the socket and everything else
        /// associated with this class.
        /// </summary>

        public void Close()
        {
           Trace.TraceInformation("*********** CLOSING LISTENER ETC**************");
           // Cleared first so that an accept callback arriving during shutdown returns at once.
           isListening = false;

           /* Stop new connections */
           if (this.listener != null)
           {
               this.listener.ReceiveTimeout = 0;
               this.listener.SendTimeout = 0;
               try
               {
                   this.listener.Disconnect(false);
               }
               catch (Exception e)
               {
                   Trace.TraceInformation("Listener shutdown failed-" + e.Message);
               }
               try
               {
                   listener.Close();
               }
               catch (Exception e)
               {
                   Trace.TraceInformation("Listener Close failed-" + e.Message);
               }
               try
               {
                   listener.Dispose();
               }
               catch (Exception e)
               {
                   Trace.TraceInformation("Listener Dispose failed-" + e.Message);
               }
               // Nulling lets a later StartListener open a new listener and makes AcceptCallback
               // stop accepting.
               listener = null;
           }

           if(this.rondezvousSocket != null)
           {
                try
               {
             
                    rondezvousSocket.Shutdown(SocketShutdown.Both);
                }
                catch(Exception e)
                {
                     Trace.TraceInformation("Socket Shutdown failed-" + e.Message);
                }
                try
               {
                rondezvousSocket.Close();
                }
                catch (Exception e)
                {
                    Trace.TraceInformation("Socket Close failed-" + e.Message);
                }
                try
               {
                rondezvousSocket.Dispose();
                }
                catch (Exception e)
                {
                    Trace.TraceInformation("Socket Dispose failed-" + e.Message);
                }
                // With the socket null, ReceiveCallback ends its loop and Send returns false.
                // Pending hole-punch attempts are not touched here; Reset closes those.
                rondezvousSocket = null;
            }
            this.connectionOpen = false;
        }

        /// <summary>
        /// Create a connection from Player to AM
        /// </summary>
        public void Register(string showPlayerId)
        {

            try
            {
                // Makes this side the master. It must run after the connection is open, otherwise
                // Send returns false and the message is silently not sent.
                this.isMaster = true;
                // The payload is a fixed address literal with this socket's local port, then the
                // id, separated by a comma.
                string tosend = ("203.0.113.10:" + ((IPEndPoint)(this.rondezvousSocket.LocalEndPoint)).Port.ToString() + "," + showPlayerId);
                RendezvousMessage msg = new RendezvousMessage(RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.SHOW_PLAYER_REGISTRATION, Encoding.UTF8.GetBytes(tosend));

                this.Send(msg.ToByteArray());
            }
            catch (Exception)
            {

            }
        }

        public bool ConnectRequest(string showPlayerId)
        {
            try
            {
                // Sends the real local endpoint text and the id. It returns true once the message
                // is built, even when Send returned false.
                string tosend = (this.rondezvousSocket.LocalEndPoint.ToString() + "," + showPlayerId);
                RendezvousMessage msg = new RendezvousMessage(RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.CONNECT_REQUEST, Encoding.UTF8.GetBytes(tosend));

                this.Send(msg.ToByteArray());
                return true;
            }
            catch (Exception)
            {
                
            }
            return false;
        }


        /// <summary>
        /// Closes every pending attempt and empties the list; the lock on the list is held while
        /// doing so.
        /// </summary>
        public void Reset()
        {
            lock (activeAttempts)
            {
                // Closes a copy of the list, so the list itself is only emptied by the Clear
                // below.
                foreach (HolePunchTCP hp in this.activeAttempts.ToList())
                {
                    hp.Close();
                    Trace.TraceInformation("Closed");
                }
                this.activeAttempts.Clear();
            }
            Trace.TraceInformation("Reset Done");
        }
    }
}
