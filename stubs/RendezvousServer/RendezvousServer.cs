// Stand-in for the audio-stream rendezvous server, which is not in the code: a plain TCP server
// speaking RendezvousMessage frames. A show player registers (SHOW_PLAYER_REGISTRATION, payload
// "...,<id>"); a phone asks for it (CONNECT_REQUEST, payload "<localEP>,<id>"); both are then sent
// TRY_CONNECT "<ep1>,<ep2>,<key>,<ack>" with the other side's endpoints (the one this server sees,
// and for the phone the one it reported) and one fresh key/ack pair. KEEP_ALIVE is ignored.
// Run: mono RendezvousServer.exe [port] (listens on 127.0.0.1).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvodex.Common.Networking;

namespace RendezvousServerStandIn
{
    public class RendezvousServer
    {
        class Peer
        {
            public Socket Socket;
            public string SeenEndPoint;
        }

        TcpListener listener;
        readonly Dictionary<string, Peer> registered = new Dictionary<string, Peer>();
        readonly List<Socket> clients = new List<Socket>();
        volatile bool stopping;

        public IPEndPoint LocalEndPoint { get { return (IPEndPoint)listener.LocalEndpoint; } }

        /// <summary>Number of show players registered.</summary>
        public int RegisteredCount { get { lock (registered) return registered.Count; } }

        /// <summary>Number of TRY_CONNECT pairs sent so far.</summary>
        public int PairsSent { get; private set; }

        public void Start(IPAddress ip, int port)
        {
            listener = new TcpListener(ip, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener.Stop();
            lock (clients)
            {
                foreach (var s in clients)
                    s.Close();
                clients.Clear();
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (!stopping)
                {
                    Socket s = listener.AcceptSocket();
                    lock (clients)
                        clients.Add(s);
                    new Thread(() => ClientLoop(s)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        void ClientLoop(Socket s)
        {
            string seen = s.RemoteEndPoint.ToString();
            try
            {
                byte[] header = new byte[RendezvousMessage.HeaderSize];
                while (!stopping && ReadRest(s, header, 0))
                {
                    byte[] frame = new byte[RendezvousMessage.ExpectedMessegeLength(header)];
                    Array.Copy(header, frame, header.Length);
                    if (!ReadRest(s, frame, header.Length))
                        break;
                    var msg = new RendezvousMessage();
                    if (msg.FromByteArray(frame, frame.Length))
                        Handle(s, seen, msg);
                }
            }
            catch (Exception)
            {
            }
            lock (clients)
                clients.Remove(s);
            s.Close();
        }

        static bool ReadRest(Socket s, byte[] frame, int offset)
        {
            while (offset < frame.Length)
            {
                int n = s.Receive(frame, offset, frame.Length - offset, SocketFlags.None);
                if (n == 0)
                    return false;
                offset += n;
            }
            return true;
        }

        void Handle(Socket s, string seen, RendezvousMessage msg)
        {
            string payload = msg.msg_data == null ? "" : Encoding.UTF8.GetString(msg.msg_data);
            string[] fields = payload.Split(',');
            string id = fields[fields.Length - 1];
            switch (msg.MessageType)
            {
                case RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.SHOW_PLAYER_REGISTRATION:
                    lock (registered)
                        registered[id] = new Peer { Socket = s, SeenEndPoint = seen };
                    Console.WriteLine("Registered " + id + " at " + seen);
                    break;
                case RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.CONNECT_REQUEST:
                    Peer player;
                    lock (registered)
                        registered.TryGetValue(id, out player);
                    if (player == null)
                    {
                        Console.WriteLine("Connect request for unknown " + id);
                        break;
                    }
                    string reported = fields.Length >= 2 ? fields[0] : seen;
                    string key = "KEY" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    string ack = "ACK" + Guid.NewGuid().ToString("N").Substring(0, 8);
                    Send(player.Socket, seen + "," + reported + "," + key + "," + ack);
                    Send(s, player.SeenEndPoint + "," + player.SeenEndPoint + "," + key + "," + ack);
                    PairsSent++;
                    Console.WriteLine("Paired " + id + ": " + player.SeenEndPoint + " <-> " + seen);
                    break;
            }
        }

        static void Send(Socket s, string payload)
        {
            var m = new RendezvousMessage(RendezvousMessage.EAUDIO_RENDEZVOUS_MESSAGE.TRY_CONNECT, Encoding.UTF8.GetBytes(payload));
            lock (s)
                s.Send(m.ToByteArray());
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 11020;
            var server = new RendezvousServer();
            server.Start(IPAddress.Loopback, port);
            Console.WriteLine("Rendezvous stand-in listening on " + server.LocalEndPoint);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
