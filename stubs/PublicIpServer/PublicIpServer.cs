// Stand-in for the public-IP look-up web page (a server outside the code): a plain HTTP/1.0
// server on 127.0.0.1 that answers every request with
// "<html>...<body>Current IP Address: <caller's address></body></html>", the reply format that
// AudioUtilities.GetPublicIP reads. Point appSettings "PublicIpLookupUrl" at it.
// Run: mono PublicIpServer.exe [port].
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PublicIpServerStandIn
{
    public class PublicIpServer
    {
        TcpListener listener;
        volatile bool stopping;

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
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
                        // read the request head, up to the blank line
                        var head = new StringBuilder();
                        var buf = new byte[1024];
                        while (!head.ToString().Contains("\r\n\r\n"))
                        {
                            int n = s.Receive(buf);
                            if (n == 0)
                                break;
                            head.Append(Encoding.ASCII.GetString(buf, 0, n));
                        }
                        string ip = ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
                        string body = "<html><head><title>Current IP Check</title></head><body>Current IP Address: " + ip + "</body></html>\r\n";
                        string reply = "HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body;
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
            int port = args.Length > 0 ? int.Parse(args[0]) : 11021;
            var server = new PublicIpServer();
            server.Start(port);
            Console.WriteLine("Public-IP stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
