using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorvoDex.DeviceManager;
using LorvoDex.Protocols;
using Xunit;
using Settings = LorvoDex.DeviceManager.Properties.Settings;

namespace LorvoDex.Tests
{
    /// <summary>
    /// DeviceManager's main window opened on a configured serial network (the driver set past the
    /// app-key check by the test) to the stand-in controller, unit 5 on a pty: the output tests of a
    /// controller with plain channels, the fade curves of a DC24C, the WiFi scan and the LCD test of
    /// a controller that answers with identity blocks. Runs under the pty modem-line shim
    /// (SerialUnderPtyShimTests starts it).
    /// </summary>
    [Collection("Protocols")]
    public class DeviceManagerSerialWindowTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private readonly ControllerStandInProcess standIn;
        private readonly LorvoDex_v1 net;
        private DeviceManagerV2 form;

        public DeviceManagerSerialWindowTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
            standIn.Clear();
            // no Ethernet network may be opened here, outside the stand-in's namespace
            foreach (string id in Manager.GetNetworkIds().Where(i => Manager.GetNetwork(i) is LorvoDex_v1_Ethernet).ToList())
                Manager.RemoveNetwork(id);
            Settings.Default.ControllerId = ControllerStandInProcess.SerialId;
            Settings.Default.Diagnostics = true;
            net = NetworkConfigTests.SerialBehindKeyCheck("DmSerial", standIn.HostPort, 57600);
            Manager.RemoveNetwork("DmSerial");
            Manager.AddNetwork(net, "DmSerial");
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Close();
                form.Dispose();
            }
            net.Close();
            Manager.RemoveNetwork("DmSerial");
            standIn.Clear();
            standIn.Command("rgb on");
            standIn.Command("type DC08A");
            standIn.Command("identify long");
            standIn.WaitFor("IDENTIFY long");
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Brings the tab holding the control to the front.</summary>
        private static T Show<T>(Control screen, string name) where T : Control
        {
            T control = Find<T>(screen, name);
            for (Control p = control; p != null; p = p.Parent)
                if (p is TabPage && p.Parent is TabControl)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            return control;
        }

        private static void Press(Control screen, string name)
        {
            Show<Button>(screen, name).PerformClick();
        }

        /// <summary>
        /// Opens the window on the serial network: choosing the network identifies the controller
        /// and shows the screen that fits its reply.
        /// </summary>
        private T Open<T>() where T : Control
        {
            form = new DeviceManagerV2(false);
            form.Show();
            Find<ComboBox>(form.SerialPanel, "cbPorts").SelectedItem = "DmSerial";
            Assert.True(Wait.Until(() => form.DetailsControl != null, 5000), "stand-in: " + string.Join(" / ", standIn.Lines));
            return Assert.IsType<T>(form.DetailsControl);
        }

        private bool Sent(string pattern)
        {
            return Wait.Until(() => standIn.Lines.Any(l => Regex.IsMatch(l, pattern)));
        }

        [SerialFact]
        public void OnOffFadeEffectAndChaseOfAChannelController()
        {
            standIn.Command("rgb off");
            standIn.Command("identify long");   // printed once "rgb off" is taken
            standIn.WaitFor("IDENTIFY long");
            StandardRS485Control screen = Open<StandardRS485Control>();
            Control outputs = (Control)FormScript.Field(screen, "gbChannels");
            for (Control p = outputs; p != null; p = p.Parent)
                if (p is TabPage && p.Parent is TabControl)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            Assert.True(outputs.Visible);
            Assert.False(((Control)FormScript.Field(screen, "gbRGBBrightness")).Visible);

            CheckBox[] channels = ((Control)FormScript.Field(screen, "flbCheckboxContainer")).Controls.OfType<CheckBox>().ToArray();
            Assert.Equal(8, channels.Length);
            channels[0].Checked = true;
            channels[2].Checked = true;
            Press(screen, "bnOn");
            Assert.True(Wait.Until(() => standIn.Lines.Count(l => l.StartsWith("LEVEL ")) == 2));
            Assert.Equal(new[] { "LEVEL 1 255", "LEVEL 3 255" }, standIn.Lines.Where(l => l.StartsWith("LEVEL ")));
            Press(screen, "bnOff");
            standIn.WaitFor("LEVEL 3 0");

            Press(screen, "bnFadeUp");
            Assert.True(Sent("^RX (4[89]|5[0-9]) "), string.Join(" / ", standIn.Lines));
            Show<CheckBox>(screen, "rbTwinkle").Checked = true;
            Press(screen, "bnEffect");
            Assert.True(Sent("^RX 3[2-7] .* 03 "), string.Join(" / ", standIn.Lines));

            // the chase lights one channel after another
            standIn.Clear();
            Press(screen, "bnStartTest");
            Assert.True(Wait.Until(() => standIn.Lines.Count(l => l.StartsWith("LEVEL ") && l.EndsWith(" 255")) >= 3, 3000));
            Press(screen, "bnStartTest");
            Assert.Equal(new[] { "LEVEL 0 255", "LEVEL 1 255", "LEVEL 2 255" }, standIn.Lines.Where(l => l.StartsWith("LEVEL ") && l.EndsWith(" 255")).Take(3));
        }

        [SerialFact]
        public void FadeCurvesLoadAndSave()
        {
            standIn.Command("type DC24C");
            standIn.Command("identify long");
            standIn.WaitFor("IDENTIFY long");
            StandardRS485Control screen = Open<StandardRS485Control>();
            // the screen reads the four curves and then the output mapping the controller holds
            DataGridView mapping = Show<DataGridView>(screen, "dataGridViewX1");
            Assert.True(Wait.Until(() => "Curve 4".Equals(mapping.Rows[4].Cells[1].Value), 5000), string.Join(" / ", standIn.Lines));
            Assert.Equal(new object[] { "Linear", "Curve 1", "Curve 2", "Curve 3", "Curve 4", "Linear" }, Enumerable.Range(0, 6).Select(i => mapping.Rows[i].Cells[1].Value));

            mapping.Rows[0].Cells[1].Value = "Curve 2";
            using (var script = new FormScript())
            {
                script.Answer("Save Completed", "OK");
                Press(screen, "bnSaveCurves");
                Assert.True(Wait.Until(() => script.Finished, 5000), string.Join(" / ", standIn.Lines));
            }
            // the mapping goes after the four curves
            Assert.StartsWith("CURVEMAPPING 02 01 02 03 04 00", standIn.WaitFor("CURVEMAPPING"));
            Assert.Equal(new[] { "CURVE 1", "CURVE 2", "CURVE 3", "CURVE 4" }, standIn.Lines.Where(l => l.StartsWith("CURVE ")).Select(l => l.Substring(0, 7)));
        }

        [SerialFact]
        public void WifiScanAndLcdTestOfABlocksController()
        {
            standIn.Command("identify blocks");
            standIn.WaitFor("IDENTIFY blocks");
            SDCard2Control screen = Open<SDCard2Control>();

            using (var script = new FormScript())
            {
                script.On<WifiScanSSIDForm>(f =>
                {
                    FormScript.Find<ListBox>(f, "lbAccessPoints").SelectedIndex = 0;
                    FormScript.Find<Button>(f, b => b.Text == "OK").PerformClick();
                }, f => FormScript.Find<ListBox>(f, "lbAccessPoints").Items.Count == 2);
                // nothing shows the WiFi tab (no WiFi block is displayed): its Scan button is
                // clicked where it stands
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FormScript.Field(screen, "bnScanSSID"), new object[] { EventArgs.Empty });
            }
            Assert.True("HomeNet" == ((TextBox)FormScript.Field(screen, "tbSSID")).Text, string.Join(" / ", standIn.Lines) + " forms: " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.Text)));

            using (var script = new FormScript())
            {
                script.On<LCDSettingsTestForm>(f => FormScript.Find<Button>(f, b => b.Text == "Down").PerformClick(), f => FormScript.Find<Label>(f, "lbLine2").Text == "Brightness")
                    .On<LCDSettingsTestForm>(f => f.Close(), f => FormScript.Find<Label>(f, "lbLine2").Text == "Show Mode");
                Press(screen, "btxLCDSettingsTest");
            }
            standIn.WaitFor("RX 194 02");
        }
    }
}
