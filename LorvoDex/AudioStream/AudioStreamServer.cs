/*
 * Runs a TCP listener that accepts audio clients, wraps each socket in an AudioClientConnection
 * that shares one MasterClock, and keeps them in a list guarded by locking the list itself. An
 * accept chain re-arms BeginAccept after every callback. RemoveClosedConnections sweeps out closed
 * clients, raising CONNECTION_CLOSED and tearing down their sockets. Incoming messages drive a
 * small protocol: connect or register requests are vetted through OnConnectionRequest and
 * answered, time-sync requests get the server clock, and start or stop messages toggle whether the
 * broadcast Send includes that client. StartListeningForConnections must run before RemoteEndPoint
 * is read.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Lorvodex.AudioStream
{
    public class AudioStreamServer : ICommsInterface
    {
        /// <summary>
        /// These are defaults only; StartListeningForConnections overwrites both from its
        /// arguments.
        /// </summary>
        int PortNumber = 11011;
        /// <summary>
        /// A value of zero or less means AttachSocket accepts any number of clients.
        /// </summary>
        int MaxConnections = 20;
        /// <summary>
        /// Close sets this and each start clears it; AcceptCallback checks it so a closing listener
        /// stops re-arming its accept.
        /// </summary>
        bool isClosing = false;
        Socket listener;                    // Main server socket object
        IPEndPoint localEndPoint;
        /// <summary>
        /// The accept callback, client callbacks and senders all use this list, so every read or
        /// change locks the list object itself.
        /// </summary>
        List<AudioClientConnection> connectedClients = new List<AudioClientConnection>();
        /// <summary>
        /// One clock is handed to every client and stamps every reply, so all clients share one
        /// time base.
        /// </summary>
        MasterClock masterClock { get; set; } = new MasterClock();
        public event EventHandler<OnClientConnectionEventArgs> OnClientConnectionChanged;
        internal event EventHandler<OnConnectionRequestEventArgs> OnConnectionRequest;
        internal event EventHandler<OnStreamingChangedEventArgs> OnStreamingChanged;
        /// <summary>
        /// Returns the local endpoint the listener was bound to; localEndPoint is null until
        /// StartListeningForConnections runs, so reading it earlier throws.
        /// </summary>
        public string RemoteEndPoint
        {
            get
            {
                return localEndPoint.ToString();
            }
        }
        public bool IsOK
        {
            get
            {
                // This is true only while a listener exists and Close has not run; a failed Bind
                // or Listen leaves listener null.
                return (!isClosing && listener != null);
            }
        }

        // Start listening for connections on specified port
        // false and listener is null on failure
        public bool StartListeningForConnections(string localIp, 
                int port = 11011, 
                int maxClientConnections = 20,
                bool allowReuse = false)
        {
            // Cleared so that a server which was closed can be started again.
            isClosing = false;
            PortNumber = port;
            MaxConnections = maxClientConnections;
            // The address is parsed outside the try, so a malformed localIp throws to the caller
            // instead of returning false.
            localEndPoint = new IPEndPoint(IPAddress.Parse(localIp), PortNumber);
            Trace.TraceInformation("Starting Socket Server - Listening for Connections on " + localIp.ToString() + " port " + PortNumber);

            Socket created = null;
            try
            {
                // A second start is refused here; created is still null, so the catch leaves the
                // running listener open.
                if (listener != null)
                    throw new Exception("Listener already open!");

                listener = created = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                if (allowReuse)
                    listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Bind(localEndPoint);
                // The backlog is one pending connection; AcceptCallback re-arms after each accept.
                listener.Listen(1);

                // Starts the accept chain; each AcceptCallback issues the next BeginAccept.
                listener.BeginAccept(new AsyncCallback(AcceptCallback), null);
                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                // Only the socket made in this call is closed and forgotten, so listener is null
                // again after a failed start.
                if (created != null)
                {
                    created.Close();
                    listener = null;
                }
            }
            return false;
        }

        public void Close()
        {
            Trace.TraceInformation("Closing Connections..");

            try
            {
                // This is set before the listener closes, because closing completes the pending
                // accept and AcceptCallback must see isClosing to return without re-arming.
                isClosing = true;
                if (listener != null)
                {
                    listener.Close();
                }

                lock (connectedClients)
                {
                    // This loop only flags the clients; RemoveClosedConnections then raises
                    // CONNECTION_CLOSED and shuts down each socket.
                    foreach (AudioClientConnection c in connectedClients)
                    {
                        if (c.connectionOpen)
                        {
                            c.connectionOpen = false;
                        }
                    }
                }
                RemoveClosedConnections();
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            try
            {
                // This second pass releases the listener fully and nulls it so a later start can
                // proceed; it runs even if the first block threw.
                if (listener != null)
                {
                    listener.Close(0);
                    listener.Dispose();
                    listener = null;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }

        void RemoveClosedConnections()
        {
            List<AudioClientConnection> discardThese = null;
            lock (connectedClients)
            {
                // The snapshot is taken under the lock, so events and socket teardown below run
                // without holding it.
                discardThese = connectedClients.Where(x => !x.connectionOpen).ToList();
            }
            foreach (AudioClientConnection c in discardThese)
            {
                // Any failure in the event or the teardown, such as a socket already nulled, is
                // swallowed, and the client is still removed from the list.
                try
                {
                    // The event is raised before teardown because the remote address is read from
                    // the socket, which is nulled below.
                    OnClientConnectionChanged?.Invoke(this, new OnClientConnectionEventArgs(c, OnClientConnectionEventArgs.EConnectionState.CONNECTION_CLOSED, ((IPEndPoint)c.socket.RemoteEndPoint).Address));
                    c.socket.Shutdown(SocketShutdown.Both);
                    c.socket.Close();
                    c.socket.Dispose();
                    c.socket = null;
                }
                catch (Exception) { }
                lock (connectedClients)
                {
                    connectedClients.Remove(c);
                }
            }
        }

        void AcceptCallback(IAsyncResult ar)
        {
            Socket socket = null;
            AudioClientConnection client = null;
            try
            {
                // A callback fired by Close shutting the listener ends here without calling
                // EndAccept.
                if (listener == null || isClosing)
                    return;
                Trace.TraceInformation("Client connected");
                socket = listener.EndAccept(ar);
                // Closed clients are purged first so they don't count against MaxConnections in
                // AttachSocket.
                RemoveClosedConnections();
                AttachSocket(socket);
                // Close may have nulled listener meanwhile, hence the check before re-arming.
                if (listener != null)
                    listener.BeginAccept(new AsyncCallback(AcceptCallback), null);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                if (socket != null) socket.Close();
                if (client != null) client.connectionOpen = false;
                try
                {
                    // After a failed accept the chain is re-armed unless the server is closing, so
                    // one bad connection does not stop listening.
                    if (!isClosing && listener != null)
                        listener.BeginAccept(new AsyncCallback(AcceptCallback), null);
                }
                catch (Exception ex2)
                {
                    Trace.TraceError(ex2.Message);
                }
            }
        }

        /// <summary>
        /// This can also be called with a socket accepted elsewhere. The count is read under one
        /// lock and the add is made under another. Example: with MaxConnections 20 and 20 clients
        /// listed, the 21st is refused; with MaxConnections 0 any number is accepted.
        /// </summary>
        public void AttachSocket(Socket newSocket)
        {
            int numClients = 0;
            lock (connectedClients)
            {
                numClients = connectedClients.Count; 
            }
            if (MaxConnections <= 0 || numClients < MaxConnections)
            {
                AudioClientConnection client = new AudioClientConnection(12000, masterClock);
                client.OnConnectionChanged += client_OnConnectionChanged;
                client.OnMessageReceived += client_OnMessageReceived;
                client.AttachSocket(newSocket);

                lock (connectedClients)
                {
                    connectedClients.Add(client);
                }

                // The event is raised after the client is in the list, with the peer address taken
                // from the socket.
                OnClientConnectionChanged?.Invoke(this, new OnClientConnectionEventArgs(client, OnClientConnectionEventArgs.EConnectionState.CONNECTION_ACCEPTED, ((IPEndPoint)newSocket.RemoteEndPoint).Address));
            }
            else
            {
                // A refusal reports a null client and closes the socket at once without wrapping
                // it.
                OnClientConnectionChanged?.Invoke(this, new OnClientConnectionEventArgs(null, OnClientConnectionEventArgs.EConnectionState.REFUSED_MAX_CLIENTS_REACHED, ((IPEndPoint)newSocket.RemoteEndPoint).Address));
                newSocket.Close();
            }
        }

        /// <summary>
        /// A state change from any client triggers a sweep of every closed client, not just the
        /// sender.
        /// </summary>
        void client_OnConnectionChanged(object sender, OnConnectionChangedEventArgs e)
        {
            RemoveClosedConnections();
        }

        /// <summary>
        /// Sends to open clients that have sent START_AUDIO_STREAMING and returns true if at least
        /// one client's Send returned true, so it returns false when no client is streaming. An
        /// exception is logged and the result gathered so far is returned.
        /// </summary>
        public bool Send(byte[] data)
        {
            bool success = false;
            try 
            { 
                lock (connectedClients)
                {
                    foreach (AudioClientConnection c in connectedClients.Where(x => x.connectionOpen && x.audioStreamingActive))
                        success |= c.Send(data);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return success ;
        }

        /// <summary>
        /// This per-client send is used for protocol replies; it ignores the streaming flag and
        /// discards the client's Send result.
        /// </summary>
        public void Send(AudioClientConnection client, byte[] data)
        {
            try
            {
                if (client != null && client.connectionOpen)
                {
                    client.Send(data);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
        }


        void client_OnMessageReceived(object sender, OnMessageReceivedEventArgs e)
        {
            AudioStreamMessage m = e.message;
            switch (m.MessageType)
            {
                // A show player registers (SPCloudClientMessageHandler) with its id alone and is
                // answered as a connect request, with a REGISTER_REPLY.
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.REGISTER_REQUEST:
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST:
                    // For REGISTER_REQUEST a leading comma is prepended, so the payload is only
                    // the show id: "abc" becomes ",abc", giving state "" and show "abc". A
                    // CONNECT_REQUEST payload "s1,p7" gives state "s1" and show "p7". Fewer than
                    // two fields leaves both empty, and extra fields are ignored.
                    bool register = m.MessageType == AudioStreamMessage.EAUDIO_STREAM_MESSAGE.REGISTER_REQUEST;
                    string state = "";
                    string show = "";
                    if (e.message.msg_data_len > 0)
                    {
                        string[] pl_data = ((register ? "," : "") + Encoding.UTF8.GetString(e.message.msg_data, 0, e.message.msg_data.Length)).Split(new char[] { ',' });
                        if (pl_data.Length >= 2)
                        {
                            state = pl_data[0];
                            show = pl_data[1];
                        }
                    }
                    // With no subscriber every request is accepted. With one, AcceptRequest starts
                    // false, so the handler must set it true or the client is closed without a
                    // reply.
                    if (OnConnectionRequest != null)
                    {
                        // The constructor order puts show into ShowPlayerId and state into
                        // ClientId.
                        OnConnectionRequestEventArgs evnt = new OnConnectionRequestEventArgs(e.client, show, state);
                        OnConnectionRequest.Invoke(this, evnt);
                        if (!evnt.AcceptRequest)
                        {
                            e.client.Close();
                            return;
                        }
                    }
                    // The client is marked valid before the reply is sent.
                    e.client.connectionValid = true;
                    AudioStreamMessage r = new AudioStreamMessage();
                    r.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                    // The reply type mirrors the request, and its single data byte 0 means
                    // accepted.
                    r.msg_type = (byte)(register ? AudioStreamMessage.EAUDIO_STREAM_MESSAGE.REGISTER_REPLY : AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REPLY);
                    r.msg_data = new byte[1];
                    r.msg_data[0] = 0;      // accepted
                    r.msg_data_len = 1;
                    Send(e.client, r.ToByteArray());
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST:
                    {
                        List<byte> timeData = new List<byte>();
                        // The payload is the request's own timestamp echoed back, then the day and
                        // month bytes and the year as a two-byte short, all from one
                        // masterClock.Now reading.
                        timeData.AddRange(BitConverter.GetBytes(m.msg_timestamp_mspm));
                        DateTime now = masterClock.Now;
                        timeData.Add((byte)now.Day);
                        timeData.Add((byte)now.Month);
                        timeData.AddRange(BitConverter.GetBytes((short)now.Year));
                        AudioStreamMessage r2 = new AudioStreamMessage();
                        // The reply timestamp is that same reading in milliseconds past midnight;
                        // for example, 12:00:00.000 gives 43200000.
                        r2.msg_timestamp_mspm = (uint)now.TimeOfDay.TotalMilliseconds;
                        r2.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY;
                        r2.msg_data = timeData.ToArray();
                        r2.msg_data_len = (ushort)r2.msg_data.Length;
                        Send(e.client, r2.ToByteArray());
                    }
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.START_AUDIO_STREAMING:
                    // These flags only gate the broadcast Send; replies to this client are sent
                    // either way.
                    e.client.audioStreamingActive = true;
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.STOP_AUDIO_STREAMING:
                    e.client.audioStreamingActive = false;
                    break;
            }
        }

        /// <summary>
        /// Pass the AudioClientConnection off to a new AudioStreamServer
        /// </summary>
        /// <param name="audioClientConnection"></param>
        internal void TakeOwnership(AudioClientConnection audioClientConnection)
        {
            // Detaches this server's handlers and drops the client from the list without closing
            // its socket or raising CONNECTION_CLOSED, so the connection stays open for its new
            // owner.
            audioClientConnection.OnConnectionChanged -= client_OnConnectionChanged;
            audioClientConnection.OnMessageReceived -= client_OnMessageReceived;
            lock (connectedClients)
            {
                connectedClients.Remove(audioClientConnection);
            }
        }
    }
}
