/*
 * Accepts incoming TCP connections on one bound IPv4 address and port and lets subscribers decide
 * whether to keep each one. StartListeningForConnections binds and listens, then starts an accept
 * loop that reuses a single SocketAsyncEventArgs. Accept_Callback handles each accepted socket and
 * re-arms the accept through TryAcceptAsync until Close sets isClosing and shuts the listener.
 * Every accepted socket is offered through OnConnectionRequest; one that no handler accepts is
 * disconnected and closed, while an accepted one becomes the handler's to own. GetLocalIp is a
 * standalone helper for finding a local address to pass in.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;

namespace Lorvodex.AudioStream
{
    public class GenericTCPServer
    {
        public event EventHandler<OnTCPConnectionRequestEventArgs> OnConnectionRequest;

        /// <summary>
        /// Default port, replaced by the port passed to StartListeningForConnections and afterwards
        /// used in the bound endpoint and trace text.
        /// </summary>
        private int PortNumber = 11011;

        public IPEndPoint localEndPoint { get; private set; }


        /// <summary>
        /// Set by Close before the listener is closed, so the pending accept that is aborted
        /// disposes its args instead of being treated as a connection; cleared again on each start.
        /// </summary>
        private bool isClosing = false;
        private Socket listener;

        public static string GetLocalIp()
        {
            string ipAddress = "127.0.0.1";
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, 0))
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
        /// numListeners is the listen backlog. Any failure, including a listener that is already
        /// open, is traced rather than thrown; only a socket created by this call is closed, so an
        /// existing listener stays open.
        /// </summary>
        public void StartListeningForConnections(string localIp, int port, int numListeners = 5)
        {
            isClosing = false;
            PortNumber = port;
            localEndPoint =  new IPEndPoint(IPAddress.Parse(localIp), PortNumber);
            Trace.TraceInformation("Starting Socket Server - Listening for Connections on " + localIp.ToString() + " port " + PortNumber.ToString());
            Socket created = null;
            try
            {
                if (listener != null)
                {
                    throw new Exception("Listener already open!");
                }

                listener = created = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(localEndPoint);
                listener.Listen(numListeners);

                SocketAsyncEventArgs args = new SocketAsyncEventArgs();

                args.Completed += new EventHandler<SocketAsyncEventArgs>(Accept_Callback);
                // AcceptAsync returns false when the accept completed synchronously; Completed is
                // not raised then, so the callback must be called directly.
                if (!listener.AcceptAsync(args))
                {
                    Accept_Callback(listener, args);
                }

            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                if (created != null)
                {
                    created.Close();
                    listener = null;
                }
            }
        }

        // Close socket and stop listening for connections
        public void Close()
        {

            // Calling Close with no open listener does nothing; afterwards listener is null, so
            // StartListeningForConnections may be called again.
            if (listener != null)
            {
                Trace.TraceInformation("Listener Stopping on " + PortNumber.ToString());
                isClosing = true;
                listener.Close();
                listener.Dispose();
                listener = null;

            }

        }


        /// <summary>
        /// Invoked when a new connection is being established
        /// </summary>
        /// <param name="sender">The socket object</param>
        /// <param name="e">The connection token object</param>
        private void Accept_Callback(object sender, SocketAsyncEventArgs e)
        {

            // Reached when the listener closed under a pending accept; the args are disposed here
            // because no further accept will use them.
            if (isClosing)
            {
                e.Dispose();
                return;
            }

            Socket s = (Socket)sender;
            // Loops over accepts that complete synchronously instead of recursing; it stops once
            // closing or once an accept is left pending.
            do
            {

                try
                {
                    Socket newConnection = e.AcceptSocket;
                    bool acceptConnection = false;
                    // With no subscriber, acceptConnection stays false and every connection is
                    // dropped; the event args default AcceptRequest to false, so handlers must opt
                    // in.
                    if (OnConnectionRequest != null)
                    {

                        OnTCPConnectionRequestEventArgs args = new OnTCPConnectionRequestEventArgs(newConnection);
                        OnConnectionRequest.Invoke(this, args);
                        acceptConnection = args.AcceptRequest;
                    }

                    if (!acceptConnection)
                    {
                        newConnection.Disconnect(false);
                        newConnection.Close();
                    }

                }
                catch (Exception ex)
                {
                    // Errors from handlers or from dropping the socket are only traced; the loop
                    // still re-arms the accept.
                    Trace.TraceError("Exception in Accept Callback - " + ex.Message);
                }
                finally
                {
                    /* Socket must be cleared since the context object is being reused */
                    e.AcceptSocket = null;
                }
            } while (!isClosing && !TryAcceptAsync(s, e));
        }

        // Returns true when no further synchronous completion is to be handled here.
        private bool TryAcceptAsync(Socket s, SocketAsyncEventArgs e)
        {
            // Passes on the AcceptAsync result, where true means the accept is pending and
            // Completed will call back later; a disposed listener also ends the loop, and the
            // shared args are disposed since nothing will reuse them.
            try
            {
                return s.AcceptAsync(e);
            }
            catch (ObjectDisposedException)
            {
                e.Dispose();
                return true;
            }
        }

    }




}
