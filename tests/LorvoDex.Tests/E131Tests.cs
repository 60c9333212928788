/*
 * Drives E1.31 output over loopback: a UdpClient bound to a free local port plays the receiver,
 * and an E131 network is built from XML that points one unicast universe at that port. Each test
 * opens the universe directly, since the network-level Open only raises the licence dialog. Each
 * test then decodes raw packet bytes at fixed E1.31 offsets. The universe must be closed in
 * finally, because its sending goes on after Open until Close.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// E1.31 (sACN) output to a receiver on this machine (a unicast universe to 127.0.0.1). Opening
    /// the network is a DMX licence feature and stays refused; the test opens the universe itself.
    /// </summary>
    [Collection("Protocols")]
    public class E131Tests
    {
        [Fact]
        public void AUniverseCarriesTheLevelsThatWereSet()
        {
            // Port 0 lets the operating system choose a free loopback port; the port read back is
            // written into the universe's XML, so the receiver and sender always agree.
            using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)receiver.Client.LocalEndPoint).Port;
                var doc = new XmlDocument();
                doc.LoadXml("<Network type=\"E131\" id=\"Sacn\"><Universe id=\"7\" comstype=\"UNICAST\" ip=\"127.0.0.1\" port=\"" + port + "\" slots=\"16\" ttl=\"2\"/></Network>");
                var net = new E131(doc.DocumentElement);

                using (var closer = new DialogCloser())
                {
                    // DialogCloser records and dismisses the dialog that Open raises, so the
                    // refused Open neither blocks the test nor goes unnoticed.
                    net.Open();
                    Assert.Equal(new[] { "Invalid Licence" }, closer.Titles);
                }

                E131_Universe universe = net.Universes.Single();
                universe.Open(); // behind the licence check
                try
                {
                    net.Brightness("7", 1, 11);
                    net.Brightness("7", 16, 222);
                    net.Brightness("7", 17, 99); // past the universe's 16 slots: dropped
                    // Without a timeout Receive would block forever if nothing arrives; with it,
                    // each Receive throws a SocketException after 2 s of silence.
                    receiver.Client.ReceiveTimeout = 2000;
                    byte[] packet = null;
                    // The universe keeps sending, so packets built before both levels were applied
                    // may arrive first; up to 20 are read until one has 11 in slot 1 (byte 126)
                    // and 222 in slot 16 (byte 126 + 15 = 141).
                    for (int i = 0; i < 20 && (packet == null || packet[126] != 11 || packet[126 + 15] != 222); i++)
                    {
                        IPEndPoint from = null;
                        packet = receiver.Receive(ref from);
                    }
                    Assert.Equal(126 + 16, packet.Length);
                    Assert.Equal("ASC-E1.17", System.Text.Encoding.ASCII.GetString(packet, 4, 9));
                    // Bytes 113 and 114 hold the universe number high byte first: 0x00 then 0x07
                    // gives 7.
                    Assert.Equal(7, packet[113] << 8 | packet[114]);
                    Assert.Equal(17, packet[123] << 8 | packet[124]); // start code + 16 slots
                    Assert.Equal(0, packet[125]);
                    Assert.Equal(11, packet[126]);
                    Assert.Equal(222, packet[126 + 15]);
                }
                finally
                {
                    universe.Close();
                }
            }
        }

        [Fact]
        public void LevelsAreSentAsLiveDataNotPreview()
        {
            using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)receiver.Client.LocalEndPoint).Port;
                var doc = new XmlDocument();
                doc.LoadXml("<Network type=\"E131\" id=\"Sacn\"><Universe id=\"3\" comstype=\"UNICAST\" ip=\"127.0.0.1\" port=\"" + port + "\" slots=\"8\" ttl=\"2\"/></Network>");
                E131_Universe universe = new E131(doc.DocumentElement).Universes.Single();
                universe.Open(); // the network's Open is behind the licence check
                try
                {
                    receiver.Client.ReceiveTimeout = 2000;
                    IPEndPoint from = null;
                    // No level is set here; any packet from the open universe carries the options
                    // byte, so the first one received is enough.
                    byte[] packet = receiver.Receive(ref from);
                    Assert.Equal(0, packet[112] & 0x80); // Preview_Data bit of the options field
                }
                finally
                {
                    universe.Close();
                }
            }
        }
    }
}
