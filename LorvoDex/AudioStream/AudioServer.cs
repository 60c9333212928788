/*
 * Accepts TCP clients for one show player id and broadcasts data to them. Each incoming socket
 * gets its own MobileServerMessageHandler, and all handlers share one MasterClock. Each handler's
 * validation request is answered here by checking the show player id and the client limit. A
 * connection joins connectedClients only when its handler reports the stream ready. Closing
 * connections are removed, and accepts, refusals and closes are reported through
 * OnClientConnectionChanged; Send pushes one byte array to every listed client in parallel.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Lorvodex.AudioStream
{
    public class AudioServer : ICommsInterface
    {
        private GenericTCPServer tcpServer;
        private string ShowPlayerId;
        /// <summary>
        /// Returns the server's own listening endpoint, not a peer's.
        /// </summary>
        public string RemoteEndPoint => tcpServer.localEndPoint.ToString();
        /// <summary>
        /// Reports true regardless of the listener's state.
        /// </summary>
        public bool IsOK => true;
        /// <summary>
        /// Max number of connections permitted. 0 == unlimited
        /// </summary>
        public int MaxClients { get; set; } = 5;
        /// <summary>
        /// A MaxClients of 0 or less never reports the limit as reached; with 5 listed and
        /// MaxClients 5 it returns true. The lock is re-entrant, so Handler_OnStreamReady can read
        /// this while already holding it.
        /// </summary>
        public bool MaxClientsReached
        {
            get
            {
                lock (connectedClients)
                {
                    return MaxClients > 0 && connectedClients.Count() >= MaxClients;
                }
            }
        }
        public event EventHandler<OnClientConnectionEventArgs2> OnClientConnectionChanged;
        public int NumberConnected
        {
            get
            {
                lock (connectedClients)
                {
                    return connectedClients.Count();
                }
            }
        }

        /// <summary>
        /// Holds only clients whose stream is ready, and doubles as the lock for every access to
        /// the list.
        /// </summary>
        private System.Collections.Generic.List<GenericTCPConnection> connectedClients = new System.Collections.Generic.List<GenericTCPConnection>();
        private MasterClock masterClock = new MasterClock();
        public AudioServer(string ShowPlayerId)
        {
            this.ShowPlayerId = ShowPlayerId;
            tcpServer = new GenericTCPServer();
            tcpServer.OnConnectionRequest += TcpServer_OnConnectionRequest;

        }

        /// <summary>
        /// Each socket gets a new handler wired to this server's validation and ready callbacks.
        /// Any exception during setup refuses the socket.
        /// </summary>
        private void TcpServer_OnConnectionRequest(object sender, OnTCPConnectionRequestEventArgs e)
        {
            try
            {
                var messageHandler = new MobileServerMessageHandler();
                messageHandler.OnValidationRequest += Handler_OnValidationRequest;
                messageHandler.OnStreamReady += Handler_OnStreamReady;
                messageHandler.masterClock = masterClock;
                var client = new GenericTCPConnection(e.NewSocket, 12000, messageHandler);
                client.OnTCPConnectionStateChanged += Connection_OnTCPConnectionStateChanged;
                e.AcceptRequest = true;
            }
            catch (Exception)
            {
                e.AcceptRequest = false;
            }
        }

        /// <summary>
        /// The limit is checked again here because validation counts only ready clients, so several
        /// clients can pass validation before any of them is added. If the limit is reached at this
        /// point, the connection is neither added nor reported. NumberConnected is read after the
        /// Add, inside the lock.
        /// </summary>
        private void Handler_OnStreamReady(object sender, ICommsInterface e)
        {
            lock (connectedClients)
            {
                if (!MaxClientsReached)
                {
                    var tcpClient = e as GenericTCPConnection;
                    if (tcpClient != null)
                    {
                        connectedClients.Add(tcpClient);
                        var connectionArgs = new OnClientConnectionEventArgs2(OnClientConnectionEventArgs2.EConnectionState.CONNECTION_ACCEPTED, tcpClient.ClientIp, NumberConnected);
                        OnClientConnectionChanged?.Invoke(this, connectionArgs);
                    }
                }
            }
        }

        /// <summary>
        /// The checks run in this order: a show player id mismatch gives DENIED, a full server
        /// gives MAX_CONNECTIONS_REACHED, and anything else gives OK. BAD_REQUEST is used when the
        /// sender or its connection has an unexpected type. Only DENIED and the limit case raise
        /// OnClientConnectionChanged.
        /// </summary>
        private void Handler_OnValidationRequest(object sender, ValidationEventArgs e)
        {
            var handler = sender as MobileServerMessageHandler;
            if (handler != null)
            {
                var conn = handler.Connection as GenericTCPConnection;
                if (conn != null)
                {
                    // String != compares ordinally and is case-sensitive.
                    if (e.ShowPlayerId != this.ShowPlayerId)
                    {
                        e.ValidationResult = EAudioResultCode.DENIED;
                        var connectionArgs = new OnClientConnectionEventArgs2(OnClientConnectionEventArgs2.EConnectionState.DENIED, conn.ClientIp,  NumberConnected);
                        OnClientConnectionChanged?.Invoke(this, connectionArgs);
                    }
                    else
                    {
                        if (MaxClientsReached)
                        {
                            e.ValidationResult = EAudioResultCode.MAX_CONNECTIONS_REACHED;
                            var connectionArgs = new OnClientConnectionEventArgs2(OnClientConnectionEventArgs2.EConnectionState.REFUSED_MAX_CLIENTS_REACHED, conn.ClientIp, NumberConnected);
                            OnClientConnectionChanged?.Invoke(this, connectionArgs);

                        }
                        else
                        {
                            e.ValidationResult = EAudioResultCode.OK;
                        }
                    }
                }
                else
                {
                    e.ValidationResult = EAudioResultCode.BAD_REQUEST;
                }
            }
            else
            {
                e.ValidationResult = EAudioResultCode.BAD_REQUEST;
            }
        }
        /// <summary>
        /// Only CLOSED is handled. Remove does nothing for clients that were never listed, yet
        /// CONNECTION_CLOSED is still raised for them.
        /// </summary>
        private void Connection_OnTCPConnectionStateChanged(object sender, GenericTCPConnection.EConnectionState e)
        {
            if (e == GenericTCPConnection.EConnectionState.CLOSED)
            {
                var client = sender as GenericTCPConnection;
                if (client != null)
                {
                    lock (connectedClients)
                    {
                        connectedClients.Remove(client);
                    }
                    var connectionArgs = new OnClientConnectionEventArgs2(OnClientConnectionEventArgs2.EConnectionState.CONNECTION_CLOSED, client.ClientIp, NumberConnected);
                    OnClientConnectionChanged?.Invoke(this, connectionArgs);
                }
            }
        }
        public void StartListening(string ip, int port)
        {
            tcpServer.StartListeningForConnections(ip, port, 1);
        }

        /// <summary>
        /// Stops the listener before closing clients, so no new connection is accepted meanwhile.
        /// Counting down keeps the lower indexes valid if an entry is removed during the loop.
        /// </summary>
        public void Close()
        {
            tcpServer.Close();
            lock (connectedClients)
            {
                for (int x = connectedClients.Count; x > 0; x--)
                {
                    connectedClients[x - 1].Close();
                }
                connectedClients.Clear();
            }
        }

        /// <summary>
        /// Returns true when no exception escapes, regardless of each client.Send result. An
        /// exception inside the parallel body surfaces as an AggregateException, whose Message is
        /// logged. The lock is held for the whole broadcast.
        /// </summary>
        public bool Send(byte[] data)
        {
            bool result = false;
            try
            {
                lock (connectedClients)
                {
                    Parallel.ForEach(connectedClients, client => { client.Send(data); });
                }
                result = true;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            return result;
        }


    }

    /// <summary>
    /// Filled in by a message handler and answered by a subscriber. Because the result defaults to
    /// DENIED, a request nobody answers is denied.
    /// </summary>
    public class ValidationEventArgs : EventArgs
    {
        public string ShowPlayerId { get; set; }
        public string ClientId { get; set; }
        public EAudioResultCode ValidationResult { get; set; } = EAudioResultCode.DENIED;

    }
}
