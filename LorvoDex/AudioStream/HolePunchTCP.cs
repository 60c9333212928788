/*
 * Sets up a TCP link to a remote endpoint and runs a text handshake over it before announcing it
 * ready. A side either connects out (TryConnect and its retrying callback) or takes an accepted
 * socket (AttachToSocketFromListener). Both then go through BeginRead and ReceiveCallback, which
 * step through State. The accepting side sends validationKey; the connecting side answers with
 * validationAck. The accepting side then asks OnConnectionValidated and replies "OK"; the
 * connecting side asks the same event and echoes "OK". Each side then becomes CONNECTED and raises
 * OnConnectionReady. Close, or any read error, moves state to DISCONNECTED.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

namespace Lorvodex.AudioStream
{
    public class HolePunchTCP
    {
        /// <summary>
        /// Passed to OnConnectionValidated. A handler must set AcceptConnection to true to
        /// continue, because both callers create it as false; with no subscriber the link is
        /// closed.
        /// </summary>
        public class ConnectionValidatedEventArgs : EventArgs
        {
            public bool AcceptConnection { get; set; }
        }

        internal IPEndPoint localEndPoint;

        internal IPEndPoint remoteEndPoint;

        public event EventHandler<ConnectionValidatedEventArgs> OnConnectionValidated;

        /// <summary>
        /// Raised with null event args once state reaches CONNECTED.
        /// </summary>
        public event EventHandler OnConnectionReady;

        /// <summary>
        /// Raised with null event args, either after the retries run out or when connecting throws
        /// while still CONNECTING.
        /// </summary>
        public event EventHandler OnConnectionFailed;

        /// <summary>
        /// Taken from NextId when the instance is built. It only prefixes trace lines, so log
        /// output from several instances can be told apart.
        /// </summary>
        private int internalId;

        /// <summary>
        /// Number of retries after the first connect attempt. Attempt counts 0 to 5 before the
        /// abort, so BeginConnect runs up to six times in all.
        /// </summary>
        private const int maxAttempts = 5;

        /// <summary>
        /// Moved by the connect callbacks and ReceiveCallback. Most writes happen under lock(this).
        /// </summary>
        internal State state;

        /// <summary>
        /// Holds handshake text as it arrives. Reads append at readBufferTail, so a message split
        /// over several receives still builds up in one place.
        /// </summary>
        private byte[] readBuffer;
        /// <summary>
        /// Count of bytes held in readBuffer. It is reset to 0 only after a message matches, so
        /// unmatched bytes keep adding up until BeginRead's limit of 50.
        /// </summary>
        private int readBufferTail;

        private static int NextId = 1;

        public HolePunchTCP(uint Reference, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, string validationKey, string validationAck)
        {
            internalId = NextId++;
            this.Reference = Reference;
            this.localEndPoint = localEndPoint;
            this.remoteEndPoint = remoteEndPoint;
            this.validationKey = validationKey;
            this.validationAck = validationAck;
            attempt = 0;
            state = State.NONE;
            // Sized at 100 bytes. BeginRead stops once more than 50 are held, so any handshake
            // message longer than that can never match.
            readBuffer = new byte[100];
        }

        internal uint Reference { get; private set; }

        internal Socket socket { get; private set; }

        internal int attempt { get; private set; }

        internal string validationKey { get; private set; }

        internal string validationAck { get; private set; }

        internal enum State
        {
            NONE,
            CONNECTING,
            FAILED,
            VALIDATION_CLIENT_WAIT_KEY,
            VALIDATION_CLIENT_WAIT_OK,
            VALIDATION_SERVER_WAIT_ACK,
            VALIDATION_SERVER_WAIT_OK,
            VALIDATION_FAILED,
            CONNECTED,
            DISCONNECTED
        };


        /// <summary>
        /// Accepting side: it receives an already accepted socket and sends the key first. The read
        /// starts before the send, so a fast ack arriving from the peer finds a receive already
        /// posted.
        /// </summary>
        internal void AttachToSocketFromListener(Socket s)
        {
            socket = s;

            lock (this)
            {
                state = State.VALIDATION_SERVER_WAIT_ACK;
            }
            BeginRead();

            Trace.TraceInformation(internalId.ToString() + "-**Sending ValidationKey");

            socket.Send(System.Text.Encoding.UTF8.GetBytes(validationKey));

            Trace.TraceInformation(internalId.ToString() + "**Sending ValidationKey Done");
        }

        /// <summary>
        /// Connecting side: binds to localEndPoint first, so the connect leaves from that fixed
        /// local port, then starts the connect without blocking.
        /// </summary>
        internal void TryConnect()
        {
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);

            // Lets the bind at localEndPoint succeed while that local address is also in use by
            // another socket.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            Trace.TraceInformation("Listening on " + localEndPoint.ToString() + " Connecting to " + remoteEndPoint.ToString());
            socket.Bind(localEndPoint);

            state = State.CONNECTING;

            socket.BeginConnect(remoteEndPoint, new AsyncCallback(TryConnectCallback), null);
        }

        /// <summary>
        /// Runs after every BeginConnect. On failure it sleeps one second and starts the connect
        /// again. Once attempt reaches maxAttempts it sets FAILED and raises OnConnectionFailed.
        /// </summary>
        private void TryConnectCallback(IAsyncResult ar)
        {
            try
            {
                // Close sets socket to null, so a callback that finishes after Close stops here.
                if (socket == null)
                {
                    return;
                }
                try
                {
                    // A failed connect is only traced here. The socket.Connected check below then
                    // chooses between the retry path and the handshake.
                    socket.EndConnect(ar);
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.Message);
                }

                if (socket.Connected)
                {
                    Trace.TraceInformation(internalId.ToString() + "-**********CONNECTED TO REMOTE IP " + remoteEndPoint.Address.ToString() + " PORT " + remoteEndPoint.Port.ToString() + "****************");

                    lock (this)
                    {
                        state = State.VALIDATION_CLIENT_WAIT_KEY;
                    }
                    BeginRead();
                }
                else
                {
                    if (attempt >= maxAttempts)
                    {
                        Trace.TraceInformation(internalId.ToString() + "-ABORT - TOO MANY RETRIES");
                        lock (this)
                        {
                            state = State.FAILED;
                        }
                        if (OnConnectionFailed != null)
                        {
                            OnConnectionFailed.Invoke(this, null);
                        }
                        return;
                    }
                    Trace.TraceInformation(internalId.ToString() + "-Retry " + attempt.ToString());

                    // Example: attempt is 0 on the first failure and becomes 1. On the sixth
                    // failure attempt is already 5, so the branch above aborts instead.
                    attempt++;
                    Thread.Sleep(1000);

                    // Skips the retry if Close or a read error set DISCONNECTED during the
                    // one-second sleep.
                    if (state != State.DISCONNECTED)
                    {
                        socket.BeginConnect(remoteEndPoint, new AsyncCallback(TryConnectCallback), null);
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                bool failed = false;
                lock (this)
                {
                    // Only a link still in CONNECTING is marked FAILED and reported. A state
                    // already moved on, such as DISCONNECTED after Close, raises no event.
                    if (state == State.CONNECTING)
                    {
                        state = State.FAILED;
                        failed = true;
                    }
                }
                if (failed && OnConnectionFailed != null)
                {
                    OnConnectionFailed.Invoke(this, null);
                }
            }
        }


        /// <summary>
        /// Posts one receive into the free tail of readBuffer. Every state that still waits for a
        /// message calls this again after a mismatch.
        /// </summary>
        private void BeginRead()
        {
            try
            {
                // Example: with a 20-byte key, chunks of 12 and 8 bytes give 20 and a match. If
                // stray bytes push the total past 50, the socket is shut down.
                if (readBufferTail > 50)
                {
                    Trace.TraceInformation(internalId.ToString() + "-****Bad Handshake - Disconnecting");
                    socket.Shutdown(SocketShutdown.Both);
                    socket.Close();
                    lock (this)
                    {
                        state = State.DISCONNECTED;
                    }
                    return;
                }

                socket.BeginReceive(readBuffer, readBufferTail, readBuffer.Length - readBufferTail, SocketFlags.None, new AsyncCallback(ReceiveCallback), null);
            }
            catch (Exception)
            {
                Trace.TraceInformation(internalId.ToString() + "-****Read Failed - Disconnecting");
                lock (this)
                {
                    state = State.DISCONNECTED;
                }
                return;
            }
        }

        /// <summary>
        /// Handles each receive. The full buffered text is checked against the message the current
        /// state expects, then the state moves on or another read is posted.
        /// </summary>
        void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                int rec = 0;

                // EndReceive returns 0 when the peer has closed the connection, which the next
                // step handles.
                lock (socket) { rec = socket.EndReceive(ar); }
                if (rec == 0)
                {
                    lock (this)
                    {
                        state = State.DISCONNECTED;
                    }

                    Trace.TraceInformation(internalId.ToString() + "-****Socket closed by remote party");
                    return;
                }

                readBufferTail += rec;

                // All bytes held since the last reset are decoded. The check below is exact
                // equality, so extra bytes beyond the expected message stop a match.
                string s = System.Text.Encoding.UTF8.GetString(readBuffer, 0, readBufferTail);
                switch (state)
                {
                    case State.VALIDATION_CLIENT_WAIT_KEY:
                        {
                            // Connecting side: it accepts the peer only if the peer sends exactly
                            // validationKey, and then answers with validationAck.
                            if (s == validationKey)
                            {
                                Trace.TraceInformation(internalId.ToString() + "-****KEY VALIDATED");


                                state = State.VALIDATION_CLIENT_WAIT_OK;

                                socket.Send(System.Text.Encoding.UTF8.GetBytes(validationAck));
                                readBufferTail = 0;
                                Trace.TraceInformation(internalId.ToString() + "-****SENT ACK");
                            }
                            BeginRead();

                        }
                        break;
                    case State.VALIDATION_CLIENT_WAIT_OK:
                        {
                            // Reached after the accepting side has approved and sent "OK". This
                            // side now asks its own OnConnectionValidated handler.
                            if (s == "OK")
                            {
                                Trace.TraceInformation(internalId.ToString() + "-****GOT OK - Calling OnConnectionValidated");

                                ConnectionValidatedEventArgs iv = new ConnectionValidatedEventArgs();
                                iv.AcceptConnection = false;
                                if (OnConnectionValidated != null)
                                {
                                    OnConnectionValidated.Invoke(this, iv);
                                }

                                // On acceptance this side echoes "OK", which moves the accepting
                                // side from VALIDATION_SERVER_WAIT_OK to CONNECTED. No further
                                // read is posted by this class once CONNECTED.
                                if (iv.AcceptConnection)
                                {
                                    Trace.TraceInformation(internalId.ToString() + "-Accepted - SEND OK");
                                    socket.Send(System.Text.Encoding.UTF8.GetBytes("OK"));
                                    readBufferTail = 0;



                                    state = State.CONNECTED;


                                    Trace.TraceInformation(internalId.ToString() + "Calling Connection Ready");
                                    if (OnConnectionReady != null)
                                    {
                                        OnConnectionReady.Invoke(this, null);
                                    }

                                }
                                else
                                {
                                    socket.Close();
                                    state = State.DISCONNECTED;
                                }


                            }
                            else
                            {
                                BeginRead();
                            }
                        }
                        break;
                    case State.VALIDATION_SERVER_WAIT_ACK:
                        {
                            // Accepting side: an exact validationAck match triggers the validation
                            // event. Its handler can refuse, for instance when another connection
                            // has already validated.
                            if (s == validationAck)
                            {
                                Trace.TraceInformation(internalId.ToString() + "-****ACK VALIDATED - Calling OnConnectionValidated");

                                ConnectionValidatedEventArgs iv = new ConnectionValidatedEventArgs();
                                iv.AcceptConnection = false;
                                if (OnConnectionValidated != null)
                                {
                                    OnConnectionValidated.Invoke(this, iv);
                                }
                                if (iv.AcceptConnection)
                                {
                                    Trace.TraceInformation(internalId.ToString() + "-Accepted - SEND OK");
                                    socket.Send(System.Text.Encoding.UTF8.GetBytes("OK"));
                                    readBufferTail = 0;
                                    state = State.VALIDATION_SERVER_WAIT_OK;
                                }
                                else
                                {
                                    Trace.TraceInformation(internalId.ToString() + "-Refused - Annother connection has validated");
                                    socket.Close();
                                    state = State.DISCONNECTED;
                                }

                            }
                            // Posted on a mismatch, and also after the branches above. After a
                            // refusal the socket is closed, so this read fails and sets
                            // DISCONNECTED.
                            BeginRead();
                        }
                        break;
                    case State.VALIDATION_SERVER_WAIT_OK:
                        {
                            // Final step on the accepting side: the peer's "OK" echo confirms both
                            // sides accepted, so it becomes CONNECTED without posting another
                            // read.
                            if (s == "OK")
                            {
                                Trace.TraceInformation(internalId.ToString() + "-****GOT OK CONFIRMATION - CONNECTION GOOD");
                                readBufferTail = 0;
                                state = State.CONNECTED;
                                Trace.TraceInformation(internalId.ToString() + "Calling Connection Ready");
                                if (OnConnectionReady != null)
                                {
                                    OnConnectionReady.Invoke(this, null);
                                }
                            }
                            else
                            {
                                BeginRead();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any fault while reading or sending during the handshake ends up here and marks
                // the link DISCONNECTED. No failure event is raised.
                lock (this)
                {
                    state = State.DISCONNECTED;
                }

                Trace.TraceInformation(internalId.ToString() + "-Exception " + ex.Message + " - Socket closed by remote party");
                return;
            }

        }



        /// <summary>
        /// Can be called in any state. Shutdown and Close errors are swallowed so teardown always
        /// finishes and state becomes DISCONNECTED.
        /// </summary>
        internal void Close()
        {
            Trace.TraceInformation(internalId.ToString() + "CLOSE Called");
            try
            {
                if (socket != null)
                {
                    try
                    {
                        socket.Shutdown(SocketShutdown.Both);
                    }
                    catch { }
                    try
                    {
                        socket.Close();
                    }
                    catch { }
                    // Clearing socket lets a connect callback that is still pending stop at its
                    // null check.
                    socket = null;
                }

                lock (this)
                {
                    state = State.DISCONNECTED;
                }
            }
            catch (Exception)
            {
            }

        }


    }

}
