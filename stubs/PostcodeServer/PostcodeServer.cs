// Stand-in for the postcode look-up web service (a server outside the code): a plain HTTP server
// on 127.0.0.1 answering "GET /postcodes/<postcode>" with
// {"status":200,"result":{"postcode":..,"latitude":..,"longitude":..}}, the reply that
// RegisterDisplayForm's Lookup reads, or status 404 for an empty postcode. The coordinates come
// from the postcode's outward code, so each postcode always gives the same place.
// ShowPlayer's appSettings "PostcodeLookupUrl" points at it (http://127.0.0.1:11022/postcodes/).
// Run: mono PostcodeServer.exe [port].
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace PostcodeServerStandIn
{
    public class PostcodeServer
    {
        HttpListener listener;

        public int Port { get; private set; }

        public void Start(int port)
        {
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// A place in Great Britain for the postcode: the same outward code gives the same place.
        /// </summary>
        public static void Locate(string postcode, out double latitude, out double longitude)
        {
            string outward = postcode.Trim().ToUpperInvariant().Split(' ')[0];
            int hash = 17;
            foreach (char c in outward)
                hash = unchecked(hash * 31 + c);
            hash &= 0x7FFFFFFF;
            latitude = Math.Round(50.5 + (hash % 6000) / 1000.0, 6);
            longitude = Math.Round(-4.5 + ((hash / 6000) % 5000) / 1000.0, 6);
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
                    string postcode = path.StartsWith("/postcodes/") ? path.Substring("/postcodes/".Length) : "";
                    string json;
                    if (postcode.Trim().Length == 0)
                    {
                        ctx.Response.StatusCode = 404;
                        json = "{\"status\":404,\"error\":\"Invalid postcode\"}";
                    }
                    else
                    {
                        double lat, lon;
                        Locate(postcode, out lat, out lon);
                        json = "{\"status\":200,\"result\":{\"postcode\":\"" + postcode.Trim().ToUpperInvariant().Replace("\"", "") +
                               "\",\"latitude\":" + lat.ToString(CultureInfo.InvariantCulture) +
                               ",\"longitude\":" + lon.ToString(CultureInfo.InvariantCulture) + "}}";
                    }
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch
                {
                }
            }
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 11022;
            PostcodeServer server = new PostcodeServer();
            server.Start(port);
            Console.WriteLine("Postcode look-up stand-in on http://127.0.0.1:" + port + "/postcodes/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
