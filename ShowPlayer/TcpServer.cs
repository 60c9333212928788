/*
 * A TCP control channel for the player. TcpServer accepts connections and wraps each socket in a
 * TcpClient. Each client reads STX/ETX-framed ASCII commands and turns "PLAY:<show>" into a show
 * request through the shared static ShowController. Status updates go the other way: SendMessage
 * frames them, caches the last one for clients that connect later, and sends it to every connected
 * client, dropping any whose send fails.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using DevComponents.DotNetBar;
using System.Threading;
using System.Diagnostics;

namespace ShowPlayer
{
    public class TcpClient
    {
        public delegate void PlayHandler(string filename);
        private Socket socket;
        /// <summary>
        /// Receive buffer of 100 bytes. An incomplete frame stays at its start, and the next
        /// receive appends after bytesRead.
        /// </summary>
        private byte[] buffer = new byte[100];
        private int bytesRead;
        public const byte STX = 2;
        public const byte ETX = 3;
        private bool dataRecvd = false;

        public TcpClient(Socket socket)
        {
            this.socket = socket;
            this.socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, DataRead, this);
        }

        /// <summary>
        /// Sends on a non-blocking socket. A send of more than zero bytes returns true. A send of
        /// zero bytes closes the socket and returns false, which makes the server drop the client.
        /// </summary>
        public bool SendMessage(byte[] data)
        {
            try
            {
                if (socket == null)
                {
                    return false;
                }
                if (!socket.Connected)
                {
                    return false;
                }
                lock (socket)
                {
                    socket.Blocking = false;
                    if (socket.Send(data) > 0)
                    {
                        return true;
                    }
                    socket.Close();
                }
            }
            catch (SocketException sx)
            {
                // Winsock error 10035 means the send would block. Every SocketException still
                // returns true, so the client is kept.
                if (sx.NativeErrorCode.Equals(10035))
                {
                    Trace.TraceError(DateTime.Now.ToString() + " Exception - Send on socket would block!");
                }
                return true;
            }
            catch (Exception x)
            {
                Trace.TraceError(DateTime.Now.ToString() + x.Message);
                try
                {
                    socket.Close();
                }
                catch
                {
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Receive callback. It scans the buffer for frames between STX and ETX and passes the
        /// bytes between the markers to ProcessMessage. For example, STX "PLAY:x" ETX in eight
        /// bytes yields the packet "PLAY:x", after which ptr stops at the ETX and the next scan
        /// finds no STX.
        /// </summary>
        private void DataRead(IAsyncResult async)
        {
            int recvd = 0;
            try
            {
                recvd = 0;
                lock (socket)
                {
                    recvd = socket.EndReceive(async);
                }
                // Zero bytes means the peer closed the connection, so the socket is released and
                // no further receive is queued.
                if (recvd == 0)
                {
                    socket.Close();
                    socket = null;
                    return;
                }
                bytesRead += recvd;
                dataRecvd = true;
                bool processed = false;
                int ptr = 0;
                while (!processed)
                {
                    bool packetStarted = false;
                    for (; ptr < bytesRead && !packetStarted; ptr++)
                    {
                        if (buffer[ptr] == STX)
                        {
                            packetStarted = true;
                        }
                    }
                    if (!packetStarted)
                    {
                        processed = true;
                        break;
                    }
                    int packEnd = ptr;
                    for (; packEnd < bytesRead && (buffer[packEnd] != ETX) ; packEnd++)
                    {
                    }
                    if (packEnd < bytesRead && buffer[packEnd] == ETX)
                    {
                        int len = packEnd - ptr;
                        byte[] packet = new byte[len];
                        for (int cnt1 = 0; cnt1 < len; cnt1++)
                        {
                            packet[cnt1] = buffer[ptr + cnt1];
                        }
                        ProcessMessage(packet);
                        ptr += len;
                    }
                    else
                    {
                        processed = true;
                    }
                }
                // When everything was consumed, the buffer restarts from zero. Otherwise the bytes
                // from ptr onward are moved to the front so the next receive can complete them.
                if (ptr == bytesRead)
                {
                    bytesRead = 0;
                }
                else
                {
                    int spare = bytesRead - ptr;
                    if (spare > buffer.Length)
                    {
                        bytesRead = 0;
                    }
                    else
                    {
                        for (int cnt = 0; cnt < spare; cnt++)
                        {
                            buffer[cnt] = buffer[ptr++];
                        }
                        bytesRead = spare;
                    }
                }
            }
            catch (Exception x)
            {
                Trace.TraceError("Exception reading from socket - " + x.Message, "ERROR");
            }
            // The next receive is queued only while the socket is still connected, and it is
            // re-checked under the lock.
            if (socket.Connected)
            {
                lock (socket)
                {
                    if (socket.Connected)
                    {
                        socket.BeginReceive(buffer, bytesRead, buffer.Length - bytesRead, SocketFlags.None, DataRead, null);
                    }
                }
            }
            else
            {
                socket.Close();
                socket = null;
            }
        }

        private void ProcessMessage(byte[] bytes)
        {
            string content = System.Text.Encoding.ASCII.GetString(bytes);
            // Frames that do not split into exactly two parts on ':' are ignored. "PLAY:<show>"
            // requests the show.
            string[] parts = content.Split(new char[] { ':' });
            if (parts.Length != 2)
            {
                return;
            }
            if (parts[0] == "PLAY")
            {
                Play(parts[1]);
            }
        }

        /// <summary>
        /// Requests a project show by its file name, as the show selector and the app request one
        /// by its index; an unknown show is ignored.
        /// </summary>
        public void Play(string filename)
        {
            try
            {
                ShowProject project = TcpServer.showController.showProject;
                ShowDetails show = project.GetShowDetails(filename);
                if (show != null)
                {
                    TcpServer.showController.UserShowRequest(new UserRequestEventArgs(project.ShowDetails.IndexOf(show)));
                }
            }
            catch (Exception x)
            {
                Trace.TraceError("Exception requesting show - " + x.Message, "ERROR");
            }
        }

        public void Close()
        {
            if (socket != null)
            {
                socket.Close();
            }
        }
    }

    public class TcpServer
    {
        /// <summary>
        /// Listener and client list are static and shared by every TcpServer instance and by the
        /// static accept callback.
        /// </summary>
        private static TcpListener server;           // The main server;
        private static List<TcpClient> clients = new List<TcpClient>(); // List of currently connected clients
        /// <summary>
        /// Static so that TcpClient.Play can reach the player's show project and request shows.
        /// </summary>
        public static ShowController showController = null;
        /// <summary>
        /// The most recent framed status, sent at once to each newly accepted client.
        /// </summary>
        private static byte[] lastStatus = null;

        /// <summary>
        /// Shows a message box instead of throwing if the port cannot be listened on, and then no
        /// connections are accepted.
        /// </summary>
        public TcpServer(ShowController sc, int port)
        {
            showController = sc;
            server = new TcpListener(port);
            try
            {
                server.Start();
                server.BeginAcceptSocket(AcceptCallback, this);
            }
            catch (Exception)
            {
                MessageBoxEx.Show("Could not start Server. Please check port " + port.ToString() + " is not already in use by another application.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private string message;
        private string status;
        AutoResetEvent signal = new AutoResetEvent(false);
        private void playerControl_action(object sender, string status, string message)
        {
            SendMessage(status, message);
        }

        /// <summary>
        /// Frames the text as STX "STATUS:" status "," message ETX in ASCII and sends it to all
        /// clients. Clients whose send returns false are removed after the loop, so the list is not
        /// changed while it is enumerated.
        /// </summary>
        public void SendMessage(string status, string message)
        {
            List<TcpClient> purged = new List<TcpClient>();
            StringBuilder sb = new StringBuilder();
            sb.Append((char)TcpClient.STX);
            sb.Append("STATUS:");
            sb.Append(status);
            sb.Append(",");
            sb.Append(message);
            sb.Append((char)TcpClient.ETX);
            lastStatus = Encoding.ASCII.GetBytes(sb.ToString());
            lock (clients)
            {
                foreach (TcpClient t in clients)
                {
                    if (!t.SendMessage(lastStatus))
                    {
                        purged.Add(t);
                    }
                }
                foreach (TcpClient t in purged)
                {
                    clients.Remove(t);
                }
            }
        }

        static void AcceptCallback(IAsyncResult async)
        {
            try
            {
                // Each accepted socket becomes a client and gets the last status at once. The
                // accept is re-armed only while the listener is bound. Once Stop has run, any
                // failure is swallowed.
                TcpClient client = new TcpClient(server.EndAcceptSocket(async));
                lock (clients)
                {
                    clients.Add(client);
                }
                if (lastStatus != null)
                    client.SendMessage(lastStatus);
                if (server.Server.IsBound)
                {
                    server.BeginAcceptSocket(AcceptCallback, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the listener so no new connections are accepted, then closes and forgets every
        /// client.
        /// </summary>
        public void Close()
        {
            server.Stop();
            foreach (TcpClient t in clients)
            {
                t.Close();
            }
            clients.Clear();
        }
    }
}
