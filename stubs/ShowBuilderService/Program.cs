// Stand-in for the online Show Builder web service that ShowBuilderClient.exe (017) talks to: a
// SOAP 1.1 (basicHttpBinding) server on 127.0.0.1 built from the client's own contract.
// Usage: mono ShowBuilderService.exe [port]   (default 17017, the port of the client's app.config)
using System;
using System.ServiceModel;
using System.Threading;
using LorvoDex.ShowBuilderClient.ShowBuilderWebService;

namespace ShowBuilderService
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 17017;
            Uri address = new Uri("http://127.0.0.1:" + port + "/ShowBuilder/BuilderService.asmx");
            ServiceHost host = new ServiceHost(new BuilderService(), address);
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 64 * 1024 * 1024;
            host.AddServiceEndpoint(typeof(BuilderServiceSoap), binding, "");
            host.Open();
            Console.WriteLine("Show Builder stand-in listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
