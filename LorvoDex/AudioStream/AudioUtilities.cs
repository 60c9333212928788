using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Lorvodex.AudioStream
{
    public class AudioUtilities
    {
        /// <summary>
        /// The first successful lookup is cached for the life of the process; failures are not
        /// cached.
        /// </summary>
        static string lastIp;

        /// <summary>
        /// Where the public IP is looked up; appSettings "PublicIpLookupUrl" points it elsewhere.
        /// </summary>
        public static string PublicIpLookupUrl = ConfigurationManager.AppSettings["PublicIpLookupUrl"] ?? "http://checkip.dyndns.org";

        /// <summary>
        /// Address a UDP socket is "connected" to (no packet is sent) to learn the outgoing
        /// interface; appSettings "LocalIpProbeAddress" points it elsewhere.
        /// </summary>
        public static string LocalIpProbeAddress = ConfigurationManager.AppSettings["LocalIpProbeAddress"] ?? "8.8.8.8";

        // Get external IP address or "" for failure
        public static string GetPublicIP()
        {
            if (!string.IsNullOrEmpty(lastIp))
                return lastIp;
            try
            {
                string externalip = new StreamReader(WebRequest.Create(PublicIpLookupUrl).GetResponse().GetResponseStream()).ReadToEnd().Trim();
                // The address is taken as the text between ": " and the next '<'. Any other reply
                // format throws, and the method returns "".
                return lastIp = externalip.Split(new char[] { ':' })[1].Substring(1).Split(new char[] { '<' })[0];
            }
            catch (Exception)
            {
                return "";
            }
        }

        // get local IP address
        public static string GetLocalIP()
        {
            try
            {
                // Connecting a UDP socket sends no data; it only selects a route, so LocalEndPoint
                // shows the address of the outgoing interface.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
                {
                    socket.Connect(AudioUtilities.LocalIpProbeAddress, 65530);
                    IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
                    return endPoint.Address.ToString();
                }
            }
            catch (Exception)
            {
                // Without a route, the first IPv4 address of the host is used, or loopback if
                // there is none.
                var host = Dns.GetHostEntry(Dns.GetHostName());
                var ipAdd = host.AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                if (ipAdd == null)
                    return "127.0.0.1";
                return ipAdd.ToString();
            }
        }


    }
}
