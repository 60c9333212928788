using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Drives a Velleman K8062 USB interface through the native K8062D.dll; no licence check, and
    /// the device string is ignored.
    /// </summary>
    public class DMX_VELLEMAN_K8062 : IProtocol
    {
        public const string Name = "DMX (Velleman K8062)";

        public string NetworkType
        {
            get { return Name; }
        }
        public string NetworkId { get; set;}
        public int BaudRate { get; set; }
        public string ComPort { get; set; }

        public string Description
        {
            get { return this.NetworkType + " - " + NetworkId + " (" + ComPort +")"; }
        }

        /// <summary>
        /// Adds a new DMX Network
        /// </summary>
        /// <param name="networkId">Network Id</param>
        public DMX_VELLEMAN_K8062(string networkId)
        {
            NetworkId = networkId;
        }

        /// <summary>
        /// Open the DMX Port
        /// </summary>
        public void Open()
        {
            K8062.StartDevice();
            // Channel count is fixed at 512 regardless of BaudRate or ComPort, which are only
            // saved to XML.
            K8062.SetChannelCount(512);
        }

        /// <summary>
        /// Close the DMX Port
        /// </summary>
        public void Close()
        {
            K8062.StopDevice();
        }

        /// <summary>
        /// Sets the Brightness for a single DMX Light
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        public void Brightness(string device, int channel, byte value)
        {
            // Channel is passed on as given, with no range check.
            K8062.SetData(channel, value);
        }

        /// <summary>
        /// Convert Network data to XML
        /// </summary>
        /// <returns>XML Node</returns>
        public string toXML()
        {
            return "<Network type=\"" + NetworkType + "\" id=\"" + NetworkId + "\" port=\"" + ComPort + "\" baud=\"" + BaudRate.ToString() + "\"/>";
        }
    }
}
