/*
 * TCP client that exchanges length-framed RendezvousMessage packets with a server and can open
 * extra outbound connections from a shared local port. A connection starts either from an already
 * connected socket passed to the constructor or from Connect or ConnectToRondezvousServer, whose
 * callback raises CONNECTED and starts reading. ReceiveCallback collects bytes in one fixed
 * buffer, cuts out each complete message, raises OnMessageReceived and re-arms the receive; a
 * zero-byte read or any error raises DISCONNECTED. Send queues data asynchronously and reports
 * failure only by returning false or clearing connectionOpen. Events are raised on the socket
 * callback threads.
 */
using System;
using System.Collections.Generic;
using Lorvodex.Common.Networking;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// Pairs the connection that received a message with the parsed message for OnMessageReceived
    /// handlers.
    /// </summary>
    public class OnRendezvousMessageReceivedEventArgs : EventArgs
    {
        public RendezvousClientConnection client { get; set; }
        public RendezvousMessage message { get; set; }

        public OnRendezvousMessageReceivedEventArgs(RendezvousClientConnection client, RendezvousMessage message)
        {
            this.client = client;
            this.message = message;
        }

    }

    public class RendezvousClientConnection : IClientSocket
    {

        public event EventHandler<OnRendezvousMessageReceivedEventArgs> OnMessageReceived;

        public event EventHandler<OnConnectionChangedEventArgs> OnConnectionChanged;

        public Socket socket { get; set; }
        /// <summary>
        /// connectionOpen gates Send and the re-arming of the receive; it is cleared on disconnect,
        /// failed sends and Close.
        /// </summary>
        public bool connectionOpen { get; set; }
        public bool connectionValid { get; set; }

        /// <summary>
        /// Fixed-size receive buffer holding at most one partial message at its start;
        /// readBufferTail counts the valid bytes in it.
        /// </summary>
        private byte[] readBuffer;
        private int readBufferTail;

        private IPEndPoint IpEndPoint;

        /// <summary>
        /// Sockets opened by PunchHole, kept referenced after their connects are started.
        /// </summary>
        List<Socket> holePunch = new List<Socket>();

        /// <summary>
        /// ReadBufferSize bounds the largest message that can be received; a non-null socket is
        /// taken as connected and reading begins at once.
        /// </summary>
        public RendezvousClientConnection(Socket socket, int ReadBufferSize)
        {
            this.readBuffer = new Byte[ReadBufferSize];
            if (socket != null)
            {
                this.socket = socket;
                connectionOpen = true;
                connectionValid = false;

                BeginRead();
            }
            else 
            {
                this.socket = null;
                this.connectionOpen = false;
                this.connectionValid = false;
            }


        }



        /// <summary>
        /// Starts reading at the buffer start, discarding any partially buffered bytes; it runs
        /// only when a connection begins.
        /// </summary>
        private void BeginRead()
        {
            readBufferTail = 0;
            socket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, 0, new AsyncCallback(ReceiveCallback), null);

        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                int receivedCount = 0;
                // The lock serializes EndReceive with BeginSend, which locks the same socket.
                lock (socket)
                {
                    receivedCount = socket.EndReceive(ar);
                }

                // Zero bytes means the peer closed; bytes already buffered are still parsed below,
                // but the receive is not re-armed.
                if (receivedCount == 0)
                {
                    connectionOpen = false;
                    if (this.OnConnectionChanged != null)
                    {
                        this.OnConnectionChanged.Invoke(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED));
                    }
                }

                readBufferTail += receivedCount;
                // At least 26 bytes must be buffered before ExpectedMessegeLength is asked for the
                // message length.
                while (readBufferTail >= 26)
                {
                    //
                    // we have received the message-type and data length
                    //
                    int messageLength = RendezvousMessage.ExpectedMessegeLength(readBuffer);

                    // A length that can never fit would leave the buffer waiting forever, so it is
                    // a fatal error: the catch below traces it and raises DISCONNECTED.
                    if (messageLength <= 0 || messageLength > readBuffer.Length)
                    {
                        throw new Exception("Message length " + messageLength.ToString() + " does not fit the read buffer");
                    }

                    // Example: tail 50 and a 30-byte message leave 20 bytes moved to the front
                    // with tail 20; since 20 is below 26 the loop stops and the next receive
                    // appends at offset 20.
                    if (readBufferTail >= messageLength)
                    {
                        //
                        // we've got a complete message - process it
                        //
                        RendezvousMessage msg = new RendezvousMessage();

                        // A message that fails to parse is dropped silently, and its bytes are
                        // still consumed.
                        if (msg.FromByteArray(this.readBuffer, readBufferTail))
                        {
                            if (OnMessageReceived != null)
                            {
                                OnMessageReceived.Invoke(this, new OnRendezvousMessageReceivedEventArgs(this, msg));
                            }
                        }

                        // adjust the readbuffer
                        if (readBufferTail > messageLength)
                        {
                            //
                            // there is some data after this message
                            // move that escape data to the beginning of the buffer
                            //
                            Array.Copy(readBuffer, messageLength, readBuffer, 0, readBufferTail - messageLength);
                            //
                            // note any bytes that remain are part of the next (incomplete) message
                            //
                            readBufferTail -= messageLength;

                        }
                        else
                        {
                            //
                            // finished processing this message, ready to start reading a new one
                            //
                            readBufferTail = 0;
                        }

                    }
                    else
                    {
                        //
                        // we have part of a data, but not a complete message
                        //
                        break;
                    }
                
                }

                if (connectionOpen)
                {
                    // Resumes after any leftover partial message, so only the free space past
                    // readBufferTail is offered.
                    socket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, 0, new AsyncCallback(ReceiveCallback), null);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including framing errors and exceptions thrown by
                // OnMessageReceived handlers, stops the receive loop.
                Trace.TraceError("Exception in Read - closing socket -" + ex.Message);
                connectionOpen = false;
                if (this.OnConnectionChanged != null)
                {
                    this.OnConnectionChanged.Invoke(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED));
                }
            }
        }
        
        /// <summary>
        /// Connects from an OS-chosen local port; the outcome arrives through OnConnectionChanged.
        /// </summary>
        public void ConnectToRondezvousServer(string IpAddress, int port)
        {
            this.IpEndPoint = new IPEndPoint(IPAddress.Parse(IpAddress), port);
            this.socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            socket.BeginConnect(this.IpEndPoint, new AsyncCallback(ConnectCallback), null);
        }

        public static string GetLocalIp()
        {
            string ipAddress = "127.0.0.1";
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    socket.Connect(AudioUtilities.LocalIpProbeAddress, 65530);
                    IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                    ipAddress = endPoint.Address.ToString();
                }
            }
            catch (Exception)
            {

            }

            return ipAddress;

        }


        /// <summary>
        /// Binds to the given local address and port before connecting; ReuseAddress is set first,
        /// which lets PunchHole sockets given the same local endpoint bind it too. Setup errors are
        /// traced and no event is raised.
        /// </summary>
        public void Connect(string RemoteIpAddress, int remotePort, string localIp, int localPort)
        {
            try
            {
                this.IpEndPoint = new IPEndPoint(IPAddress.Parse(RemoteIpAddress), remotePort);
                this.socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(localIp), localPort);

                Trace.TraceInformation("Connecting with Rondezvous Server " + RemoteIpAddress.ToString());

                socket.Bind(localEndPoint);
                socket.BeginConnect(this.IpEndPoint, new AsyncCallback(ConnectCallback), null);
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
                // EndConnect throws on failure, which lands in the catch and raises DISCONNECTED.
                socket.EndConnect(ar);
                connectionOpen = true;
                if (this.OnConnectionChanged != null)
                {
                    this.OnConnectionChanged.Invoke(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.CONNECTED));
                }
                // Reading starts only after CONNECTED handlers have run.
                BeginRead();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                connectionOpen = false;
                if (this.OnConnectionChanged != null)
                {
                    this.OnConnectionChanged.Invoke(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED));
                }
            }
        }

        /// <summary>
        /// Send failures only clear connectionOpen; no event is raised, and the receive stops after
        /// its next completion because it is no longer re-armed.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                int writeCount = socket.EndSend(ar);
                if (writeCount == 0)
                {
                    connectionOpen = false;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                connectionOpen = false;
            }
        }

        /// <summary>
        /// Returns true once the send is queued, not when it is delivered; false when there is no
        /// socket, the connection is closed, or BeginSend throws.
        /// </summary>
        public bool Send(byte[] data)
        {
            try
            {
                if (socket == null || !connectionOpen)
                {
                    return false;
                }
                else
                {
                    lock (socket)
                    {
                        socket.BeginSend(data, 0, data.Length, 0, new AsyncCallback(SendCallback), null);
                    }

                }
            }
            catch (Exception)
            {
                connectionOpen = false;
                return false;
            }

            return true;
        }


        /// <summary>
        /// The flags are cleared, but no OnConnectionChanged event is raised here.
        /// </summary>
        public void Close()
        {
            socket.Close();
            connectionOpen = false;
            connectionValid = false;
            socket.Dispose();

        }

        /// <summary>
        /// Sends a registration message whose payload is the UTF-8 id; the Send result is ignored,
        /// so on a closed connection it is dropped silently.
        /// </summary>
        public void Register(string showPlayerId)
        {
            RendezvousMessage regMsg = new RendezvousMessage(RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.SHOW_PLAYER_REGISTRATION, Encoding.UTF8.GetBytes(showPlayerId));
            Send(regMsg.ToByteArray());
        }


        /// <summary>
        /// Opens a new outbound connection from the given local endpoint with ReuseAddress set, so
        /// several can share one local port, including the one Connect bound. Setup errors are only
        /// traced.
        /// </summary>
        public void PunchHole(string localIp, int localPort, string remoteIp, int remotePort)
        {
            try
            {
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(remoteIp), remotePort);
                Socket punchSock = new Socket(SocketType.Stream, ProtocolType.Tcp);
                punchSock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(localIp), localPort);

                Trace.TraceInformation("Punch Hole for " + remoteIp.ToString() + ":" + remotePort.ToString());

                punchSock.Bind(localEndPoint);
                punchSock.BeginConnect( remoteEP, new AsyncCallback(PunchedHoleCallback), punchSock);

                holePunch.Add(punchSock);
            }
            catch (Exception)
            {
                Trace.TraceInformation("Punch Hole for " + remoteIp.ToString() + ":" + remotePort.ToString() + " FAILED");

            }
 
        }

        /// <summary>
        /// The socket travels as the async state; a successful connect is only traced, and failures
        /// are written to the console.
        /// </summary>
        private void PunchedHoleCallback(IAsyncResult ar)
        {
            try
            {
                Socket punchSock = (Socket)ar.AsyncState;
                punchSock.EndConnect(ar);

                Trace.TraceInformation("Hole punched and connected!");

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
