/*
 * Manages one TCP socket for the audio stream: it connects to a stored endpoint or adopts an
 * accepted socket, reads asynchronously into a fixed buffer, and cuts the byte stream into
 * AudioStreamMessage frames, raising OnMessageReceived for each one stamped with the MasterClock
 * time of the read. Connection changes are raised through OnConnectionChanged; with AutoReconnect
 * set, a lost or failed connection instead starts a new connect on a background task until Close
 * cancels the token. Sends are asynchronous, and a send failure only clears connectionOpen.
 * connectionOpen tracks the socket, while connectionValid is left for the owner to set after its
 * handshake.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Lorvodex.AudioStream
{
    public class AudioClientConnection : ICommsInterface, IClientSocket
    {
        /// <summary>
        /// Holds received but unparsed bytes in positions 0 to readBufferTail-1; its size is the
        /// largest message the connection can accept.
        /// </summary>
        byte[] readBuffer;
        int readBufferTail;
        private DateTime MasterClock_MsgRecvTime;
        /// <summary>
        /// Created by each explicit Connect(ip, port) and cancelled by Close to end pending
        /// reconnect waits; never created for connections built with AttachSocket.
        /// </summary>
        CancellationTokenSource CancelToken;
        private Task RecconnectTask;
		public bool IsOK { get { return connectionValid; } }
		public MasterClock masterClock { get; set;}

        public AudioClientConnection(int ReadBufferSize , MasterClock clock)
        {
            AutoReconnect = false;
            ConnectionEstablishedDate = DateTime.Now;
            readBuffer = new byte[ReadBufferSize];
            socket = null;
            connectionOpen = false;
            connectionValid = false;
            audioStreamingActive = false;
            masterClock = clock;
        }

		/// <summary>
		/// Adopts an already connected socket and starts reading at once; it raises no
		/// OnConnectionChanged event, and a null socket is ignored.
		/// </summary>
		public void AttachSocket(Socket s  )
		{

			if (s != null)
			{
				
				socket = s;
				IpEndPoint = (IPEndPoint)s.RemoteEndPoint;
				connectionValid = false;
				audioStreamingActive = false;
				connectionOpen = true;
				this.ConnectionEstablishedDate = DateTime.Now;
				BeginRead();
			}
		}
        public event EventHandler<OnMessageReceivedEventArgs> OnMessageReceived;
        public event EventHandler<OnConnectionChangedEventArgs> OnConnectionChanged;
        
        public Socket socket { get; set; }
        public bool connectionOpen { get; set; }
        public bool connectionValid { get; set; }
        public bool audioStreamingActive { get; set; }
        public DateTime ConnectionEstablishedDate { get; set; }
        public bool AutoReconnect { get; set; }
        /// <summary>
        /// Starts from an empty buffer, discarding bytes left from a previous socket; called from
        /// AttachSocket and ConnectCallback when a socket first becomes readable.
        /// </summary>
        void BeginRead()
        {
            readBufferTail = 0;
            
                socket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, SocketFlags.None, ReceiveCallback, null);
           
        }

		public String RemoteEndPoint{ get { return IpEndPoint.ToString();} }

        public System.Net.IPEndPoint IpEndPoint { get; private set; }



        /// <summary>
        /// Runs on each completed receive. An EndReceive exception is swallowed and leaves read at
        /// 0, so it is handled like an orderly close by the peer.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // The receive time is captured at every read, so each message gets the time of the
                // read that completed it.
                MasterClock_MsgRecvTime = masterClock.Now;
                int read = 0;
                lock (socket)
                {
                    try {
                        read = socket.EndReceive(ar);
                    }
                    catch (Exception )
                    {
                       
                    }
                }

                if (read == 0)
                {
                    connectionOpen = false;
                    // Reconnects at once on a background task unless Close has cancelled; no
                    // DISCONNECTED event is raised then, only the CONNECTING that Connect raises.
                    if (AutoReconnect)
                        Task.Run(() => { if (!CancelToken.IsCancellationRequested ) Connect(); });
                    else
                    {
                        if (OnConnectionChanged != null)
                            OnConnectionChanged(this, new OnConnectionChangedEventArgs(this , OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED));

                    }
                    return;
                }
               readBufferTail += read;
               // At least 7 bytes are needed before the message length can be read from the
               // header; every complete message in the buffer is handled.
               while (readBufferTail >= 7)
                {
					

                    // The header gives the total frame length; a length of zero or less, or one
                    // over the buffer size, can never complete, so it aborts the connection
                    // through the catch below.
                    int expectedLen = AudioStreamMessage.ExpectedMessegeLength(readBuffer);
                    if (expectedLen <= 0 || expectedLen > readBuffer.Length)
                        throw new Exception("Invalid message length " + expectedLen);

                    if (readBufferTail >= expectedLen)
                    {

                        AudioStreamMessage message = new AudioStreamMessage();
                        // A frame that fails to parse is dropped, but its bytes are still consumed
                        // below, so the stream stays aligned.
                        if (message.FromByteArray(readBuffer, readBufferTail ))
                        {
							message.MasterClock_MsgReceiveTime = MasterClock_MsgRecvTime;
                            // Handlers run synchronously here, so the next BeginReceive waits
                            // until every handler returns.
                            if (OnMessageReceived != null)
                                OnMessageReceived(this, new OnMessageReceivedEventArgs(this, message));
                        }

						// Leftover bytes belong to the next message and are moved to the front;
						// for example tail 300 and expectedLen 120 copy 180 bytes down and leave
						// tail 180 for the next loop pass.
						if (readBufferTail > expectedLen)
						{
							Array.Copy(readBuffer, expectedLen, readBuffer, 0, readBufferTail-expectedLen);
							readBufferTail -= expectedLen;
						}
						else
							readBufferTail = 0;
                    }
                    else
                        break;
                }
                // Skipped when a handler or a failed send has cleared connectionOpen in the
                // meantime, which ends reading on this socket without an event.
                if (connectionOpen)
				    socket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, SocketFlags.None, ReceiveCallback, null);


            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception - closing socket -" + ex.Message);
                connectionOpen = false;
                // Unlike the zero-read path, this waits up to 10 seconds on the cancel token and
                // reconnects only if Close did not cancel within that time.
                if (AutoReconnect)
                    Task.Run(() => { if (!CancelToken.Token.WaitHandle.WaitOne(10000)) Connect(); });
                else
                {
                    if (OnConnectionChanged != null)
                        OnConnectionChanged(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED));
                }

            }
        }

       /// <summary>
       /// Creates a fresh cancel token and stores the endpoint that the reconnect paths reuse;
       /// IPAddress.Parse throws on a malformed address before any event is raised.
       /// </summary>
       public void Connect( string IpAddress, int port)
        {
            CancelToken = new CancellationTokenSource();
            IpEndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(IpAddress),port);
            Connect();
        }
        
        private void Connect()
        {
            if (OnConnectionChanged != null)
                OnConnectionChanged(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.CONNECTING));
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            // Binds to the address from RendezvousClientConnection.GetLocalIp with port 0, so the
            // operating system picks a free local port while the local interface stays fixed.
            IPEndPoint LocalEnd = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(RendezvousClientConnection.GetLocalIp()), 0);

            socket.Bind(LocalEnd);
            socket.BeginConnect(IpEndPoint, ConnectCallback, null);
        }



		private void ConnectCallback(IAsyncResult ar)
		{
            try
            {
                socket.EndConnect(ar);
                connectionOpen = true;
                ConnectionEstablishedDate = DateTime.Now;
                // CONNECTED is raised before BeginRead, so handlers that send a request do so
                // before the first read is posted.
                if (OnConnectionChanged != null)
                    OnConnectionChanged(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.CONNECTED));
                
                BeginRead();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // With AutoReconnect, each failure waits 10 seconds and retries; CONNECTION_FAILED
                // is raised only if Close cancels during that wait.
                if (AutoReconnect)
                    Task.Run(() => { if (CancelToken.Token.WaitHandle.WaitOne(10000)) { if (OnConnectionChanged != null) OnConnectionChanged(this , new OnConnectionChangedEventArgs(this , OnConnectionChangedEventArgs.EConnectionState.CONNECTION_FAILED)); }  else { Connect(); } });
                else
                {
                    if (OnConnectionChanged != null)
                        OnConnectionChanged(this, new OnConnectionChangedEventArgs(this, OnConnectionChangedEventArgs.EConnectionState.CONNECTION_FAILED));
                }
            }
        
        }
       
        /// <summary>
        /// A send that completes with 0 bytes or throws marks the connection closed but raises no
        /// event; Send then returns false and the receive loop stops re-arming.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
		{
            try {
				if (socket.EndSend(ar) == 0)
                {
                    Trace.TraceError("Failed to send  closing socket ");
                    connectionOpen = false;
                }
			}
			catch (Exception ex)
			{
                Trace.TraceError("Exception in send - closing socket -" + ex.Message);
                connectionOpen = false;
			}
			
		}

        /// <summary>
        /// Queues the data with BeginSend under the socket lock also taken around EndReceive; true
        /// means queued, not delivered.
        /// </summary>
        public bool Send( byte[] data)
		{

            try {
                if (socket == null || (!connectionOpen))
                    return false;


                lock (socket)
                {
                    socket.BeginSend(data, 0, data.Length, SocketFlags.None, SendCallback, null);

                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception in send - closing socket -" + ex.Message);
                connectionOpen = false;

                return false;
            }
			return true;
		}

        /// <summary>
        /// Clears AutoReconnect first so that callbacks failing during shutdown report DISCONNECTED
        /// instead of reconnecting, cancels any reconnect wait, pauses 500 ms, then closes the
        /// socket. All exceptions are swallowed and no event is raised.
        /// </summary>
        public void Close()
        {
            try
            {
                Trace.TraceError("CLOSE Called - closing socket -");
                AutoReconnect = false;
				if (CancelToken != null)
				{
                    CancelToken.Cancel();
					Thread.Sleep(500);
				}
                try
                {
                    if (socket != null)
                        socket.Close();
                }
                catch
                {    }
                connectionOpen = false;
                connectionValid = false;
                socket.Dispose();
                socket = null;
            }
            catch (Exception )
            {
                
            }
        }

    }
}
