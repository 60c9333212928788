/*
 * Sends DMX channel values over UDP as E1.31 packets, one packet stream per universe. E131 keeps
 * universes in a dictionary keyed by universe id, routes Brightness calls by parsing the device
 * string as that id, opens and closes all universes together and writes them out as XML. Each
 * E131_Universe allocates a 126-byte header plus one byte per slot when opened, and a 25 ms timer
 * then resends the whole buffer. Brightness writes into the slot bytes under a lock on the same
 * buffer that Send takes, so a packet never goes out half-updated. The buffer exists only after
 * Open, so channel values set before Open are dropped, and each reopen starts from a fresh zeroed
 * buffer.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;

namespace LorvoDex.Protocols
{
    public class E131 : IProtocol
    {
        public const string Name = "E131";
       
        public string NetworkType
        {
            get { return Name; }
        }
        public string NetworkId { get; set;}

        public string Description
        {
            get { return this.NetworkType + " - " + NetworkId; }
        }

        private bool enabled;

        /// <summary>
        /// Keyed by E131_Universe.Universe, so each universe id appears at most once on a network.
        /// </summary>
        private Dictionary<int, E131_Universe> universes = new Dictionary<int, E131_Universe>();

        public List<E131_Universe> Universes
        {
            // Returns a new list each time, so adding or removing items in it does not change the
            // network.
            get { return new List<E131_Universe>(universes.Values); }
        }
       
        private byte[] DMX_Data = new byte[512];

        /// <summary>
        /// Adds a new E131 Network
        /// </summary>
        /// <param name="networkId">Network Id</param>
        public E131(string networkId)
        {
            NetworkId = networkId;
            E131_Universe e = new E131_Universe(1, E131_Universe.E131_TYPE.MULTICAST, "239.255.0.1", 5568, 512, 2);
            universes.Add(1,e);
        }

        /// <summary>
        /// Loads E131 Network Data from XML
        /// </summary>
        /// <param name="node"></param>
        public E131(XmlNode node)
        {
            // A bad attribute or a duplicate universe id stops the load at that node and shows one
            // message; universes already added stay.
            try
            {
                NetworkId = node.Attributes["id"].Value;

                foreach (XmlNode n in node.ChildNodes)
                {
                    if (n.Name == "Universe")
                    {
                        E131_Universe u = new E131_Universe(n);
                        universes.Add(u.Universe, u);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to load E131 network :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open Network
        /// </summary>
        public void Open()
        {
            // Check licence for network type
            if (LicenceManager.IsProtocolSupported(NetworkType, true))
            {
                // Guards against opening the universes twice, which would create a second
                // UdpClient and timer start per universe.
                if (!enabled)
                {
                    enabled = true;

                    foreach (E131_Universe u in universes.Values)
                    {
                        u.Open();
                    }
                }
            }
        }

        /// <summary>
        /// Close network
        /// </summary>
        public void Close()
        {
            if (enabled)
            {
                // Cleared before the pause so a later Open is accepted again once Close returns.
                enabled = false;
                
                // Allow time for any outstanding output to happen
                Thread.Sleep(100);

                foreach (E131_Universe u in universes.Values)
                {
                    u.Close();
                }
            }
        }

        public void Brightness(string device, int channel, byte value)
        {
            try
            {
                int universe = 0;
                // A non-numeric device string is ignored; an id with no universe throws
                // KeyNotFoundException, which the catch swallows.
                if (int.TryParse(device, out universe))
                {
                    universes[universe].Brightness(channel, value);
                }
            }
            catch
            {

            }
        }

        internal void RemoveUniverse(int universeId)
        {
            try
            {
                // Dictionary.Remove returns false for an unknown id, so removing a missing
                // universe is a no-op.
                universes.Remove(universeId);
            }
            catch
            {

            }
        }

        internal void UpdateUniverse(E131_Universe universe)
        {
            try
            {
                // Removing first lets Add replace an existing universe with the same id instead of
                // throwing.
                RemoveUniverse(universe.Universe);
                universes.Add(universe.Universe, universe);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Convert Network data to XML
        /// </summary>
        /// <returns>XML Node</returns>
        public string toXML()
        {
            // Produces a Network element whose Universe children use the attribute names the
            // XmlNode constructors read back.
            string s = "<Network type=\"" + NetworkType + "\" id=\"" + NetworkId + "\">" + Environment.NewLine;

            foreach (E131_Universe u in universes.Values)
            {
                s += u.toXML() + Environment.NewLine;
            }
            s += "</Network>";
            return s;
        }
    }


    /// <summary>
    /// One E1.31 output stream: a fixed packet buffer, a UdpClient and a repeating timer that
    /// resends the buffer.
    /// </summary>
    public class E131_Universe
    {

        public enum E131_TYPE
        {
            [Description("Muticast")]
            MULTICAST,
            [Description("Unicast")]
            UNICAST
        }
        private E131_TYPE commsType;
        private int port;
        private IPAddress ipAddress;
        private IPEndPoint ip;
        public byte[] data;
        private UdpClient udpClient;
        private int dmx_slots = 512;
        public int ttl = 2;
        private bool hasChanged;


        private System.Timers.Timer timer = new System.Timers.Timer();
        private byte sequenceId;


        private int universeId;
        public int Universe
        {
            get { return universeId; }
        }

        public string IPAddress
        {
            get { return ipAddress.ToString(); }
        }
        public int Port
        {
            get { return port; }
        }
        public string Type
        {
            get { return commsType.ToString(); }
        }

        public int Slots
        {
            get { return dmx_slots; }
        }

        public int TimeToLive
        {
            get { return ttl; }
        }
        /// <summary>
        /// Constructor for E131 Universe
        /// </summary>
        /// <param name="universe">Universe Id</param>
        /// <param name="commsType">Multicast or Unicast</param>
        /// <param name="ipAddressStr">Target Ip Address</param>
        /// <param name="port">Target Port</param>
        public E131_Universe(int universe, E131_TYPE commsType, string ipAddressStr, int port, int slots = 512, int timeToLive = 2)
        {
            universeId = universe;
            this.commsType = commsType;
            ipAddress = System.Net.IPAddress.Parse(ipAddressStr);
            this.port = port;
            dmx_slots = slots;
            ttl = timeToLive;
            // Handler is attached here but the timer only starts in Open.
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        }

        /// <summary>
        /// Constructor for E131 Universe - Creates Multicast universe on port 5568 for target Universe Id. Slots=512, TTL=2
        /// </summary>
        /// <param name="universeId">Target Universe Id</param>
        public E131_Universe(int universeId)
        {
            this.universeId = universeId;
            commsType = E131_TYPE.MULTICAST;
            // Slots and TTL keep their field initial values of 512 and 2.
            ipAddress = GetMulticastAddress(universeId);
            port = 5568;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        }

        public E131_Universe(XmlNode node)
        {
            try
            {
                // Attached before parsing so a universe that failed to load part-way still has a
                // working timer; fields not yet parsed keep their defaults.
                timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                universeId = int.Parse(node.Attributes["id"].Value);
                // Accepts the enum names that Type writes, such as MULTICAST.
                commsType = (E131_TYPE)Enum.Parse(typeof(E131_TYPE), node.Attributes["comstype"].Value);
                ipAddress = System.Net.IPAddress.Parse(node.Attributes["ip"].Value);
                port = int.Parse(node.Attributes["port"].Value);
                dmx_slots = int.Parse(node.Attributes["slots"].Value);
                ttl = int.Parse(node.Attributes["ttl"].Value);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to load E131 universe :" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string toXML()
        {
            return "<Universe id=\"" + Universe.ToString() + "\"" + " comstype=\"" + Type + "\"" + " ip=\"" + IPAddress + "\"" + " port=\"" + Port.ToString() + "\"" + " slots=\"" + Slots.ToString() + "\"" + " ttl=\"" + TimeToLive.ToString() + "\"" +"/>";
        }

        public static IPAddress GetMulticastAddress(int universeId)
        {
            return new IPAddress(new byte[] { 239, 255, (byte)(universeId >> 8), (byte)(universeId & 0xff) });
        }
       
        /// <summary>
        /// Configure the UDP Client ready to send
        /// </summary>
        public void Open()
        {
            try
            {
                // Header bytes 0 to 125, then slot 1 at 126; 512 slots give a 638-byte packet.
                data = new byte[126 + dmx_slots];
                InitPacket();
                udpClient = new UdpClient();
                ip = new IPEndPoint(ipAddress, port);
                if (commsType == E131_TYPE.MULTICAST)
                {
                    // The second argument sets the multicast time-to-live used for sends from this
                    // client.
                    udpClient.JoinMulticastGroup(ipAddress, ttl);
                }
                // 25 ms gives about 40 packets per second, sent on every tick whether or not a
                // value changed.
                timer.Interval = 25;
                timer.AutoReset = true;
                timer.Start();
            }
            catch (Exception) { }
        }

        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // Send returns false when Client is force closed.
                if (!Send())
                {
                    // Stops the stream once Send fails, such as after Close set udpClient to null
                    // or the socket threw.
                    timer.Stop();
                }
            }
        }

        /// <summary>
        /// Close the current connection
        /// </summary>
        public void Close()
        {
            timer.Stop();
            if (udpClient != null)
            {
                udpClient.Close();
            }
            // Send checks for null, so a tick that arrives after Close returns false instead of
            // using a closed client.
            udpClient = null;
        }

        /// <summary>
        /// Send the data out over the network
        /// </summary>
        /// <returns>True on success, false otherwise</returns>
        public bool Send()
        {
            try
            {
                lock (data)
                {
                    if (udpClient != null)
                    {
                        // The byte counter wraps from 255 back to 0 without throwing.
                        data[111] = sequenceId++;
                        udpClient.Send(data, data.Length, ip);
                        hasChanged = false;
                        return true;
                    }
                }
            }
            catch (Exception) { }
            return false;
        }
        /// <summary>
        /// Set the brightness of a single channel
        /// </summary>
        /// <param name="channel">Channel 1 to 512</param>
        /// <param name="value">Brightness Value 0 - 255</param>
        public void Brightness(int channel, byte value)
        {
            if(channel < 1 || channel > dmx_slots)
                return;
            // Channel 1 maps to byte 126, just after the start code at 125, and channel 512 to
            // 637.
            int index = 125 + channel;
            // Skips the write before Open, when data is still null.
            if (data != null && index < data.Length)
            {
                lock (data)
                {
                    data[index] = value;
                    hasChanged = true;
                }
            }
        }

       
        private void InitPacket()
        {
            data[0] = 0x00;
            data[1] = 0x10;
            data[2] = 0x00;
            data[3] = 0x00;
            data[4] = (byte)'A';
            data[5] = (byte)'S';
            data[6] = (byte)'C';
            data[7] = (byte)'-';
            data[8] = (byte)'E';
            data[9] = (byte)'1';
            data[10] = (byte)'.';
            data[11] = (byte)'1';
            data[12] = (byte)'7';
            data[13] = 0x00;
            data[14] = 0x00;
            data[15] = 0x00;

            // 0x7e is 126, the header size, so n counts bytes from offset 16 to the end: with 512
            // slots n = 622 (0x26E), giving 0x72 and 0x6E.
            int n = 0x7e + dmx_slots - 16;
            data[16] = (byte)(0x70 | (n >> 8));
            data[17] = (byte)(n & 0xff);

            data[18] = 0x00;
            data[19] = 0x00;
            data[20] = 0x00;
            data[21] = 0x04;
            int i = 0;
            try
            {
                // Up to 16 bytes of the first interface's physical address fill bytes 22 to 37;
                // unused bytes, or all of them on failure, stay zero.
                NetworkInterface[] eth = NetworkInterface.GetAllNetworkInterfaces();
                byte[] b = eth[0].GetPhysicalAddress().GetAddressBytes();
                while (i < 16 && i < b.Length)
                    data[22 + i] = b[i++];
            }
            catch { }
            // Same length rule measured from offset 38: 512 slots give 600 (0x258), so 0x72 and
            // 0x58.
            n = 0x7e + dmx_slots - 38;
            data[38] = (byte)(0x70 | (n >> 8));
            data[39] = (byte)(n & 0xff);
            data[40] = 0x00;
            data[41] = 0x00;
            data[42] = 0x00;
            data[43] = 0x02;
            String hostname = Environment.MachineName;
            // The first 64 characters of the machine name fill bytes 44 to 107; each char is cast
            // to a byte, dropping its high byte.
            for (i = 0; i < 64 && i < hostname.Length; ++i)
                data[44 + i] = (byte)hostname[i];
            data[108] = 0x64;   // priority = 100

            data[109] = 0x00;
            data[110] = 0x00;
            data[111] = 0x00;   // sequence id

            data[112] = 0x00;
            // The same universe id is written big-endian: universe 300 gives 0x01 and 0x2C.
            data[113] = (byte)(universeId >> 8);
            data[114] = (byte)(universeId & 0xff);

            // Measured from offset 115: 512 slots give 523 (0x20B), so 0x72 and 0x0B.
            n = 0x7e + dmx_slots - 115;
            data[115] = (byte)(0x70 | (n >> 8));
            data[116] = (byte)(n & 0xff);

            data[117] = 0x02;
            data[118] = 0xa1;
            data[119] = 0x00;
            data[120] = 0x00;
            data[121] = 0x00;
            data[122] = 0x01;
            // Counts the start code plus every slot: 512 slots give 513, written as 0x02 and 0x01.
            data[123] = (byte)(((dmx_slots + 1) >> 8));
            data[124] = (byte)((dmx_slots + 1) & 0xff);
            data[125] = 0x00;   // dmx start code
        }
    }
}
