// Stand-in for the project's lighting controllers (a device, none can be had): answers the
// controller protocol as part 015 (LorvoDex.Protocols) reads it, over a serial pty (RS-485
// framing with escapes) and over UDP port 11000 (one frame per datagram, discovery on the
// multicast group 224.0.0.0). It keeps what it is told (settings, SD card files in a folder,
// the last level of each channel and pixel) and prints one line per frame received and per
// state change on stdout. Commands on stdin: "press N" (show-selector button N, serial),
// "identify blocks|long" (the identify reply's layout), "rgb on|off" (an RGB or a plain channel
// controller), "type TYPE" (the controller type, e.g. DC24C has fade curves), "virtual N" (the
// virtual outputs an Ethernet controller reports), "quit".
//
// Start: mono ControllerStandIn.exe [--serial PTY] [--udp ADDRESS] [--id N] [--sd DIR]
//                                   [--identify long|blocks] [--name NAME] [--type TYPE]
// e.g. socat pty,raw,echo=0,link=/tmp/ld/host pty,raw,echo=0,link=/tmp/ld/dev &
//      mono bin/ControllerStandIn.exe --serial /tmp/ld/dev --udp 127.0.0.2 --sd /tmp/ld/sd
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ControllerStandIn
{
    class Program
    {
        static readonly object outLock = new object();

        public static void Print(string line)
        {
            lock (outLock)
            {
                Console.WriteLine(line);
                Console.Out.Flush();
            }
        }

        static int Main(string[] args)
        {
            var opts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                opts[args[i].TrimStart('-')] = args[i + 1];

            string v;
            byte unit = (byte)(opts.TryGetValue("id", out v) ? int.Parse(v) : 1);
            string sd = opts.TryGetValue("sd", out v) ? v : Path.Combine(Path.GetTempPath(), "ControllerStandIn-sd");
            Directory.CreateDirectory(sd);
            var state = new State
            {
                Name = opts.TryGetValue("name", out v) ? v : "StandIn",
                Type = opts.TryGetValue("type", out v) ? v : "DC08A",
                SdDir = sd,
                IdentifyBlocks = opts.TryGetValue("identify", out v) && v == "blocks"
            };

            var controllers = new List<Controller>();
            if (opts.TryGetValue("serial", out v))
                controllers.Add(new SerialController(state, unit, v));
            if (opts.TryGetValue("udp", out v))
                controllers.Add(new UdpController(state, IPAddress.Parse(v)));
            if (controllers.Count == 0)
            {
                Console.Error.WriteLine("usage: ControllerStandIn [--serial PTY] [--udp ADDRESS] [--id N] [--sd DIR] [--identify long|blocks]");
                return 2;
            }
            foreach (var c in controllers)
                c.Start();
            Print("READY");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] cmd = line.Trim().Split(' ');
                if (cmd[0] == "quit")
                    break;
                if (cmd[0] == "identify" && cmd.Length > 1)
                {
                    state.IdentifyBlocks = cmd[1] == "blocks";
                    Print("IDENTIFY " + cmd[1]);
                }
                if (cmd[0] == "rgb" && cmd.Length > 1)
                    state.Rgb = cmd[1] == "on";
                if (cmd[0] == "type" && cmd.Length > 1)
                    state.Type = cmd[1];
                if (cmd[0] == "virtual" && cmd.Length > 1)
                    state.VirtualOutputs = int.Parse(cmd[1]);
                if (cmd[0] == "press" && cmd.Length > 1)
                    foreach (var c in controllers.OfType<SerialController>())
                        c.Send(new byte[] { c.Unit, 0x56, byte.Parse(cmd[1]) });
            }
            // without a console (started in the background) it keeps answering until killed
            if (line == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>What the controller keeps: its identity, settings, levels and SD card folder.</summary>
    class State
    {
        public string Name;
        public string Type;
        public string Firmware = "1.00";
        public string SdDir;
        public bool IdentifyBlocks;
        public bool Rgb = true;
        public int VirtualOutputs = 20;
        public byte[] Config = new byte[10];
        // blocks layout: the clock as set (an offset from this machine's time) and the schedules
        public TimeSpan ClockOffset = TimeSpan.FromMinutes(-90);
        public byte[] Schedules = { 1, 2, 18, 0, 23, 0, 0x7f, 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        // fade curves 1-4 (256 points each) and the 24-output curve mapping (0 = linear)
        public readonly byte[][] Curves = Enumerable.Range(0, 4).Select(c => Enumerable.Range(0, 256).Select(i => (byte)(c % 2 == 0 ? i : 255 - i)).ToArray()).ToArray();
        public byte[] CurveMapping = Enumerable.Range(0, 24).Select(i => (byte)(i % 5)).ToArray();
        public int LcdItem;
        public readonly Dictionary<int, byte> Levels = new Dictionary<int, byte>();
        public readonly Dictionary<int, byte[]> Pixels = new Dictionary<int, byte[]>();
    }

    /// <summary>
    /// One controller on one transport. Handle gets a frame without SOM/EOM
    /// (unit, type, payload..., [checksum]); Send gets a reply in the same form.
    /// </summary>
    abstract class Controller
    {
        protected readonly State state;
        public byte Unit;
        protected readonly bool ethernet;
        protected IPEndPoint replyTo;

        FileStream writing;
        string writingName;
        byte expectedSeq;
        int firmwareBytes;
        readonly AutoResetEvent readAck = new AutoResetEvent(false);
        volatile int readAckResult;

        protected Controller(State state, byte unit, bool ethernet)
        {
            this.state = state;
            Unit = unit;
            this.ethernet = ethernet;
        }

        public abstract void Start();
        public abstract void Send(byte[] msg, bool checksum = false);

        /// <summary>Two's complement of the sum of the bytes (the protocol's frame checksum).</summary>
        public static byte Checksum(byte[] b, int start, int count)
        {
            byte sum = 0;
            for (int i = start; i < start + count; i++)
                sum += b[i];
            return (byte)((sum ^ 0xff) + 1);
        }

        static string Hex(byte[] b, int start)
        {
            return string.Join(" ", b.Skip(start).Select(x => x.ToString("x2")));
        }

        static string Text(byte[] b, int start, int len)
        {
            return Encoding.ASCII.GetString(b, start, Math.Max(0, Math.Min(len, b.Length - start)));
        }

        static byte[] Fixed(string s, int len)
        {
            byte[] b = Enumerable.Repeat((byte)' ', len).ToArray();
            byte[] t = Encoding.ASCII.GetBytes(s ?? "");
            Array.Copy(t, b, Math.Min(len, t.Length));
            return b;
        }

        void Level(int ch, byte value)
        {
            state.Levels[ch] = value;
            Program.Print("LEVEL " + ch + " " + value);
        }

        void Pixel(int px, byte r, byte g, byte b)
        {
            state.Pixels[px] = new[] { r, g, b };
            Program.Print("PIXEL " + px + " " + r + " " + g + " " + b);
        }

        void Mask(int firstChannel, byte mask, byte value)
        {
            for (int bit = 0; bit < 8; bit++)
                if ((mask & (1 << bit)) != 0)
                    Level(firstChannel + bit, value);
        }

        public void Handle(byte[] m)
        {
            if (m.Length < 2)
                return;
            // a serial controller answers its own unit id and the broadcast id 0 only
            if (!ethernet && m[0] != Unit && m[0] != 0)
                return;
            byte type = m[1];
            if (type != 0)
                Program.Print("RX " + type + " " + Hex(m, 2));
            switch (type)
            {
                case 1: // ping
                    Send(new byte[] { Unit, 2 });
                    break;
                case 3: // identify
                    SendIdentify();
                    break;
                case 9: // reconfigure
                    if (state.IdentifyBlocks)
                    {
                        Records(m);
                        break;
                    }
                    Array.Copy(m, 2, state.Config, 0, Math.Min(10, m.Length - 2));
                    Program.Print("RECONFIGURE " + Hex(state.Config, 0));
                    break;
                case 10:
                    Program.Print("RESETCHECKSUM");
                    break;
                case 11:
                    Program.Print("RESET " + (m.Length > 2 ? m[2] : 0));
                    break;
                case 13:
                    Program.Print("RECONFIGUREBASIC " + Hex(m, 2));
                    break;
                case 14:
                    if (ethernet)
                    {
                        Array.Copy(m, 2, state.Config, 0, Math.Min(10, m.Length - 2));
                        Program.Print("REGISTERED " + Hex(state.Config, 0));
                    }
                    else
                    {
                        // who's online: answer after a delay by unit id, as the sweep expects
                        int ms = m.Length > 3 ? m[3] : 3;
                        ThreadPool.QueueUserWorkItem(delegate { Thread.Sleep(Unit * ms); Send(new byte[] { Unit, 15 }); });
                    }
                    break;
                case 15:
                    if (ethernet && m.Length > 2)
                        Program.Print(m[2] == 1 && m.Length >= 11 ? "FORCEADDRESS STATIC " + string.Join(".", m.Skip(3).Take(4)) + " " + string.Join(".", m.Skip(7).Take(4)) : "FORCEADDRESS DHCP");
                    break;
                case 16: // one channel
                    Level(m[3], m[2]);
                    break;
                case 17:
                    Mask(1, m[3], m[2]);
                    break;
                case 18:
                    Mask(9, m[3], m[2]);
                    break;
                case 19:
                    Mask(1, m[3], m[2]);
                    Mask(9, m[4], m[2]);
                    break;
                case 20:
                    if (ethernet) // bank, brightness, offset, mask
                        Mask(m[4] * 8 + 1, m[5], m[3]);
                    break;
                case 21:
                    Program.Print("ALL " + m[2]);
                    break;
                case 22: // one RGB channel: serial channel-1 in one byte, Ethernet 16-bit LE
                    Pixel(ethernet ? (m[5] | m[6] << 8) + 1 : m[5] + 1, m[2], m[3], m[4]);
                    break;
                case 27:
                    Program.Print("RGBALL " + m[2] + " " + m[3] + " " + m[4]);
                    break;
                case 28:
                case 29: // raw RGB: pixel offset (BE), length (BE), data
                    {
                        int offset = m[2] << 8 | m[3];
                        int len = m[4] << 8 | m[5];
                        for (int i = 0; i + 2 < len && 6 + i + 2 < m.Length; i += 3)
                            state.Pixels[offset + i / 3 + 1] = new[] { m[6 + i], m[7 + i], m[8 + i] };
                        Program.Print("RAW " + offset + " " + len);
                        if (ethernet && type == 29)
                            Send(new byte[] { Unit, 30, 0 });
                        break;
                    }
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                    Program.Print("SSEL " + type + " " + Text(m, 2, m.Length - 3));
                    break;
                case 96:
                    firmwareBytes = 0;
                    Send(new byte[] { Unit, 99, 0 });
                    break;
                case 97: // address (2 bytes serial, 3 Ethernet), data, checksum
                    firmwareBytes += m.Length - (ethernet ? 6 : 5);
                    Send(new byte[] { Unit, 99, 0 });
                    break;
                case 98:
                    Program.Print("FIRMWARE " + firmwareBytes);
                    Send(new byte[] { Unit, 99, 0 });
                    break;
                case 112:
                case 114:
                    Program.Print((type == 112 ? "STARTSEQUENCE " : "STARTAUDIO ") + Text(m, 3, m[2]));
                    break;
                case 115:
                    Program.Print("STOP");
                    break;
                case 128: // path length, path, filter length, filter
                    ListFiles(Text(m, 3, m[2]), Text(m, 4 + m[2], m[3 + m[2]]));
                    break;
                case 130:
                    CreateFile(Text(m, 3, m[2]));
                    break;
                case 131:
                    readAckResult = m.Length > 2 ? m[2] : 1;
                    readAck.Set();
                    break;
                case 132:
                    FileBlock(m);
                    break;
                case 133:
                    {
                        string name = Text(m, 3, m[2]);
                        ThreadPool.QueueUserWorkItem(delegate { ReadFile(name); });
                        break;
                    }
                case 134:
                    {
                        string name = Text(m, 3, m[2]);
                        File.Delete(Path.Combine(state.SdDir, name.TrimStart('/')));
                        Program.Print("SDDELETE " + name);
                        Send(new byte[] { Unit, 0x83, 0 });
                        break;
                    }
                case 0x90: // WiFi scan: each access point as ssid ',' security separator
                    Send(Reply(0x91, Encoding.ASCII.GetBytes("HomeNet,"), new byte[] { 3, (byte)';' }, Encoding.ASCII.GetBytes("Cafe,"), new byte[] { 0, (byte)';' }));
                    break;
                case 0xA0: // curve n
                    Send(Reply(0xA1, new[] { m[2] }, state.Curves[(m[2] - 1) & 3]));
                    break;
                case 0xA2:
                    state.Curves[(m[2] - 1) & 3] = m.Skip(3).Take(m.Length - 3).ToArray();
                    Program.Print("CURVE " + m[2] + " " + (m.Length - 3));
                    Send(new byte[] { Unit, 0xA3, m[2] });
                    break;
                case 0xA4:
                    Send(Reply(0xA5, state.CurveMapping));
                    break;
                case 0xA6:
                    state.CurveMapping = m.Skip(2).Take(24).ToArray();
                    Program.Print("CURVEMAPPING " + Hex(state.CurveMapping, 0));
                    Send(new byte[] { Unit, 0xA7 });
                    break;
                case 0xC0: // LCD settings menu: the controller shows its first item
                case 0xC2: // button: 1 up, 2 down
                    state.LcdItem = type == 0xC0 ? 0 : (state.LcdItem + (m[2] == 2 ? 1 : m[2] == 1 ? 2 : 0)) % 3;
                    {
                        string[] items = { "Brightness", "Show Mode", "Clock" };
                        byte[] l1 = Encoding.ASCII.GetBytes("Settings"), l2 = Encoding.ASCII.GetBytes(items[state.LcdItem]);
                        Send(Reply(0xC1, new[] { (byte)l1.Length }, l1, new[] { (byte)l2.Length }, l2));
                    }
                    break;
            }
        }

        byte[] Reply(byte type, params byte[][] parts)
        {
            return new[] { Unit, type }.Concat(parts.SelectMany(x => x)).ToArray();
        }

        /// <summary>Settings records of the blocks layout: type, length, data.</summary>
        void Records(byte[] m)
        {
            for (int i = 2; i + 1 < m.Length; i += 2 + m[i + 1])
            {
                byte[] data = m.Skip(i + 2).Take(m[i + 1]).ToArray();
                Program.Print("RECORD " + m[i] + " " + Hex(data, 0));
                if (m[i] == 7 && data.Length >= 7)
                    state.ClockOffset = new DateTime(2000 + data[2], data[1], data[0], data[4], data[5], data[6]) - DateTime.Now;
                if (m[i] == 8)
                    state.Schedules = data;
                if (m[i] == 0 && data.Length >= 21)
                    state.Name = Text(data, 1, 20).Trim();
            }
        }

        void SendIdentify()
        {
            List<byte> r = new List<byte> { Unit };
            if (state.IdentifyBlocks)
            {
                r.Add(0xB0);
                r.Add(0); // Identity: id, name[20], type[8], firmware[8]
                r.Add(37);
                r.Add(Unit);
                r.AddRange(Fixed(state.Name, 20));
                r.AddRange(Fixed(state.Type, 8));
                r.AddRange(Fixed(state.Firmware, 8));
                r.AddRange(new byte[] { 9, 3, 25, 10, 40 }); // Temperature: now, min, max
                if (ethernet)
                {
                    r.AddRange(new byte[] { 17, 27, 0 }); // Ethernet: DHCP, address, mask, gateway, MAC, DNS, multicast
                    r.AddRange(((IPEndPoint)LocalEndPoint).Address.GetAddressBytes());
                    r.AddRange(new byte[] { 255, 0, 0, 0, 0, 0, 0, 0, 0x02, 0, 0, 0, 0, 1, 0, 0, 0, 0, 239, 255, 0, 1 });
                    r.AddRange(new byte[] { 18, 1, 1 }); // SD card status: inserted
                    r.AddRange(new byte[] { 3, 2, 0x30, 0x39 }); // Registration: serial 12345
                    DateTime clock = DateTime.Now + state.ClockOffset;
                    r.AddRange(new byte[] { 7, 7, (byte)clock.Day, (byte)clock.Month, (byte)(clock.Year - 2000), (byte)clock.DayOfWeek, (byte)clock.Hour, (byte)clock.Minute, (byte)clock.Second });
                    r.Add(8);
                    r.Add((byte)state.Schedules.Length);
                    r.AddRange(state.Schedules);
                    byte[] types = Encoding.ASCII.GetBytes("WS2811,WS2801");
                    r.Add(10);
                    r.Add((byte)types.Length);
                    r.AddRange(types);
                    // Parallel pixel outputs: type, pixels per output, outputs, LEDs per pixel,
                    // RGB order and brightness of each, start index, licensed, maximum, max LEDs,
                    // max outputs, refresh rate, min, max
                    r.AddRange(new byte[] { 11, 23, 0, 0, 50, 4, 3, 0, 0, 0, 0, 100, 100, 100, 100, 1, 0x02, 0xA8, 0x04, 0x00, 4, 8, 40, 20, 50 });
                }
                // serial: no checksum (a stray trailing byte is read as a block); Ethernet: one is needed
                Send(r.ToArray(), ethernet);
                return;
            }
            if (ethernet)
            {
                r.AddRange(new byte[] { 4, 1, 8, 0, 0x01, 0x54 }); // type no, outputs, inputs, max LEDs
                r.AddRange(Fixed(state.Type, 8));
                r.AddRange(Fixed(state.Firmware, 8));
                byte[] ip = ((IPEndPoint)LocalEndPoint).Address.GetAddressBytes();
                r.AddRange(ip);
                r.AddRange(new byte[] { 255, 0, 0, 0, 0, 0, 0, 0, 0x02, 0, 0, 0, 0, 1, 239, 255, 0, 1 });
                r.AddRange(Fixed(state.Name, 20));
                for (int o = 0; o < 8; o++)
                    r.AddRange(new byte[] { 0x01, 0x54, 0, 1, 0, 6, 0 }); // channels, per channel, type, RGB order, source
                r.AddRange(new byte[] { 0x30, 0x39, 0x02, 0xA8 }); // serial 12345, licensed pixels 680
                r.Add((byte)state.VirtualOutputs); // virtual outputs: id, mapped output, start, per channel, channels
                for (int o = 0; o < state.VirtualOutputs; o++)
                    r.AddRange(new byte[] { (byte)(o + 1), (byte)(o % 8 + 1), 0, 0, 0, 1, 0, 0 });
                r.AddRange(new byte[] { 40, 20, 50 }); // frame rate, min, max
                r.AddRange(new byte[] { 25, 10, 40, 45, 70 }); // temperatures
                r.Add(0); // flags
                Send(r.ToArray());
                return;
            }
            r.Add(4);
            r.AddRange(Fixed(state.Type, 8));
            r.AddRange(Fixed(state.Firmware, 8));
            r.AddRange(new byte[] { (byte)(state.Rgb ? 1 : 0), 8, 0, 0, 0 }); // flags (RGB), outputs, checksum/framing/overrun errors
            r.AddRange(state.Config);
            r.Add(0);
            r.AddRange(Fixed(state.Name, 10));
            r.AddRange(new byte[] { (byte)Directory.GetFiles(state.SdDir).Length, 25, 10, 40 }); // sequences, temperatures
            Send(r.ToArray());
        }

        protected virtual EndPoint LocalEndPoint { get { return null; } }

        void ListFiles(string folder, string filter)
        {
            string pattern = string.IsNullOrEmpty(filter) ? "*.*" : filter;
            string dir = Path.Combine(state.SdDir, folder.Trim('/'));
            if (!Directory.Exists(dir))
                return;
            // folders first (attribute 0x10), then files
            foreach (string f in Directory.GetDirectories(dir).OrderBy(x => x).Concat(Directory.GetFiles(dir, pattern).OrderBy(x => x)))
            {
                var info = new FileInfo(f);
                bool folderEntry = Directory.Exists(f);
                List<byte> r = new List<byte> { Unit, 0x81, (byte)(folderEntry ? 0x10 : 0) };
                r.AddRange(BitConverter.GetBytes((uint)(folderEntry ? 0 : info.Length)));
                r.AddRange(BitConverter.GetBytes((uint)0));
                r.AddRange(Encoding.ASCII.GetBytes(info.Name));
                Send(r.ToArray());
            }
        }

        void CreateFile(string name)
        {
            if (writing != null)
                writing.Close();
            writingName = Path.GetFileName(name);
            writing = new FileStream(Path.Combine(state.SdDir, writingName), FileMode.Create);
            expectedSeq = 1;
            Program.Print("SDCREATE " + writingName);
            Send(new byte[] { Unit, 0x83, 0 });
        }

        void FileBlock(byte[] m)
        {
            // flags, seq, data..., checksum
            byte flags = m[2];
            byte seq = m[3];
            if (writing == null)
            {
                Send(new byte[] { Unit, 0x83, 1 });
                return;
            }
            if (Checksum(m, 0, m.Length - 1) != m[m.Length - 1])
            {
                Program.Print("SDBLOCK " + seq + " BADCHECKSUM");
                Send(new byte[] { Unit, 0x83, 1 });
                return;
            }
            if (seq == (byte)(expectedSeq - 1))
            {
                Send(new byte[] { Unit, 0x83, 0 }); // a resent block already written
                return;
            }
            if (seq != expectedSeq)
            {
                Send(new byte[] { Unit, 0x83, 1 });
                return;
            }
            writing.Write(m, 4, m.Length - 5);
            expectedSeq++;
            if ((flags & 0x80) != 0)
            {
                long size = writing.Length;
                writing.Close();
                writing = null;
                Program.Print("SDFILE " + writingName + " " + size);
            }
            Send(new byte[] { Unit, 0x83, 0 });
        }

        void ReadFile(string name)
        {
            string path = Path.Combine(state.SdDir, Path.GetFileName(name));
            if (!File.Exists(path))
            {
                Program.Print("SDREAD " + name + " MISSING");
                return;
            }
            byte[] data = File.ReadAllBytes(path);
            byte seq = 0;
            int pos = 0;
            do
            {
                int len = Math.Min(1024, data.Length - pos);
                bool last = pos + len >= data.Length;
                seq++;
                // unit, type, seq, flags, data (the serial host checks a checksum after the data;
                // over Ethernet the data runs up to the end byte)
                List<byte> r = new List<byte> { Unit, 0x84, seq, (byte)(last ? 0x80 : 0) };
                r.AddRange(data.Skip(pos).Take(len));
                int tries = 0;
                bool ok = false;
                while (!ok && tries++ < 5)
                {
                    readAck.Reset();
                    Send(r.ToArray(), !ethernet);
                    ok = readAck.WaitOne(2000) && readAckResult == 0;
                }
                if (!ok)
                {
                    Program.Print("SDREAD " + name + " FAILED");
                    return;
                }
                pos += len;
            } while (pos < data.Length);
            Program.Print("SDREAD " + name + " " + data.Length);
        }
    }

    /// <summary>RS-485 over a pty: SOM 0x80, EOM 0x81, ESC 0x7F before any inner 0x7F/0x80/0x81.</summary>
    class SerialController : Controller
    {
        readonly string path;
        FileStream input, output;

        public SerialController(State state, byte unit, string path) : base(state, unit, false)
        {
            this.path = path;
        }

        public override void Start()
        {
            input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        void ReadLoop()
        {
            List<byte> frame = null;
            bool escaped = false;
            byte[] buf = new byte[4096];
            int n;
            while ((n = input.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    if (escaped)
                    {
                        escaped = false;
                        if (frame != null)
                            frame.Add(b);
                    }
                    else if (b == 0x7F)
                        escaped = true;
                    else if (b == 0x80)
                        frame = new List<byte>();
                    else if (b == 0x81)
                    {
                        if (frame != null)
                        {
                            try { Handle(frame.ToArray()); }
                            catch (Exception ex) { Program.Print("ERROR " + ex.Message); }
                        }
                        frame = null;
                    }
                    else if (frame != null)
                        frame.Add(b);
                }
            }
        }

        public override void Send(byte[] msg, bool checksum = false)
        {
            List<byte> f = new List<byte> { 0x80 };
            byte[] body = checksum ? msg.Concat(new[] { Checksum(msg, 0, msg.Length) }).ToArray() : msg;
            foreach (byte b in body)
            {
                if (b == 0x7F || b == 0x80 || b == 0x81)
                    f.Add(0x7F);
                f.Add(b);
            }
            f.Add(0x81);
            lock (output)
            {
                output.Write(f.ToArray(), 0, f.Count);
                output.Flush();
            }
        }
    }

    /// <summary>
    /// Ethernet: UDP port 11000 at the given address, and the discovery group 224.0.0.0 joined on
    /// that address's interface. Replies go from the address to the sender of the request.
    /// </summary>
    class UdpController : Controller
    {
        readonly IPAddress address;
        UdpClient unicast, multicast;
        readonly object sendLock = new object();

        public UdpController(State state, IPAddress address) : base(state, 1, true)
        {
            this.address = address;
        }

        protected override EndPoint LocalEndPoint { get { return unicast.Client.LocalEndPoint; } }

        static UdpClient Bind(IPAddress a)
        {
            var u = new UdpClient();
            u.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            u.Client.Bind(new IPEndPoint(a, 11000));
            return u;
        }

        public override void Start()
        {
            unicast = Bind(address);
            IPAddress group = IPAddress.Parse("224.0.0.0");
            multicast = Bind(group);
            IPAddress iface = IPAddress.IsLoopback(address) ? IPAddress.Loopback : address;
            multicast.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group, iface));
            new Thread(() => ReadLoop(unicast)) { IsBackground = true }.Start();
            new Thread(() => ReadLoop(multicast)) { IsBackground = true }.Start();
        }

        void ReadLoop(UdpClient u)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] d;
                try { d = u.Receive(ref from); }
                catch (Exception) { return; }
                if (from.Address.Equals(address) || d.Length < 4 || d[0] != 0x80 || d[d.Length - 1] != 0x81)
                    continue;
                try
                {
                    lock (sendLock)
                        replyTo = from;
                    Handle(d.Skip(1).Take(d.Length - 2).ToArray());
                }
                catch (Exception ex) { Program.Print("ERROR " + ex.Message); }
            }
        }

        public override void Send(byte[] msg, bool checksum = false)
        {
            List<byte> f = new List<byte> { 0x80 };
            f.AddRange(msg);
            if (checksum)
                f.Add(Checksum(msg, 0, msg.Length));
            f.Add(0x81);
            IPEndPoint to;
            lock (sendLock)
                to = replyTo;
            if (to != null)
                unicast.Send(f.ToArray(), f.Count, to);
        }
    }
}
