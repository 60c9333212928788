/*
 * Keeps a static, process-wide registry of lighting networks keyed by network id and routes calls
 * to them. Networks are built from a type string, an XML Network element or a ready object, and
 * are admitted only if LicenceManager supports the protocol. GetNetwork falls back to a shared
 * DummyDevice that ignores every command, so callers never receive null. OpenNetworkConfig
 * rebuilds the registry from Network.xml under the roaming application data folder, and
 * SaveNetworkConfig writes it back from each network's toXML. Connect and Disconnect reach every
 * registered network, while BeginUpdate and EndUpdate reach only IAdvancedProtocol ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace LorvoDex.Protocols
{
    public class Manager
    {
        /// <summary>
        /// Shared by all static members. Dictionary.Add throws on a duplicate id, so every
        /// AddNetwork overload throws rather than returning false when the id is already
        /// registered.
        /// </summary>
        static Dictionary<string, IProtocol> networks = new Dictionary<string, IProtocol>();
        /// <summary>
        /// Single shared sink handed out by GetNetwork for a null or unknown id; this class never
        /// places it in the dictionary.
        /// </summary>
        static DummyDevice dummyDevice = new DummyDevice();

        /// <summary>
        /// Only networks implementing IAdvancedProtocol take part, and clearAll is passed through
        /// unchanged. It is paired with EndUpdate, which likewise reaches only those networks.
        /// </summary>
        public static void BeginUpdate(bool clearAll = false)
        {
            foreach (IProtocol network in networks.Values)
            {
                if (network is IAdvancedProtocol)
                {
                    ((IAdvancedProtocol)network).BeginUpdate(clearAll);
                }
            }
        }

        public static void EndUpdate()
        {
            foreach (IProtocol network in networks.Values)
            {
                if (network is IAdvancedProtocol)
                {
                    ((IAdvancedProtocol)network).EndUpdate();
                }
            }
        }

        /// <summary>
        /// A null id is handled before TryGetValue, which would throw ArgumentNullException on a
        /// null key.
        /// </summary>
        public static IProtocol GetNetwork(string networkId)
        {
            if (networkId == null)
            {
                return dummyDevice;
            }
           
            IProtocol network = null;
            if (networks.TryGetValue(networkId, out network))
            {
                return network;
            }

            return dummyDevice;
        }

        /// <summary>
        /// Adds a network to the network collection
        /// </summary>
        public static bool AddNetwork(string networkType, string networkId, string comPort, int baudRate, string key)
        {

            IProtocol newNetwork = null;

            // E131 has no case in this switch, so it can only be loaded through the XmlNode
            // overload.
            if (LicenceManager.IsProtocolSupported(networkType, true))
            {
                switch (networkType)
                {
                    case "DMX":
                        newNetwork = new DMX(networkId, comPort);
                        break;
                    case "DMX (Velleman K8062)":
                        newNetwork = new DMX_VELLEMAN_K8062(networkId);
                        break;
                    case "LorvoDex":
                        newNetwork = new LorvoDex_v1(networkId, baudRate, comPort, key);
                        break;
                    case "LorvoDex (Ethernet)":
                        newNetwork = new LorvoDex_v1_Ethernet(networkId, key);
                        break;
                }

                // An unrecognised type string leaves newNetwork null, and a serial network refused
                // by its app-key check is not kept: the method reports false without adding anything.
                if (newNetwork != null && !IsRefused(newNetwork))
                {
                    networks.Add(networkId, newNetwork);
                    return true;
                }
            }

            return false;
        }

        // A serial network whose constructor refused its app key is left without id, port or baud.
        private static bool IsRefused(IProtocol network)
        {
            return (network is LorvoDex_v1) && !((LorvoDex_v1)network).KeyValid;
        }

        /// <summary>
        /// Only null and the protocol licence are checked here. The multiple-network limit and the
        /// key refusal check used by the other overloads do not run.
        /// </summary>
        public static bool AddNetwork(IProtocol newNetwork, string networkId)
        {
            if ((newNetwork != null) && (LicenceManager.IsProtocolSupported(newNetwork.NetworkType, true)))
            {
                networks.Add(networkId, newNetwork);
                return true; 
            }

            return false;
        }

        public static bool AddNetwork(XmlNode node, string key)
        {
            // Without the multiple-network licence only the first network is accepted: once one is
            // registered, every further call returns false.
            if (LicenceManager.SupportMutipleNetworks || (networks.Count == 0))
            {
                IProtocol newNetwork = null;

                // A missing attribute makes the indexer return null, so reading .Value throws
                // NullReferenceException; the same holds for port and baud on the types that read
                // them. Convert.ToInt32 throws FormatException for a non-numeric baud.
                string networkType = node.Attributes["type"].Value;
                string networkId = node.Attributes["id"].Value;

                if (LicenceManager.IsProtocolSupported(networkType, true))
                {
                    switch (networkType)
                    {
                        case "DMX":
                            newNetwork = new DMX(networkId, node.Attributes["port"].Value);
                            break;
                        case "DMX (Velleman K8062)":
                            newNetwork = new DMX_VELLEMAN_K8062(networkId);
                            break;
                        case "LorvoDex":
                            newNetwork = new LorvoDex_v1(networkId, Convert.ToInt32(node.Attributes["baud"].Value), node.Attributes["port"].Value, key);
                            break;
                        case "E131":
                            // E131 receives the whole node and reads its own settings from it.
                            newNetwork = new E131(node);
                            break;
                        case "LorvoDex (Ethernet)":
                            newNetwork = new LorvoDex_v1_Ethernet(networkId, key);
                            break;
                    }

                    if (newNetwork != null && !IsRefused(newNetwork))
                    {
                        networks.Add(networkId, newNetwork);
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// Closes and removes a network from the collection
        /// </summary>
        public static void RemoveNetwork(string networkId)
        {
            // An unknown id makes the indexer throw KeyNotFoundException, which the empty catch
            // swallows, so removing a missing network does nothing.
            try
            {
                IProtocol network = networks[networkId];
                if (network != null)
                {
                    // The entry is removed before Close, so the network is already out of the
                    // registry even if Close throws.
                    networks.Remove(networkId);
                    network.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the list of networks being managed
        /// </summary>
        public static IProtocol[] GetNetworks()
        {
            // Returns a snapshot array in dictionary enumeration order, so callers can iterate it
            // while the registry changes.
            IProtocol[] networkCollection = new IProtocol[networks.Count];

            int i = 0;
            foreach (IProtocol network in networks.Values)
            {
                networkCollection[i++] = network;
            }

            return networkCollection;
        }

        public static void Connect()
        {
            // Closing everything first means a repeated Connect reopens each network rather than
            // opening one that is already open.
            Disconnect();
            foreach (IProtocol network in networks.Values)
            {
                network.Open();
            }
        }

        public static void Disconnect()
        {
            foreach (IProtocol network in networks.Values)
            {
                network.Close();
            }
        }

        public static bool DoesNetworkExist(string networkid, string serialPort)
        {
            if (networks.ContainsKey(networkid))
                return true;

            // An empty port skips the port comparison, and a null serialPort throws here because
            // Length is read. A match such as "COM3" uses exact, case-sensitive string equality
            // against each ISerialDevice's ComPort.
            if (serialPort.Length > 0)
            {
                foreach (IProtocol device in networks.Values)
                {
                    if (device is ISerialDevice)
                    {
                        if (((ISerialDevice)device).ComPort == serialPort)
                            return true;
                    }
                }
            }

            return false;
        }

        public static string[] GetNetworkIds(string networkType)
        {
            List<string> networkIds = new List<string>();

            foreach (IProtocol network in networks.Values)
            {
                // NetworkType is already a string, so ToString returns it unchanged and the
                // comparison is exact and case-sensitive.
                if (network.NetworkType.ToString() == networkType)
                {
                    networkIds.Add(network.NetworkId);
                }
            }

            return networkIds.ToArray();
        }

        /// <summary>
        /// Only LorvoDex_v1 networks receive the all-off command. DMX, Ethernet and E131 networks
        /// are left as they are.
        /// </summary>
        public static void AllOff()
        {
            foreach (IProtocol network in networks.Values)
            {
                if (network is LorvoDex_v1)
                    ((LorvoDex_v1)network).BrightnessAll("0",0);
            }
        }

        /// <summary>
        /// Opens a network configuration
        /// </summary>
        public static bool OpenNetworkConfig(string key, bool autoCreate = true)
        {
            try
            {
                // The registry is emptied before reading. A failure partway through leaves only
                // the networks added so far, and the method returns false through the catch.
                networks.Clear();
                
                string configFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LorvoDex", "Network.xml");

                if (File.Exists(configFile))
                {                
                    // With DTD processing prohibited and no resolver, a DOCTYPE declaration makes
                    // Load throw and no external resources are fetched.
                    XmlTextReader reader = new XmlTextReader(configFile);
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    reader.XmlResolver = null;

                    // Load XML file into the DOM
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);
                    reader.Close();

                    // verify that our root elemnet is the information we expect
                    if (doc.DocumentElement.Name != "Networks")
                        throw new Exception("Invalid Network configuration file.");

                    if (doc.HasChildNodes)
                    {
                        // Go throuh all root child nodes
                        for (XmlNode nd = doc.DocumentElement.FirstChild; nd != null; nd = nd.NextSibling)
                        {
                            // Children other than Network elements, including comments, are
                            // skipped. AddNetwork's result is ignored, so unsupported or refused
                            // entries are dropped without notice.
                            if (nd.Name == "Network")
                            {
                                // This repeats the licence check inside AddNetwork(XmlNode):
                                // without the multiple-network licence, later entries are not
                                // attempted once one network exists.
                                if (LicenceManager.SupportMutipleNetworks || (networks.Count == 0))
                                {
                                    LorvoDex.Protocols.Manager.AddNetwork(nd, key);
                                }
                            }
                        }
                    }
                }

                // This also runs when no file exists. The first USB serial device found becomes
                // network "Net 1" at 57600 baud, registered through the IProtocol overload.
                if (autoCreate && (networks != null) && (networks.Count == 0))
                {
                    // try and create a default network
                    List<AddNetworkForm.DeviceInfo> devices = AddNetworkForm.GetUSBSerialDevices();
                    if ((devices != null) && (devices.Count > 0))
                    {
                        LorvoDex_v1 slNetwork = new LorvoDex_v1("Net 1", 57600, devices[0].ComPort, key);
                        Manager.AddNetwork(slNetwork, slNetwork.NetworkId);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error initialising network config - " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /* 
         * Save network to a config file
         */
        public static bool SaveNetworkConfig()
        {
            try
            {
                string configFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LorvoDex", "Network.xml");

                if (!Directory.Exists(Path.GetDirectoryName(configFile)))
                    Directory.CreateDirectory(Path.GetDirectoryName(configFile));

                // CreateText truncates any existing file at once, so the previous configuration is
                // gone even if a later write fails.
                StreamWriter sw = File.CreateText(configFile);

                // The XML is assembled as plain text, with each network's toXML output written
                // verbatim on its own line. Each fragment must be a Network element that
                // OpenNetworkConfig can read back.
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sw.WriteLine("<Networks>");

                foreach (IProtocol protocol in Manager.GetNetworks())
                {
                    sw.WriteLine(protocol.toXML());
                }

                sw.WriteLine("</Networks>");

                sw.Close();

                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error saving network settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /* 
        * Return a list of the network ids in the network configuration
        */
        public static string[] GetNetworkIds()
        {
         
            List<string> list = new List<string>();

            foreach (IProtocol network in networks.Values)
            {
                list.Add(network.NetworkId);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Both properties forward to LicenceManager on every read; ValidLicence calls Validate
        /// each time rather than caching the result.
        /// </summary>
        public static bool SupportMutipleNetworks
        {
            get { return LicenceManager.SupportMutipleNetworks; }
        }

        public static bool ValidLicence
        {
            get { return LicenceManager.Validate(); }
        }

        public static Image GetBasketImage()
        {
            return Properties.Resources.basket;
        }

        public static Image GetLicenceImage()
        {
            return Properties.Resources.certificate;
        }
    }
        
    /// <summary>
    /// Dummy class that acts as a sink when no network has been assigned
    /// </summary>
    public class DummyDevice : IProtocol, IAdvancedProtocol
    {
        /// <summary>
        /// Every command method has an empty body, so lighting calls aimed at an unassigned network
        /// are discarded without error.
        /// </summary>
        public void Brightness(string deviceId, int channelId, byte brightness)
        {
        }

        public void Effect(string deviceId, int channelId, byte brightness, byte effectType, byte effectSpeed)
        {
        }

        public void Fade(string deviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs)
        {

        }

        public void FadeWithEffect(string deviceId, int channelId, byte startBrightness, byte endBrightness, double durationMs, byte effectType, byte effectSpeed)
        {
        }

        public void RGBBrightness(string deviceId, int channelId, byte R, byte G, byte B)
        {
        }

        public void RGBFade(string deviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {

        }

        public string Description
        {
            // ComPort and NetworkId are auto-properties that stay null unless set, and
            // concatenation treats null as empty, giving "Dummy -  ()".
            get { return NetworkType + " - " + NetworkId + " (" + ComPort +")" ; }
        }

        public void BeginUpdate(bool clearAll = false)
        {
        }

        public void EndUpdate()
        {
        }

        public void Open()
        { }
        public void Close()
        { }

        public string NetworkType
        {
            get { return "Dummy"; }
        }

        public string NetworkId
        {
            get;set;
        }

        public int BaudRate
        {
            get;set;
        }

        public string ComPort
        {
            get;set;
        }

        /// <summary>
        /// Always reports a valid licence.
        /// </summary>
        public bool ValidateLicence()
        {
            return true;
        }

        public string toXML()
        {
            // The empty fragment means SaveNetworkConfig would write only a blank line for a dummy
            // that had been registered.
            return "";
        }
    }
}
