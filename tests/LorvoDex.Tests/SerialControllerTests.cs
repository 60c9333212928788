using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// LorvoDex_v1 over RS-485 framing on a pty pair to the stand-in controller (unit 5). The
    /// app-key check stays in force: each test but the first sets the driver past it itself.
    /// Mono's SerialPort opens a pty only under the modem-line shim (bin/libptymodem.so), so these
    /// run in a runner started with it (SerialUnderPtyShimTests does that).
    /// </summary>
    [Collection("Protocols")]
    public class SerialControllerTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private const string Unit = "5";
        private readonly ControllerStandInProcess standIn;
        /// <summary>
        /// Kept in a field rather than a local so Dispose can close it even when an assertion fails
        /// partway through a test.
        /// </summary>
        private LorvoDex_v1 net;

        public SerialControllerTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
            // xunit builds a new instance of this class for each test, so this runs before every
            // test on the fixture the whole class shares.
            standIn.Clear();
        }

        private void OpenBehindKeyCheck()
        {
            net = NetworkConfigTests.SerialBehindKeyCheck("Serial", standIn.HostPort, 57600);
            net.Open();
            Assert.True(net.isOpen());
        }

        /// <summary>
        /// Runs after each test, including failed ones; net is null only when a test never created
        /// a driver.
        /// </summary>
        public void Dispose()
        {
            if (net != null)
                net.Close();
        }

        [SerialFact]
        public void AWrongAppKeyShowsTheLicenceErrorAndSendsNothing()
        {
            using (var closer = new DialogCloser())
            {
                // The assertion requires that constructing with this key raises exactly one
                // dialog, and that it is titled Error.
                net = new LorvoDex_v1("Serial", 57600, standIn.HostPort, "not-a-licence-key");
                Assert.Equal(new[] { "Error" }, closer.Titles);
            }
            // Even with the port set again after construction, Open must leave the driver closed,
            // and the requests below must put nothing on the line.
            net.ComPort = standIn.HostPort;
            net.Open();
            Assert.False(net.isOpen());
            net.Brightness(Unit, 1, 255);
            net.IdentificationRequest(5);
            Thread.Sleep(700);
            Assert.DoesNotContain(standIn.Lines, l => l.StartsWith("RX"));
        }

        [SerialFact]
        public void PingIdentifyAndFindControllers()
        {
            OpenBehindKeyCheck();
            var pings = new ConcurrentQueue<int>();
            var online = new ConcurrentQueue<int>();
            var ids = new ConcurrentQueue<LorvoDex_v1.IEventIdentityResponse>();
            net.PingResponse += id => pings.Enqueue(id);
            net.WhosOnlineResponse += id => online.Enqueue(id);
            net.IdentifyResponse += (s, e) => ids.Enqueue(e);

            // Handlers run on the driver's receiving thread, hence the concurrent queues; each
            // request is followed by a wait for its own event.
            net.PingRequest(5);
            Assert.True(Wait.Until(() => pings.Count > 0));
            Assert.Equal(5, pings.First());

            net.IdentificationRequest(5);
            Assert.True(Wait.Until(() => ids.Count > 0));
            var evt = (LorvoDex_v1.EventIdentifyResponse)ids.First();
            Assert.Equal("DC08A", evt.CtrlType);
            Assert.Equal("StandIn", evt.CtrlName);
            Assert.Equal(25, evt.Temperature);

            net.WhosOnlineRequest(LorvoDex_v1.DeviceType.ANY, 3);
            Assert.True(Wait.Until(() => online.Count > 0));
            // The queue must hold exactly one answer, from unit 5, so no duplicate reply and no
            // other unit may appear.
            Assert.Equal(new[] { 5 }, online);

            List<byte> found = null;
            // Results arrive through the second callback; found stays null until then, so the
            // search with argument 8 must finish within the 5000 ms allowed.
            net.StartSearch(id => { }, results => found = results, 8);
            Assert.True(Wait.Until(() => found != null, 5000));
            Assert.Equal(new byte[] { 5 }, found);
        }

        [SerialFact]
        public void RequestsBeforeThePortIsOpenSendNothing()
        {
            // Built but never opened; the ping must be dropped quietly.
            net = NetworkConfigTests.SerialBehindKeyCheck("Serial", standIn.HostPort, 57600);
            net.PingRequest(5);
            List<byte> found = null;
            net.StartSearch(id => { }, results => found = results, 8);
            Assert.True(Wait.Until(() => found != null, 5000));
            // The search must still call back, with an empty list, rather than never completing.
            Assert.Empty(found);

            // These calls have no assertions; the test fails only if one of them throws on the
            // unopened port.
            net.SDCard_RequestFiles(Unit);
            net.SDCard_DeleteFile(Unit, "show1.shp");
            net.SDCard_Ack(Unit, 0);
            net.SDCard_ReadFile(Unit, "show1.shp");
            net.SDCard_FileBlock(Unit, new byte[4], 1, 4, true);
            net.SendLcdEditSettings(5);
            net.SendLcdButtonPress(5, 1);
            net.SendCommsTest(5, new byte[4]);
        }

        [SerialFact]
        public void BrightnessFadeAndEffectCommands()
        {
            OpenBehindKeyCheck();
            net.Brightness(Unit, 3, 100);
            standIn.WaitFor("LEVEL 3 100");
            net.Fade(Unit, 2, 0, 255, 1000);
            // WaitFor matches a logged line by its start and returns the whole line, which the
            // fade test below also checks at its end.
            standIn.WaitFor("RX 48 00 ff 00 32 02");
            net.Effect(Unit, 4, 200, (byte)EffectType.Twinkle, 5);
            standIn.WaitFor("RX 32 c8 03 05 04"); // outside an update phase too the effect keeps its brightness
            // With channel -1 the expected frame has another first byte and lacks the trailing
            // byte that the channel-4 frame carries.
            net.Effect(Unit, -1, 200, (byte)EffectType.Twinkle, 5);
            standIn.WaitFor("RX 37 c8 03 05");

            // channels 9 and 10 in one update phase: one RGB multi frame at bank 1, no empty frame
            net.BeginUpdate();
            // Between BeginUpdate and EndUpdate the calls are batched, and the frames go out at
            // EndUpdate.
            net.RGBBrightness(Unit, 9, 1, 2, 3);
            net.RGBBrightness(Unit, 10, 1, 2, 3);
            net.EndUpdate();
            standIn.WaitFor("RX 26");
            Thread.Sleep(200);
            // WaitFor returns on the first match, so after 200 ms more the count of RX 26 lines
            // must be exactly one; a second frame would pass the wait but fail here.
            Assert.Equal(1, standIn.Lines.Count(l => l.StartsWith("RX 26")));
        }

        [SerialFact]
        public void BatchedRgbColoursWhoseDigitsReadAlikeGoOutApart()
        {
            OpenBehindKeyCheck();
            // 1,23,4 and 12,3,4 both run together as "1234"
            net.BeginUpdate();
            net.RGBBrightness(Unit, 1, 1, 23, 4);
            net.RGBBrightness(Unit, 2, 12, 3, 4);
            net.EndUpdate();
            // 0x17 is 23 and 0x0c is 12, so the first frame carries 1,23,4 and the second 12,3,4,
            // each ending with its own channel.
            standIn.WaitFor("RX 26 01 17 04 00 01 01");
            standIn.WaitFor("RX 26 0c 03 04 00 01 02");
        }

        [SerialFact]
        public void BatchedRgbFadesUpAndDownGoOutApart()
        {
            OpenBehindKeyCheck();
            net.BeginUpdate();
            // The two fades differ only in the last argument, and each must go out as its own
            // frame.
            net.RGBFade(Unit, 1, 200, 0, 0, 0, 1000, true);
            net.RGBFade(Unit, 2, 200, 0, 0, 0, 1000, false);
            net.EndUpdate();
            Assert.EndsWith(" 00 01 01", standIn.WaitFor("RX 56 c8 00 00 00")); // up on channel 1
            Assert.EndsWith(" 00 01 02", standIn.WaitFor("RX 57 c8 00 00 00")); // down on channel 2
        }

        [SerialFact]
        public void CompressedRawPixelsAtAnOffsetLandAtThatOffset()
        {
            OpenBehindKeyCheck();
            // the compressed message has no offset field, so these go out uncompressed at the offset
            byte[] pixels = { 1, 2, 3, 4, 5, 6 };
            // Offset 4 and length 6 appear in the expected frame as 00 04 and 00 06, followed by
            // the six pixel bytes unchanged.
            net.BrightnessRGBRawOffset(Unit, pixels, 4, LorvoDex_v1.CompressionMode.COMPRESSION_V1);
            standIn.WaitFor("RX 29 00 04 00 06 01 02 03 04 05 06");
            // The same frame shape with 00 07 must come from the third argument 7.
            net.BrightnessRGBRaw(Unit, pixels, 7, LorvoDex_v1.CompressionMode.COMPRESSION_V1);
            standIn.WaitFor("RX 29 00 07 00 06 01 02 03 04 05 06");
        }

        [SerialFact]
        public void FirmwareAndSdCardTransfers()
        {
            OpenBehindKeyCheck();
            var acks = new ConcurrentQueue<int>();
            net.FirmwareAck += (id, err) => acks.Enqueue(err);
            // Begin yields the first ack, and data plus end bring the count to three; every ack
            // must carry error 0.
            net.FirmwareUpdateBegin(5);
            Assert.True(Wait.Until(() => acks.Count == 1));
            net.FirmwareData(5, new byte[32], 0);
            net.FirmwareUpdateEnd(5);
            Assert.True(Wait.Until(() => acks.Count == 3));
            standIn.WaitFor("FIRMWARE 32");
            Assert.All(acks, e => Assert.Equal(0, e));

            // 0x7F/0x80/0x81 in the data exercise the escapes both ways
            string local = Path.Combine(standIn.Dir, "serial.shp");
            // i % 5 cycles 0 to 4, so the 1500 bytes repeat 0x7E, 0x7F, 0x80, 0x81, 0x82.
            byte[] content = Enumerable.Range(0, 1500).Select(i => (byte)(0x7E + i % 5)).ToArray();
            File.WriteAllBytes(local, content);
            bool sent = false;
            using (var form = new SendFileForm(net, Unit, false))
            {
                form.TransferCompleted += (f, name) => sent = true;
                form.Show();
                form.SendFile(local);
                Assert.True(Wait.Until(() => sent, 10000), "upload did not complete");
            }
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(standIn.SdDir, "serial.shp")));

            string downloads = Path.Combine(standIn.Dir, "serialdown");
            Directory.CreateDirectory(downloads);
            bool got = false;
            using (var form = new GetFileForm(net, Unit, downloads, false))
            {
                form.TransferCompleted += (f, name) => got = true;
                form.Show();
                // The download asks for the file by name with its length of 1500 and writes it
                // into the downloads folder, where it must equal the original.
                form.GetFile("serial.shp", 1500);
                Assert.True(Wait.Until(() => got, 10000), "download did not complete");
            }
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(downloads, "serial.shp")));
        }

        [SerialFact]
        public void DmxFramesCarryTheLevelsBehindTheLicenceLimit()
        {
            string host = Path.Combine(standIn.Dir, "dmxhost"), dev = Path.Combine(standIn.Dir, "dmxdev");
            // socat joins two raw ptys with echo off; the DMX driver writes to host and the test
            // reads what arrives on dev.
            using (var socat = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("socat", "pty,raw,echo=0,link=" + host + " pty,raw,echo=0,link=" + dev) { UseShellExecute = false }))
            {
                try
                {
                    // socat creates the links only once it is running, so the test waits for both
                    // paths before opening.
                    Assert.True(Wait.Until(() => File.Exists(host) && File.Exists(dev)));
                    var dmx = new DMX("Dmx", host);
                    using (var closer = new DialogCloser())
                    {
                        dmx.Open();
                        Assert.Equal(new[] { "Invalid Licence" }, closer.Titles);
                    }
                    // Channels 1, 2 and 512 are set to 0x55, 0xAA and 0x33, so a frame can be
                    // found by these values at fixed positions.
                    dmx.Brightness("", 1, 0x55);
                    dmx.Brightness("", 2, 0xAA);
                    dmx.Brightness("", 512, 0x33);

                    // behind the licence limit: the test starts the output thread as Open would
                    var worker = new Thread(() => typeof(DMX).GetMethod("DMX_WorkerThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dmx, null)) { IsBackground = true };
                    typeof(DMX).GetField("enabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dmx, true);
                    typeof(DMX).GetField("DMXThreadHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dmx, worker);
                    worker.Start();

                    var received = new List<byte>();
                    int frame = -1;
                    // A buffer size of 1 keeps FileStream from holding bytes back, so each Read
                    // returns what the pty has.
                    using (var line = new FileStream(dev, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                    {
                        byte[] buf = new byte[4096];
                        // The loop ends once a frame is found or 20000 bytes have come in without
                        // one.
                        while (frame < 0 && received.Count < 20000)
                        {
                            received.AddRange(buf.Take(line.Read(buf, 0, buf.Length)));
                            // A frame is matched at i when byte i is 0, the DMX start code, and
                            // bytes i+1, i+2 and i+512 hold the three levels; i+513 <= Count keeps
                            // all 513 bytes in range. For a frame at 100, channel 512 is read at
                            // 612.
                            for (int i = 0; frame < 0 && i + 513 <= received.Count; i++)
                                if (received[i] == 0 && received[i + 1] == 0x55 && received[i + 2] == 0xAA && received[i + 512] == 0x33)
                                    frame = i;
                        }
                    }
                    dmx.Close();
                    Assert.True(frame >= 0, "no DMX frame with the levels set: " + BitConverter.ToString(received.Take(64).ToArray()));
                    // Skip(frame + 3).Take(509) covers channels 3 to 511, which nothing set, so
                    // each must be zero.
                    Assert.All(received.Skip(frame + 3).Take(509), b => Assert.Equal(0, b));
                }
                finally
                {
                    // Killed in finally so the ptys go away even when an assertion fails.
                    socat.Kill();
                }
            }
        }

        [SerialFact]
        public void DmxThatFailedToOpenIsReadyToOpenAgainOnceClosed()
        {
            // The port path does not exist, so the worker's open fails.
            var dmx = new DMX("Dmx", Path.Combine(standIn.Dir, "no-such-port"));
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var closer = new DialogCloser())
            {
                // behind the licence limit: the test starts the output thread as Open would
                var worker = new Thread(() => typeof(DMX).GetMethod("DMX_WorkerThread", flags).Invoke(dmx, null));
                typeof(DMX).GetField("enabled", flags).SetValue(dmx, true);
                typeof(DMX).GetField("DMXThreadHandle", flags).SetValue(dmx, worker);
                worker.Start();
                // The worker must exit by itself within 10 s after the failure, having shown one
                // dialog titled Error.
                Assert.True(worker.Join(10000));
                Assert.Equal(new[] { "Error" }, closer.Titles);
            }
            dmx.Close();
            // Open starts the output thread again only if the network is no longer enabled
            Assert.False((bool)typeof(DMX).GetField("enabled", flags).GetValue(dmx));
        }

        [SerialFact]
        public void ShowSelectorButtonSelectsAShow()
        {
            OpenBehindKeyCheck();
            var shows = new ConcurrentQueue<int>();
            // dev * 1000 + show packs both values into one int: unit 5 selecting show 3 gives
            // 5003.
            net.ShowSelection += (dev, show) => shows.Enqueue(dev * 1000 + show);
            standIn.Command("press 3");
            Assert.True(Wait.Until(() => shows.Count > 0));
            Assert.Equal(5003, shows.First());

            // uploading titles to the box is an interactive-shows licence feature: refused here
            net.ShowSelector_Upload(5, "Show A");
            // An absence check again, so a fixed 300 ms wait comes before scanning for an SSEL
            // line.
            Thread.Sleep(300);
            Assert.DoesNotContain(standIn.Lines, l => l.StartsWith("SSEL"));
        }
    }
}

namespace LorvoDex.Tests
{
    /// <summary>A test that needs the pty modem-line shim preloaded; skipped otherwise.</summary>
    public sealed class SerialFactAttribute : FactAttribute
    {
        public static bool ShimLoaded
        {
            // True when LD_PRELOAD names the shim; an unset variable counts as empty.
            get { return (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptymodem.so"); }
        }

        public SerialFactAttribute()
        {
            // Skip is set when xunit constructs the attribute during discovery, so every
            // SerialFact test is reported skipped in a runner without the shim.
            if (!ShimLoaded)
                Skip = "needs LD_PRELOAD=bin/libptymodem.so; SerialUnderPtyShimTests runs it so";
        }
    }

    public class SerialUnderPtyShimTests
    {
        [Fact]
        public void SerialControllerTestsPassUnderThePtyShim()
        {
            if (SerialFactAttribute.ShimLoaded)
                return; // this runner runs them itself
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The child uses the runner this process was started with, taken from the first
            // command-line argument.
            string runner = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName == null ? null : Environment.GetCommandLineArgs()[0];
            // every class with a test that needs the shim
            string classes = string.Concat(typeof(SerialFactAttribute).Assembly.GetTypes().Where(t => t.GetMethods().Any(m => m.IsDefined(typeof(SerialFactAttribute), false))).Select(t => " -class " + t.FullName));
            // The child runs the test assembly from the output directory with shadow copying and
            // parallel runs off, limited by -class to the classes found above that have SerialFact
            // methods.
            var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + runner + "\" \"" + Path.Combine(bin, "LorvoDex.Tests.dll") + "\" -noshadow -parallel none" + classes)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // Only the child gets LD_PRELOAD, so ShimLoaded is true there and its SerialFact tests
            // run instead of skipping.
            psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(bin, "libptymodem.so");
            var output = new System.Text.StringBuilder();
            // The output event appends from another thread, so both reading and appending lock the
            // builder.
            Func<string> text = () => { lock (output) return output.ToString(); };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                // read as it comes: a process that a failed test leaves behind may hold the pipe open
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                // Allows 300000 ms for exit, then waits for the Total: summary, since asynchronous
                // output may still be arriving after the process exits.
                Assert.True(p.WaitForExit(300000) && Wait.Until(() => text().Contains("Total:")), text());
                // Passes only if the exit code is 0 and the summary shows no failures and no
                // skips, since a skip would mean the child ran without the shim; the whole output
                // is the failure message.
                Assert.True(p.ExitCode == 0 && text().Contains("Failed: 0") && text().Contains("Skipped: 0"), text());
            }
        }
    }
}
