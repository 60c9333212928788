using System;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.DeviceManager;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// DeviceManager's main window, opened on a configured Ethernet network, against the stand-in
    /// controller: discovery, the controller's screen, saving its settings, the RGB test pattern.
    /// </summary>
    [Collection("Protocols")]
    public class DeviceManagerWindowTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private const string Ctrl = ControllerStandInProcess.Address;
        private readonly ControllerStandInProcess standIn;
        private readonly DialogCloser closer;
        private readonly DeviceManagerV2 form;

        static DeviceManagerWindowTests()
        {
            // Pool threads made on demand by work queued inside the stand-in's namespace would stay
            // in it; enough idle ones made here first keep later tests' HTTP off that namespace.
            System.Threading.ThreadPool.SetMinThreads(16, 16);
            System.Threading.Tasks.Task.WaitAll(Enumerable.Range(0, 16).Select(i => System.Threading.Tasks.Task.Factory.StartNew(() => System.Threading.Thread.Sleep(200))).ToArray());
        }

        public DeviceManagerWindowTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
            standIn.Clear();
            // Opened the way the designer and the show player open it: on the networks configured
            // in Manager, here an Ethernet network whose sockets live in the stand-in's namespace.
            LorvoDex_v1_Ethernet net = new LorvoDex_v1_Ethernet("DmEth", "");
            standIn.InNamespace(net.Open);
            Manager.RemoveNetwork("DmEth");
            Manager.AddNetwork(net, "DmEth");
            form = new DeviceManagerV2(false);
            form.Show();
            closer = new DialogCloser();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            closer.Dispose();
            Manager.RemoveNetwork("DmEth");
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Selects the stand-in in the controller list, which opens its screen.</summary>
        private Eth08Details OpenController()
        {
            ListView found = Find<ListView>(form, "lvControllers");
            Assert.True(Wait.Until(() => found.Items.Cast<ListViewItem>().Any(i => i.Text == "Ethernet" && i.SubItems[1].Text == Ctrl), 5000),
                "the stand-in was not listed: " + string.Join(" / ", standIn.Lines));
            found.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == Ctrl).Selected = true;
            Wait.Until(() => form.DetailsControl != null);
            return Assert.IsType<Eth08Details>(form.DetailsControl);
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

        [Fact]
        public void WindowListsTheControllerAndShowsItsScreen()
        {
            Eth08Details screen = OpenController();
            Assert.Equal("StandIn", Find<TextBox>(screen, "tbName").Text);
        }

        [Fact]
        public void SavedSettingsReachTheControllerWithinItsPixelLicence()
        {
            Eth08Details screen = OpenController();
            Find<TextBox>(screen, "tbName").Text = "Porch";
            Find<TextBox>(screen, "tbMulticast").Text = "224.1.2.3";

            // eight outputs of 340 channels are more than the 680 licensed: nothing is sent
            Press(screen, "bnSave");
            Assert.Contains("Licenced Channels Exceeded", closer.Titles);
            Assert.False(Wait.Until(() => standIn.Lines.Any(l => l.StartsWith("RX 9 ")), 500));

            // with outputs 3 to 8 disabled the settings go out
            ListView outputs = Show<ListView>(screen, "lvOutputSettings");
            for (int i = 2; i < outputs.Items.Count; i++)
            {
                outputs.SelectedIndices.Clear();
                outputs.Items[i].Selected = true;
                Find<ComboBox>(screen, "cbPixelSource").SelectedItem = "Disabled";
            }
            Press(screen, "bnSave");
            Assert.True(Wait.Until(() => standIn.Lines.Any(l => l.StartsWith("RX 9 "))), "dialogs: " + string.Join(" / ", closer.Titles));
            string sent = standIn.WaitFor("RX 9 ");
            // address 127.0.0.2 first, the multicast address after mask, gateway and MAC, then the name
            Assert.StartsWith("RX 9 7f 00 00 02 ", sent);
            Assert.Contains("e0 01 02 03 50 6f 72 63 68 20", sent);
            Assert.Contains("Completed", closer.Titles);
        }

        [Fact]
        public void RgbTestPatternMovesOnePixelPerFrame()
        {
            Eth08Details screen = OpenController();
            Press(screen, "bnPlayPattern");
            Assert.True(Wait.Until(() => standIn.Lines.Count(l => l.StartsWith("RX 28 ")) >= 2, 5000));
            Press(screen, "bnPlayPattern");

            string[] frames = standIn.Lines.Where(l => l.StartsWith("RX 28 ")).Take(2).Select(l => l.Substring(6)).ToArray();
            // after "00 00 03 fc" (offset and length) come the pixels; the second frame is the first moved on by one pixel
            string[] first = frames[0].Split(' ').Skip(4).ToArray();
            string[] second = frames[1].Split(' ').Skip(4).ToArray();
            Assert.Equal(first.Skip(3).Take(30), second.Take(30));
            Assert.Equal(first.Take(3), second.Skip(second.Length - 3));
        }
    }
}
