// Stand-in for the update server (a server outside the code): a plain HTTP/1.0 server on
// 127.0.0.1 that answers every request with the document VersionChecker (010) reads:
// <currentVersion><major/><minor/><build/></currentVersion>, <upgrade>, <info> and <server>.
// Point appSettings "VersionCheckUrl" at it. Run: mono UpdateServer.exe [port] [version].
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServerStandIn
{
    public class UpdateServer
    {
        TcpListener listener;
        volatile bool stopping;
        Version version;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public int Requests { get; private set; }

        public void Start(int port, Version latest)
        {
            version = latest;
            listener = new TcpListener(IPAddress.Loopback, port);
            // a restart right after a stop finds the port in TIME_WAIT
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener.Stop();
        }

        void AcceptLoop()
        {
            try
            {
                while (!stopping)
                {
                    using (Socket s = listener.AcceptSocket())
                    {
                        var head = new StringBuilder();
                        var buf = new byte[1024];
                        while (!head.ToString().Contains("\r\n\r\n"))
                        {
                            int n = s.Receive(buf);
                            if (n == 0)
                                break;
                            head.Append(Encoding.ASCII.GetString(buf, 0, n));
                        }
                        Requests++;
                        string body = "<?xml version=\"1.0\"?><versionInfo><currentVersion><major>" + version.Major + "</major><minor>" + version.Minor
                            + "</minor><build>" + Math.Max(0, version.Build) + "</build></currentVersion><upgrade>https://lorvodex.example/download</upgrade>"
                            + "<info>https://lorvodex.example/release-notes</info><server>127.0.0.1</server></versionInfo>\r\n";
                        string reply = "HTTP/1.0 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body;
                        s.Send(Encoding.ASCII.GetBytes(reply));
                        s.Shutdown(SocketShutdown.Both);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 11031;
            Version latest = args.Length > 1 ? new Version(args[1]) : new Version(99, 0, 0);
            var server = new UpdateServer();
            server.Start(port, latest);
            Console.WriteLine("Update server stand-in listening on 127.0.0.1:" + server.Port + ", latest version " + latest);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
