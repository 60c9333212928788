using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// LorvoDex_v1_Ethernet against the stand-in controller on 127.0.0.2:11000 (discovery goes to
    /// the multicast group 224.0.0.0 over the loopback interface).
    /// </summary>
    [Collection("Protocols")]
    public class EthernetControllerTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private const string Ctrl = ControllerStandInProcess.Address;
        private readonly ControllerStandInProcess standIn;
        /// <summary>
        /// A fresh network per test, because xUnit makes a new instance of the class for every
        /// test.
        /// </summary>
        private readonly LorvoDex_v1_Ethernet net = new LorvoDex_v1_Ethernet("Eth", "");

        public EthernetControllerTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
            standIn.Clear();
            standIn.InNamespace(net.Open);
        }

        public void Dispose()
        {
            net.Close();
        }

        [Fact]
        public void DiscoverIdentifyAndPingAController()
        {
            var found = new ConcurrentQueue<LorvoDex_v1_Ethernet.EventIdentifyResponse>();
            var pings = new ConcurrentQueue<int>();
            net.IdentifyResponse += (s, e) => found.Enqueue(e);
            net.PingResponse += id => pings.Enqueue(id);

            // An empty target sends the discovery multicast instead of a request to one address.
            net.IdentificationRequest("");
            Assert.True(Wait.Until(() => found.Count > 0), "no controller answered the discovery multicast: " + string.Join(" / ", standIn.Lines));
            // Single also proves that only one controller answered.
            var evt = found.Single();
            Assert.Equal(Ctrl, evt.ControllerIdString);
            Assert.Equal("StandIn", evt.CtrlName);
            Assert.Equal("DC08A", evt.CtrlModel);
            Assert.Equal(8, evt.OutputConfig.Count);
            Assert.Equal(20, evt.VirtualOutputConfig.Count);
            Assert.Equal(12345u, evt.SerialNumber);
            Assert.Equal(25, evt.Temperature);

            net.PingRequest(Ctrl);
            Assert.True(Wait.Until(() => pings.Count > 0));
            Assert.Equal(1, pings.First());
        }

        [Fact]
        public void IdentifyBlocksAreParsed()
        {
            var found = new ConcurrentQueue<EventIdentityResponceGeneric>();
            net.IdentifyResponseGeneric += (s, e) => found.Enqueue((EventIdentityResponceGeneric)e);
            standIn.Command("identify blocks");
            standIn.WaitFor("IDENTIFY blocks");
            try
            {
                net.IdentificationRequest(Ctrl);
                Assert.True(Wait.Until(() => found.Count > 0));
            }
            finally
            {
                // In finally, so the long replies the other tests expect come back even when the
                // wait fails.
                standIn.Command("identify long");
                standIn.WaitFor("IDENTIFY long");
            }
            var evt = found.Single();
            Assert.Equal(Ctrl, evt.ControllerIdString);
            Assert.Equal("StandIn", evt.CtrlName);
            Assert.Equal("DC08A", evt.CtrlType);
            Assert.True(evt.canUpgrade);
            var temp = evt.dataBlocks.OfType<EventIdentityResponceGeneric.IdentityBlock_Temperature>().Single();
            // The temperature fields are nullable, hence the int? array.
            Assert.Equal(new int?[] { 25, 10, 40 }, new[] { temp.temperature, temp.minTemperature, temp.maxTemperature });
        }

        [Fact]
        public void BrightnessRgbAndRawPixelsReachTheController()
        {
            net.Brightness(Ctrl, 3, 200);
            standIn.WaitFor("LEVEL 3 200");
            net.RGBBrightness(Ctrl, 2, 10, 20, 30);
            standIn.WaitFor("PIXEL 2 10 20 30");
            net.Effect(Ctrl, 4, 200, (byte)EffectType.Twinkle, 5);
            standIn.WaitFor("RX 32 c8 03 05 04"); // outside an update phase the effect keeps its brightness

            // 2000 bytes go out as packets of at most 900 bytes, each at its pixel offset
            byte[] frame = Enumerable.Range(0, 2000).Select(i => (byte)i).ToArray();
            // 2000 bytes in chunks of at most 900 make 900 + 900 + 200, three packets; the offsets
            // 0, 300 and 600 are byte offsets divided by three, one pixel being three bytes.
            Assert.Equal(3, net.BrightnessRGBRaw(Ctrl, frame));
            standIn.WaitFor("RAW 600 200");
            Assert.Equal(new[] { "RAW 0 900", "RAW 300 900", "RAW 600 200" }, standIn.Lines.Where(l => l.StartsWith("RAW")));

            // commands made between BeginUpdate and EndUpdate go out at EndUpdate
            net.BeginUpdate();
            net.Brightness(Ctrl, 5, 9);
            net.Brightness(Ctrl, 12, 9);
            net.Fade(Ctrl, 6, 0, 255, 1000);
            net.EndUpdate();
            standIn.WaitFor("LEVEL 5 9");
            standIn.WaitFor("LEVEL 12 9");
            // The fade, queued along with the levels, goes out at EndUpdate too.
            standIn.WaitFor("RX 52 01 00 ff 00 32 00 20");
        }

        [Fact]
        public void BatchedRgbFadesUpAndDownGoOutApart()
        {
            net.BeginUpdate();
            net.RGBFade(Ctrl, 1, 200, 0, 0, 0, 1000, true);
            net.RGBFade(Ctrl, 2, 200, 0, 0, 0, 1000, false);
            net.EndUpdate();
            // Two fades in one batch must arrive as separate packets, the up fade on channel 1 and
            // the down fade on channel 2.
            Assert.EndsWith(" 00 01 01", standIn.WaitFor("RX 56 c8 00 00 00")); // up on channel 1
            Assert.EndsWith(" 00 01 02", standIn.WaitFor("RX 57 c8 00 00 00")); // down on channel 2
        }

        [Fact]
        public void ReconfigureResetAndForceAStaticAddress()
        {
            net.Reconfigure(Ctrl, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
            standIn.WaitFor("RECONFIGURE 01 02 03 04 05 06 07 08 09 0a");
            net.ResetController(Ctrl, 2);
            standIn.WaitFor("RESET 2");
            net.ForceAddressStatic(127, 0, 0, 9, 255, 0, 0, 0);
            standIn.WaitFor("FORCEADDRESS STATIC 127.0.0.9 255.0.0.0");
        }

        [Fact]
        public void FirmwareUploadIsAcknowledged()
        {
            var acks = new ConcurrentQueue<Tuple<int, int>>();
            net.FirmwareAck += (id, err) => acks.Enqueue(Tuple.Create(id, err));
            net.FirmwareUpdateBegin(Ctrl);
            Assert.True(Wait.Until(() => acks.Count == 1));
            net.FirmwareData(Ctrl, new byte[64], 0);
            net.FirmwareData(Ctrl, new byte[64], 64);
            net.FirmwareUpdateEnd(Ctrl);
            // Begin, two data blocks and end give four acknowledgements.
            Assert.True(Wait.Until(() => acks.Count == 4));
            // 128 is the two 64-byte blocks.
            standIn.WaitFor("FIRMWARE 128");
            // Every acknowledgement carries id 1 and error 0.
            Assert.All(acks, a => Assert.Equal(Tuple.Create(1, 0), a));
        }

        [Fact]
        public void SdCardUploadListDownloadAndDelete()
        {
            string local = Path.Combine(standIn.Dir, "show1.shp");
            byte[] content = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(local, content);

            bool sent = false;
            using (var form = new SendFileForm(net, Ctrl, false))
            {
                form.TransferCompleted += (f, name) => sent = true;
                form.Show();
                Assert.True(form.SendFile(local));
                // The form raises TransferCompleted only once the whole file is sent; the wait
                // allows up to 10 s.
                Assert.True(Wait.Until(() => sent, 10000), "upload did not complete");
            }
            standIn.WaitFor("SDFILE show1.shp 2500");
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(standIn.SdDir, "show1.shp")));

            var listed = new ConcurrentQueue<string>();
            net.SDCard_RequestFilesResponse += (dev, name, attr, size, time) => listed.Enqueue(name + ":" + size);
            net.SDCard_RequestFiles(Ctrl);
            Assert.True(Wait.Until(() => listed.Count > 0));
            // The listing holds exactly the uploaded file, with its size of 2500.
            Assert.Equal(new[] { "show1.shp:2500" }, listed);

            string downloads = Path.Combine(standIn.Dir, "down");
            Directory.CreateDirectory(downloads);
            bool got = false;
            using (var form = new GetFileForm(net, Ctrl, downloads, false))
            {
                form.TransferCompleted += (f, name) => got = true;
                form.Show();
                // The size the listing reported is passed to the download.
                form.GetFile("show1.shp", 2500);
                Assert.True(Wait.Until(() => got, 10000), "download did not complete");
            }
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(downloads, "show1.shp")));

            net.SDCard_DeleteFile(Ctrl, "show1.shp");
            standIn.WaitFor("SDDELETE show1.shp");
            Assert.False(File.Exists(Path.Combine(standIn.SdDir, "show1.shp")));
        }

        [Fact]
        public void StartASequenceStoredOnTheController()
        {
            net.StartSequence(Ctrl, "show1.shp");
            standIn.WaitFor("STARTSEQUENCE show1.shp");
        }

        [Fact]
        public void ControllerSettingsExportAndImport()
        {
            var found = new ConcurrentQueue<LorvoDex_v1_Ethernet.EventIdentifyResponse>();
            net.IdentifyResponse += (s, e) => found.Enqueue(e);
            net.IdentificationRequest(Ctrl);
            Assert.True(Wait.Until(() => found.Count > 0));
            var evt = found.First();

            string file = Path.Combine(standIn.Dir, "settings.txt");
            Assert.True(evt.Export(file));
            LorvoDex_v1_Ethernet.EventIdentifyResponse imported;
            // A closer opened around the import would catch any message box the import raised; its
            // empty title list shows none appeared.
            using (var closer = new DialogCloser())
            {
                imported = evt.Import(file);
                Assert.Empty(closer.Titles);
            }
            Assert.NotNull(imported);
            Assert.Equal(evt.CtrlName, imported.CtrlName);
            Assert.Equal(evt.IPAddress, imported.IPAddress);
            // Each output's RGB format has to come back unchanged, in order.
            Assert.Equal(evt.OutputConfig.Select(o => o.RgbFormat), imported.OutputConfig.Select(o => o.RgbFormat));
        }
    }
}
