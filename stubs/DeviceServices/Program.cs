// Stand-in for the device licence web service (Device.asmx, SOAP 1.1) and the firmware update
// service that DeviceManager (part 009) asks: a plain HTTP server on this machine. The licence
// service always refuses a registration. The firmware service serves the files of a folder:
// "<type>.txt" (first line the latest version, second line the firmware file name) and the
// firmware files themselves.
//   mono bin/DeviceServices.exe [--port 8731] [--firmware-dir DIR]
// DeviceManager's settings LicenceServiceUrl and FirmwareUpdateUrl point at it
// (http://127.0.0.1:8731/licencing/webservice/Device.asmx and http://127.0.0.1:8731/firmware/).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace DeviceServices
{
    public static class Program
    {
        public const string Namespace = "http://lorvodex.co.uk/licencing/webservice/";
        public const string RefusalText = "Registration refused: the licence server does not register devices.";

        public static void Main(string[] args)
        {
            int port = 8731;
            string firmwareDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "firmware");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--firmware-dir") firmwareDir = args[i + 1];
            }
            Server server = new Server(port, firmwareDir);
            server.Start();
            Console.WriteLine("Device services stand-in on http://127.0.0.1:" + port + "/ (firmware from " + firmwareDir + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string firmwareDir;

        public Server(int port, string firmwareDir)
        {
            this.firmwareDir = firmwareDir;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Console.WriteLine("error: " + ex.Message); }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            Console.WriteLine(ctx.Request.HttpMethod + " " + path);
            if (path.EndsWith("/Device.asmx", StringComparison.OrdinalIgnoreCase) && ctx.Request.HttpMethod == "POST")
            {
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string action = ctx.Request.Headers["SOAPAction"] ?? "";
                // Unlike an ASP.NET web service, which picks the web method by its exact
                // SOAPAction and answers an unknown one with a fault, this stub only looks for the
                // word Activated in the header or body: such a request gets an empty
                // ActivatedResponse, and any other POST gets the Validate refusal with an empty
                // licence key.
                string reply = action.Contains("Activated") || body.Contains("<Activated")
                    ? "<ActivatedResponse xmlns=\"" + Program.Namespace + "\" />"
                    : "<ValidateResponse xmlns=\"" + Program.Namespace + "\"><ValidateResult><licenceKey></licenceKey><responseText>"
                      + Program.RefusalText + "</responseText></ValidateResult></ValidateResponse>";
                Console.WriteLine("  " + (reply.StartsWith("<Activated") ? "Activated: ignored" : "Validate: refused"));
                Send(ctx, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + reply + "</soap:Body></soap:Envelope>"));
                return;
            }
            if (path.StartsWith("/firmware/") && ctx.Request.HttpMethod == "GET")
            {
                string file = Path.Combine(firmwareDir, Path.GetFileName(Uri.UnescapeDataString(path.Substring("/firmware/".Length))));
                if (File.Exists(file))
                {
                    Send(ctx, "application/octet-stream", File.ReadAllBytes(file));
                    return;
                }
            }
            ctx.Response.StatusCode = 404;
            ctx.Response.Close();
        }

        private static void Send(HttpListenerContext ctx, string contentType, byte[] data)
        {
            ctx.Response.KeepAlive = false;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }
}
