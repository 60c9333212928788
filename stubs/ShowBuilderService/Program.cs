// Stand-in for the online Show Builder web service that ShowBuilderClient.exe (017) talks to: a
// SOAP 1.1 (basicHttpBinding) server on 127.0.0.1 built from the client's own contract.
// Usage: mono ShowBuilderService.exe [port]   (default 17017, the port of the client's app.config)
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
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
            host.AddServiceEndpoint(typeof(BuilderServiceSoap), binding, "").EndpointBehaviors.Add(new CloseConnection());
            host.Open();
            Console.WriteLine("Show Builder stand-in listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// Answers with "Connection: close": Mono's listener drops a kept-alive connection after 15 s,
    /// and a client request crossing that moment is reset or left hanging.
    /// </summary>
    class CloseConnection : IEndpointBehavior, IDispatchMessageInspector
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime client) { }
        public void Validate(ServiceEndpoint endpoint) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher dispatcher)
        {
            dispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext context)
        {
            return null;
        }

        public void BeforeSendReply(ref Message reply, object state)
        {
            HttpResponseMessageProperty http = new HttpResponseMessageProperty();
            http.StatusCode = reply.IsFault ? System.Net.HttpStatusCode.InternalServerError : System.Net.HttpStatusCode.OK;
            http.StatusDescription = reply.IsFault ? "Internal Server Error" : "OK";
            http.Headers["Connection"] = "close";
            reply.Properties[HttpResponseMessageProperty.Name] = http;
        }
    }
}
