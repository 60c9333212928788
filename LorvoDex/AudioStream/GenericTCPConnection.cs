/*
 * Wraps one TCP socket: either one accepted elsewhere, which starts reading in its constructor, or
 * an outgoing one made by Connect. Receives use SocketAsyncEventArgs over a single read buffer,
 * and every chunk goes to the ICommsMessageHandler, whose ProcessData returns the offset where the
 * next receive writes. With auto-reconnect, a refused connect or a peer close schedules a retry
 * after 10 s on a task that Close cancels through the shared token. Connection changes are
 * reported through OnTCPConnectionStateChanged, and isClosing stops callbacks from acting after
 * Close.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using System.Diagnostics;

namespace Lorvodex.AudioStream
{
    public class GenericTCPConnection : ICommsInterface, IDisposable
    {
        private Socket socket;
        private byte[] readBuffer;
        /// <summary>
        /// Close sets this first; every callback checks it and returns, and Send refuses to start
        /// while it is set.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// Each Connect call chooses this; it governs retries after a failed connect and reconnects
        /// after the peer closes.
        /// </summary>
        private bool autoReconnect = false;
        public ICommsMessageHandler MessageHandler { get; private set; }

        public enum EConnectionState
        {
            CONNECTED,
            CLOSED,
            REFUSED
        }
        public event EventHandler<EConnectionState> OnTCPConnectionStateChanged;
        public DateTime LastSendTime { get; private set; }

        /// <summary>
        /// Returns TRUE if we have a TCP connection to our server.
        /// </summary>
        public bool IsOK
        {
            // socket stays null on a connection from the second constructor until Connect runs, so
            // this throws then.
            get { return (!isClosing && socket.Connected); }
        }
        /// <summary>
        /// Each Connect replaces this token, and cancelling it in Close stops any pending 10 s
        /// retry.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        IPEndPoint IpRemoteEndPoint;
        public string ClientIp { get { return IpRemoteEndPoint.ToString(); } }
        public string RemoteEndPoint { get { return IpRemoteEndPoint.ToString(); } }

        /// <summary>
        /// Initializes a new instance of the GenericTCPConnection class.
        /// This is normally called by the TCP Server class.
        /// <param name="s">The Socket for this connection</param>
        /// </summary>
        public GenericTCPConnection(Socket s, int readBufferSize, ICommsMessageHandler handler)
        {
            socket = s;
            // Keep-alive lets the stack detect a dead peer on an idle link.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            readBuffer = new byte[readBufferSize];
            MessageHandler = handler;
            // The handler is linked back to this connection before any data arrives.
            handler.Connection = this;
            IpRemoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
            StartRead();
        }

        /// <summary>
        /// Initializes a new instance of the GenericTCPConnection class.
        /// </summary>
        public GenericTCPConnection(int readBufferSize, ICommsMessageHandler handler)
        {
            readBuffer = new byte[readBufferSize];
            MessageHandler = handler;
            handler.Connection = this;
        }

        /// <summary>
        /// Connects to the specified IP address and port.
        /// Note: Call Close() before calling this a second time.
        /// <param name="IpAddress">The IP v4 address to connect to.</param>
        /// <param name="port">The port number to connect to.</param>
        /// </summary>
        public void Connect(string IpAddress, int port, bool autoRetry = true)
        {
            autoReconnect = autoRetry;
            IpRemoteEndPoint = new IPEndPoint(IPAddress.Parse(IpAddress), port);
            Connect();      // reconnect..
        }


        public void Connect()
        {
            try
            {
                // Any previous socket is disposed, so this parameterless overload also serves as
                // the reconnect path.
                if (socket != null)
                {
                    socket.Close();
                    socket.Dispose();
                    socket = null;
                }
                isClosing = false;
                // A fresh token is needed because Close may have cancelled the old one.
                cancellationTokenSource = new CancellationTokenSource();

                // Create a TCP/IP socket.
                socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

                // Bind to the local address
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(GenericTCPServer.GetLocalIp()), 0);
                socket.Bind(localEndPoint);

                // Connect
                SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                args.Completed += new EventHandler<SocketAsyncEventArgs>(Connect_Completed);

                // Connect to machine:port
                args.RemoteEndPoint = IpRemoteEndPoint;
                // A false return means the connect finished synchronously and Completed won't
                // fire, so the handler is called directly.
                if (!socket.ConnectAsync(args)) // completed synchronously
                {
                    Connect_Completed(this, args);
                }
            }
            catch (Exception ex)
            {
                // Setup errors are reported as REFUSED, and no retry is scheduled from here.
                Trace.TraceInformation("Connect failed - " + ex.Message);
                if (OnTCPConnectionStateChanged != null)
                    OnTCPConnectionStateChanged(this, EConnectionState.REFUSED);
            }
        }

        private void Connect_Completed(object sender, SocketAsyncEventArgs e)
        {
            // A result that arrives after Close is dropped.
            if (isClosing )
                return;
            if (e.SocketError == SocketError.Success)
            {
                if (OnTCPConnectionStateChanged != null )
                    OnTCPConnectionStateChanged(this, EConnectionState.CONNECTED);
                StartRead();                    // Listen for anything from the server
            }
            else
            {
                Trace.TraceInformation("Connect failed - " + e.SocketError.ToString());
                if (OnTCPConnectionStateChanged != null)
                    OnTCPConnectionStateChanged(this, EConnectionState.REFUSED);

                // Retry connecting after a few seconds
                if (autoReconnect)
                {
                    // Retries with the same event args on the same socket after 10 s. A
                    // synchronous finish calls this method again, so retries continue until
                    // success, Close or cancellation.
                    System.Threading.Tasks.Task.Delay(10000, cancellationTokenSource.Token).ContinueWith(x =>
                        {
                            if (!isClosing && !cancellationTokenSource.IsCancellationRequested && !socket.ConnectAsync(e))
                                Connect_Completed(this, e);
                        }, cancellationTokenSource.Token);
                }
            }
        }

        void StartRead()
        {
            try 
            {
                // Each read gets new event args that span the whole read buffer.
                if (socket != null && socket.Connected)
                { 
                    SocketAsyncEventArgs recvArgs = new SocketAsyncEventArgs();
                    recvArgs.Completed += new EventHandler<SocketAsyncEventArgs>(Recv_Callback);
                    recvArgs.SetBuffer(readBuffer, 0, readBuffer.Length);
                    // A synchronous completion raises no event, so the callback is run inline.
                    if (!socket.ReceiveAsync(recvArgs))
                    {
                        Recv_Callback(socket, recvArgs);
                    }
                }
            } 
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles received data and keeps reading while receives complete synchronously.
        /// </summary>
        void Recv_Callback(object sender, SocketAsyncEventArgs e)
        {
            if (isClosing)
                return;
            Socket s1 = (Socket)sender;
            // The loop handles synchronous receive completions iteratively instead of recursing;
            // it stops once a receive is left pending or the socket is gone.
            do
            {
                try
                { 
                    // Zero bytes means the peer closed: CLOSED is reported, the handler is closed,
                    // and with auto-reconnect a new Connect runs after 10 s.
                    if (e.BytesTransferred == 0)
                    {
                        if (OnTCPConnectionStateChanged != null)
                            OnTCPConnectionStateChanged(this, EConnectionState.CLOSED);
                        if (MessageHandler != null)
                            MessageHandler.Close(true);

                        // Re-instate connection
                        if (autoReconnect)
                        {
                            System.Threading.Tasks.Task.Delay(10000, cancellationTokenSource.Token).ContinueWith(x =>
                            {
                                if (!cancellationTokenSource.IsCancellationRequested)
                                    Connect();
                            }, cancellationTokenSource.Token);
                        }
                        // These args are finished; the reconnect path starts reading with new
                        // ones.
                        e.Dispose();
                        break;
                    }

                    // message processing is done by the handler
                    int startOffset = MessageHandler.ProcessData(e.Buffer, e.BytesTransferred + e.Offset, e.Offset);
                    e.SetBuffer(startOffset, e.Buffer.Length - startOffset);
                }
                catch
                {
                }
            }
            while (!isClosing && s1.Connected && !TryReceiveAsync(s1, e));

        }

        // Returns true when no further synchronous completion is to be handled here.
        private bool TryReceiveAsync(Socket s, SocketAsyncEventArgs e)
        {
            try
            {
                // A false return means the receive completed synchronously, which keeps the
                // caller's loop going.
                return s.ReceiveAsync(e);
            }
            catch (ObjectDisposedException)
            {
                // A socket disposed by Close ends the loop and releases the args.
                e.Dispose();
                return true;
            }
        }

        /// <summary>
        /// Closes the connection either coming or going.
        /// </summary>
        public void Close()
        {
            // The order matters: the flag and the cancellation stop callbacks and retries before
            // the socket close completes any pending receive.
            isClosing = true;
            cancellationTokenSource.Cancel();
            if (socket != null)
            { 
                socket.Close();
            }
            if ( MessageHandler != null )
                MessageHandler.Close(true);
            // CLOSED is raised here even if the connection never opened.
            if (OnTCPConnectionStateChanged != null )
                OnTCPConnectionStateChanged(this, EConnectionState.CLOSED);
        }

        /// <summary>
        /// Sends the data asynchronously to the remote end.
        /// </summary>
        /// <returns>True if the send was started.</returns>
        /// <param name='data'>
        /// The bytes to send.
        /// </param>
        public bool Send(byte[] data)
        {
            try 
            { 
                if (!isClosing)
                {
                    // Each send gets new args, which Args_Completed disposes when the send
                    // finishes.
                    SocketAsyncEventArgs args = new SocketAsyncEventArgs();
                    args.Completed += Args_Completed;
                    args.SetBuffer(data, 0, data.Count());
                    // Locking the socket makes concurrent senders start one at a time and keeps
                    // LastSendTime matched to the latest send.
                    lock (socket)
                    { 
                        LastSendTime = DateTime.Now;
                        socket.SendAsync(args);
                    }
                    // True means the send was started, not that it was delivered.
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        void Args_Completed(object sender, SocketAsyncEventArgs e)
        {
            e.Dispose();
        }

        public void Dispose()
        {
            // Unlike Close, this neither cancels pending retries nor raises CLOSED.
            MessageHandler = null;
            readBuffer = null;
            socket.Dispose();
        }
    }
}
