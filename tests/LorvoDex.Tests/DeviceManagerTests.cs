/*
 * Drives the DeviceManager forms in-process against a local DeviceServices.Server on a free
 * loopback port. xUnit makes a new instance for each test, so the server and firmware folder set
 * up in the constructor last for one test, and Dispose stops the server and deletes the folder.
 * The constructor points the licence and firmware URLs in Settings.Default at that server before
 * any form is built. Tests then run the WinForms message loop with PumpUntil while replies arrive.
 * The serial and fade-curve tests never contact the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.DeviceManager;
using Xunit;
using Settings = LorvoDex.DeviceManager.Properties.Settings;

namespace LorvoDex.Tests
{
    /// <summary>
    /// DeviceManager (009) jobs: opening a serial network (refused by the app-key check), device
    /// registration against the licence-server stand-in, the firmware update check against the
    /// firmware-service stand-in.
    /// </summary>
    public class DeviceManagerTests : IDisposable
    {
        private readonly DeviceServices.Server services;
        private readonly string firmwareDir;
        private readonly int port;

        public DeviceManagerTests()
        {
            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once so
            // the server can bind that same port, and the port number also gives each instance its
            // own firmware folder name.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            firmwareDir = Path.Combine(Path.GetTempPath(), "dm-firmware-" + port);
            Directory.CreateDirectory(firmwareDir);
            services = new DeviceServices.Server(port, firmwareDir);
            services.Start();
            // Both URLs go into the process-wide Settings.Default, so every form built afterwards
            // reaches this server until something changes them.
            Settings.Default.LicenceServiceUrl = "http://127.0.0.1:" + port + "/licencing/webservice/Device.asmx";
            Settings.Default.FirmwareUpdateUrl = "http://127.0.0.1:" + port + "/firmware/";
        }

        public void Dispose()
        {
            services.Stop();
            Directory.Delete(firmwareDir, true);
        }

        /// <summary>
        /// Searches the whole control tree by name and returns the first match of type T; First
        /// throws when there is none, which fails the test.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>
        /// Checks done and, between checks, runs queued window messages so that replies posted to
        /// the UI thread can land. On timeout it returns quietly and the caller's assertion reports
        /// the failure; with the default 10000 ms and 20 ms sleeps, that is up to about 500 checks.
        /// </summary>
        private static void PumpUntil(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void SerialNetworkIsRefusedByTheAppKeyCheckAndSaysSo()
        {
            using (DialogCloser closer = new DialogCloser())
            using (DeviceManagerV2 form = new DeviceManagerV2(true))
            {
                form.Show();
                ComboBox ports = Find<ComboBox>(form, "cbPorts");
                Assert.Contains(ports.Items.Cast<string>(), p => p.StartsWith("/dev/tty"));
                Find<ComboBox>(form, "cbPortBaud").SelectedItem = "57600";
                // Selecting a port once the baud rate is set starts the open attempt, which must
                // end in a dialog titled Error and leave no network on the serial panel.
                ports.SelectedIndex = 0;

                PumpUntil(() => closer.Titles.Contains("Error"), 5000);
                Assert.Contains("Error", closer.Titles);
                Assert.Null(form.SerialPanel.Network);
            }
        }

        [Fact]
        public void FadeCurveReadFromTheControllerIsSavedBackUnchanged()
        {
            // a curve that starts at 20 and rises to 255, as RequestCurveData delivers it
            byte[] data = Enumerable.Range(0, 256).Select(i => (byte)(20 + i * 235 / 255)).ToArray();
            using (FadeCurve curve = new FadeCurve { Size = new System.Drawing.Size(381, 255) })
            {
                // Integer division gives 20 at i = 0, 255 at i = 255 and 137 at i = 128 (20 +
                // 30080 / 255). The loop below lets each of the 256 samples read back differ by at
                // most one.
                curve.SetPoints(data);
                byte[] points = curve.GetPoints();
                Assert.Equal(256, points.Length);
                for (int i = 0; i < points.Length; i++)
                    Assert.True(Math.Abs(points[i] - data[i]) <= 1, "sample " + i + ": " + points[i] + " for " + data[i]);
            }
        }

        [Fact]
        public void OnlineRegistrationIsRefusedAndTheFormSaysSo()
        {
            using (DeviceRegistrationForm form = new DeviceRegistrationForm(null, "127.0.0.1", "PX8", "V1.20", 1234))
            {
                form.Show();
                Find<TextBox>(form, "tbEmail").Text = "owner@example.org";
                // Mono's HTTP client can resume on the caller's WinForms context, which the form's
                // blocking service call holds until its timeout: the click runs without one.
                SynchronizationContext context = SynchronizationContext.Current;
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(null);
                try { Find<Button>(form, "bnOnline").PerformClick(); }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; SynchronizationContext.SetSynchronizationContext(context); }

                // The status must show the server's refusal text word for word, while the form
                // stays open with no dialog result.
                Assert.Equal(DeviceServices.Program.RefusalText, form.StatusText);
                Assert.True(form.Visible);
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void FirmwareCheckLabelShowsWhatTheServiceAnswers()
        {
            // The firmware folder answers for model DC24C with version V1.05 and a file name. The
            // first form reports V1.01, which is older, so it must offer the update and enable
            // Download.
            File.WriteAllText(Path.Combine(firmwareDir, "DC24C.txt"), "V1.05\nDC24C_V105.hex\n");
            using (FirmwareUpdate form = new FirmwareUpdate(null, "3", "DC24C", "V1.01"))
            {
                form.Show();
                // The wait stops on either wording, so a wrong answer fails at Assert.Equal
                // instead of running out the timeout.
                PumpUntil(() => form.LatestText.StartsWith("New") || form.LatestText.StartsWith("Latest"));
                Assert.Equal("New firmware V1.05 is available for this device.", form.LatestText);
                Assert.True(Find<Control>(form, "bnDownload").Enabled);
            }

            // Installed firmware that is as new as the service's is reported as the latest.
            using (FirmwareUpdate form = new FirmwareUpdate(null, "3", "DC24C", "V1.05"))
            {
                form.Show();
                PumpUntil(() => form.LatestText.StartsWith("New") || form.LatestText.StartsWith("Latest"));
                Assert.Equal("Latest firmware V1.05 is installed.", form.LatestText);
            }
        }
    }
}
