using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Runs the stand-in controller (stubs/ControllerStandIn) for a test class: Ethernet on
    /// 127.0.0.2:11000 and serial on one end of a socat pty pair (HostPort is the other end).
    /// Its stdout lines say what it received. The stand-in and every socket the code under test
    /// opens through InNamespace live in a private network namespace (loopback only, multicast
    /// routed to it), so discovery and polls never leave this machine. Needs root.
    /// </summary>
    public sealed class ControllerStandInProcess : IDisposable
    {
        public const string Address = "127.0.0.2";
        public const byte SerialId = 5;
        public string Dir;
        public string SdDir;
        public string HostPort;
        private Process socat;
        private Process standIn;
        private readonly List<string> lines = new List<string>();

        [DllImport("libc", SetLastError = true)]
        private static extern int unshare(int flags);
        [DllImport("libc")]
        private static extern int syscall(int number);
        private const int CLONE_NEWNET = 0x40000000;
        private const int SYS_gettid = 186;
        private string nsPath;
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public ControllerStandInProcess()
        {
            // Threads inherit the namespace of the thread that creates them: the runtime's shared
            // threads (process watcher, socket selector, timer) are started here first, so none of
            // them is ever created from inside the private namespace.
            Run("true", "");
            using (var warm = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0)))
                warm.BeginReceive(r => { }, null);
            using (var started = new ManualResetEvent(false))
            using (new Timer(o => started.Set(), null, 0, Timeout.Infinite))
                started.WaitOne(1000);

            new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
            // the namespace thread only leaves the namespace and later opens sockets in it; every
            // process is started from here and joins the namespace through nsenter
            InNamespace(() =>
            {
                Assert.True(unshare(CLONE_NEWNET) == 0, "a private network namespace needs root (unshare failed: " + Marshal.GetLastWin32Error() + ")");
                nsPath = "/proc/" + Process.GetCurrentProcess().Id + "/task/" + syscall(SYS_gettid) + "/ns/net";
            });
            Start();
            standIn.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) { lines.Add(e.Data); Monitor.PulseAll(lines); } };
            standIn.BeginOutputReadLine();
            WaitFor("READY", 10000);
        }

        /// <summary>Runs the action on the thread that owns the private network namespace.</summary>
        public void InNamespace(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEvent(false))
            {
                work.Add(() => { try { action(); } catch (Exception ex) { error = ex; } done.Set(); });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        private static void Run(string file, string args)
        {
            using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
                p.WaitForExit();
        }

        private void Start()
        {
            Run("nsenter", "--net=" + nsPath + " ip link set lo up");
            Run("nsenter", "--net=" + nsPath + " ip route add 224.0.0.0/4 dev lo");
            Dir = Path.Combine(Path.GetTempPath(), "h015-ctrl-" + Guid.NewGuid().ToString("N"));
            SdDir = Path.Combine(Dir, "sd");
            Directory.CreateDirectory(SdDir);
            HostPort = Path.Combine(Dir, "host");
            string devPort = Path.Combine(Dir, "dev");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + HostPort + " pty,raw,echo=0,link=" + devPort) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(HostPort) && File.Exists(devPort)); i++)
                Thread.Sleep(20);

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControllerStandIn.exe");
            standIn = Process.Start(new ProcessStartInfo("nsenter", "--net=" + nsPath + " mono \"" + exe + "\" --serial " + devPort + " --udp " + Address + " --id " + SerialId + " --sd " + SdDir)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            });
        }

        /// <summary>Forgets what the stand-in printed so far.</summary>
        public void Clear()
        {
            lock (lines) lines.Clear();
        }

        public List<string> Lines
        {
            get { lock (lines) return new List<string>(lines); }
        }

        /// <summary>Waits for a line starting with prefix and returns it (fails after the timeout).</summary>
        public string WaitFor(string prefix, int timeoutMs = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (lines)
            {
                while (true)
                {
                    string l = lines.FirstOrDefault(x => x.StartsWith(prefix));
                    if (l != null)
                        return l;
                    int left = (int)(end - DateTime.Now).TotalMilliseconds;
                    Assert.True(left > 0, "stand-in never printed \"" + prefix + "\"; it printed:\n" + string.Join("\n", lines));
                    Monitor.Wait(lines, left);
                }
            }
        }

        public void Command(string line)
        {
            standIn.StandardInput.WriteLine(line);
            standIn.StandardInput.Flush();
        }

        public void Dispose()
        {
            try { Command("quit"); standIn.WaitForExit(2000); } catch (Exception) { }
            if (!standIn.HasExited) standIn.Kill();
            if (!socat.HasExited) socat.Kill();
            socat.WaitForExit(2000);
            try { Directory.Delete(Dir, true); } catch (Exception) { }
            work.CompleteAdding();
        }
    }

    /// <summary>Polls until the condition holds, pumping the test thread's window messages.</summary>
    static class Wait
    {
        public static bool Until(Func<bool> condition, int timeoutMs = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}
