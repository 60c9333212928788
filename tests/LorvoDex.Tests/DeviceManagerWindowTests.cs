using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.DeviceManager;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// DeviceManager's main window, opened on a configured Ethernet network, against the stand-in
    /// controller: discovery, the controller's screen, saving its settings, the RGB test pattern,
    /// export and import of its settings; for a controller that answers with identity blocks, its
    /// SD card, clock, schedules and pixel test.
    /// </summary>
    [Collection("Protocols")]
    public class DeviceManagerWindowTests : IClassFixture<ControllerStandInProcess>, IDisposable
    {
        private const string Ctrl = ControllerStandInProcess.Address;
        private readonly ControllerStandInProcess standIn;
        private readonly DialogCloser closer;
        private readonly DeviceManagerV2 form;
        private bool blocks;

        static DeviceManagerWindowTests()
        {
            // Pool threads made on demand by work queued inside the stand-in's namespace would stay
            // in it; enough idle ones made here first keep later tests' HTTP off that namespace.
            System.Threading.ThreadPool.SetMinThreads(16, 16);
            // Each task sleeps 200 ms and all sixteen run at once, so the pool has to create its
            // threads now, in this static constructor and outside the namespace, rather than later
            // inside it.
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
            // Clears any DmEth network an earlier test left behind before this one is registered.
            Manager.RemoveNetwork("DmEth");
            Manager.AddNetwork(net, "DmEth");
            form = new DeviceManagerV2(false);
            form.Show();
            // Made after the window is shown: the closer treats every form already open as known,
            // so it leaves the main window alone and closes only dialogs that appear later.
            closer = new DialogCloser();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            closer.Dispose();
            Manager.RemoveNetwork("DmEth");
            standIn.Command("virtual 20");
            if (blocks)
            {
                standIn.Command("identify long");
                standIn.WaitFor("IDENTIFY long");
            }
        }

        /// <summary>
        /// Searches all nested children; First throws if no control of that name and type exists.
        /// </summary>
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
            // Selecting the row is what makes the window build its DetailsControl; the wait that
            // follows may time out, and IsType then fails on null or on a different screen type.
            found.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == Ctrl).Selected = true;
            Wait.Until(() => form.DetailsControl != null);
            return Assert.IsType<Eth08Details>(form.DetailsControl);
        }

        /// <summary>
        /// Has the stand-in answer with identity blocks, refreshes the Ethernet list and opens the
        /// screen that fits the new reply.
        /// </summary>
        private SDCard2Control OpenBlocksController()
        {
            OpenController();
            standIn.Command("identify blocks");
            standIn.WaitFor("IDENTIFY blocks");
            // Set before anything else can fail, so Dispose still restores the long replies.
            blocks = true;
            Press(form.EthernetPanel, "bnRefresh");
            ListView found = Find<ListView>(form, "lvControllers");
            // The row's Tag turns into an EventIdentityResponceGeneric only once the refreshed
            // blocks reply has been parsed, which tells the new reply apart from the old one.
            Assert.True(Wait.Until(() => found.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == Ctrl && i.Tag is EventIdentityResponceGeneric), 5000));
            found.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == Ctrl).Selected = true;
            Wait.Until(() => form.DetailsControl is SDCard2Control);
            return Assert.IsType<SDCard2Control>(form.DetailsControl);
        }

        /// <summary>A transfer form has ended once its button reads Close.</summary>
        private static bool Done(Form transfer)
        {
            // Given to FormScript.On as the condition for acting on a transfer form; CloseTransfer
            // is the action then taken.
            return FormScript.Find<Button>(transfer, "bnCancel").Text == "Close";
        }

        private static void CloseTransfer(Form transfer)
        {
            FormScript.Find<Button>(transfer, "bnCancel").PerformClick();
        }

        private static string[] Names(ListView files)
        {
            return files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private static void Select(ListView files, string name)
        {
            files.SelectedItems.Clear();
            files.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        /// <summary>Brings the tab holding the control to the front.</summary>
        private static T Show<T>(Control screen, string name) where T : Control
        {
            T control = Find<T>(screen, name);
            // Walks up through every parent and selects each enclosing tab, so a control inside
            // nested tabs becomes visible.
            for (Control p = control; p != null; p = p.Parent)
                if (p is TabPage && p.Parent is TabControl)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            return control;
        }

        private static void Press(Control screen, string name)
        {
            // PerformClick only clicks a button that can be selected, which needs it to be
            // visible, hence the tab is brought forward first.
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
            // The closer recorded the licence warning's title when it closed the box.
            Assert.Contains("Licenced Channels Exceeded", closer.Titles);
            // Wait.Until returns false on timeout, so a 500 ms silence with no "RX 9" line means
            // nothing was sent.
            Assert.False(Wait.Until(() => standIn.Lines.Any(l => l.StartsWith("RX 9 ")), 500));

            // with outputs 3 to 8 disabled the settings go out
            ListView outputs = Show<ListView>(screen, "lvOutputSettings");
            // Starting at index 2 leaves outputs 1 and 2 enabled: 2 × 340 = 680 channels, exactly
            // the licence.
            for (int i = 2; i < outputs.Items.Count; i++)
            {
                outputs.SelectedIndices.Clear();
                outputs.Items[i].Selected = true;
                // The source combo edits whichever output is selected, so each output is selected
                // in turn before its source is set.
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
        public void OutputThatDuplicatesALaterOutputKeepsShowingIt()
        {
            Eth08Details screen = OpenController();
            ListView outputs = Show<ListView>(screen, "lvOutputSettings");
            ComboBox source = Find<ComboBox>(screen, "cbPixelSource");
            outputs.SelectedIndices.Clear();
            outputs.Items[0].Selected = true;
            // Output 1 is made a duplicate of output 2, a later output.
            source.SelectedItem = "Duplicate Output 2";

            // output 2 is looked at, then output 1 again
            outputs.SelectedIndices.Clear();
            outputs.Items[1].Selected = true;
            outputs.SelectedIndices.Clear();
            outputs.Items[0].Selected = true;
            // Selecting another output and then output 1 again reloads the combo from output 1's
            // stored settings, so this checks the choice was kept and not only shown.
            Assert.Equal("Duplicate Output 2", source.SelectedItem);
            Assert.Equal("Duplicate 2", outputs.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void PixelTypeChosenIsSentAsItsTypeNumber()
        {
            Eth08Details screen = OpenController();
            Find<TextBox>(screen, "tbMulticast").Text = "224.1.2.3";
            ListView outputs = Show<ListView>(screen, "lvOutputSettings");
            ComboBox source = Find<ComboBox>(screen, "cbPixelSource");
            // Outputs 2 to 8 are disabled, so output 1's 340 channels stay within the 680 licensed
            // and the save goes through.
            for (int i = 1; i < outputs.Items.Count; i++)
            {
                outputs.SelectedIndices.Clear();
                outputs.Items[i].Selected = true;
                source.SelectedItem = "Disabled";
            }
            // the stand-in's firmware offers four types; the fourth is LPD PWM 8, type 8
            outputs.SelectedIndices.Clear();
            outputs.Items[0].Selected = true;
            ComboBox type = Find<ComboBox>(screen, "cbxPixelType");
            type.SelectedIndex = type.FindStringExact("LPD PWM 8");
            // Moving to output 2 and back makes the type combo reload from output 1's stored
            // settings.
            outputs.SelectedIndices.Clear();
            outputs.Items[1].Selected = true;
            outputs.SelectedIndices.Clear();
            outputs.Items[0].Selected = true;
            Assert.Equal("LPD PWM 8", type.Text);
            Press(screen, "bnSave");
            // output 1: 340 channels of 1 pixel, type, RGB order, source
            Assert.True(Wait.Until(() => standIn.Lines.Any(l => l.StartsWith("RX 9 "))), "dialogs: " + string.Join(" / ", closer.Titles));
            // 340 is 0x0154, sent as 01 54, and the chosen type 8 appears as 08.
            Assert.Contains("01 54 00 01 08 06 00 ", standIn.WaitFor("RX 9 "));
        }

        [Fact]
        public void RgbTestPatternMovesOnePixelPerFrame()
        {
            Eth08Details screen = OpenController();
            Press(screen, "bnPlayPattern");
            // Waits for at least two pattern frames before the second press toggles the pattern
            // off.
            Assert.True(Wait.Until(() => standIn.Lines.Count(l => l.StartsWith("RX 28 ")) >= 2, 5000));
            Press(screen, "bnPlayPattern");

            // Substring(6) strips the "RX 28 " prefix, leaving only the hex bytes.
            string[] frames = standIn.Lines.Where(l => l.StartsWith("RX 28 ")).Take(2).Select(l => l.Substring(6)).ToArray();
            // after "00 00 03 fc" (offset and length) come the pixels; the second frame is the first moved on by one pixel
            string[] first = frames[0].Split(' ').Skip(4).ToArray();
            string[] second = frames[1].Split(' ').Skip(4).ToArray();
            // A pixel is three bytes, so the second frame starts with the first frame's bytes from
            // the fourth on, and the first frame's leading pixel wraps round to the second frame's
            // end.
            Assert.Equal(first.Skip(3).Take(30), second.Take(30));
            Assert.Equal(first.Take(3), second.Skip(second.Length - 3));
        }

        [Fact]
        public void RgbTestPatternStoppedMidFrameLeavesThePixelsDark()
        {
            // as the screen starts it for a controller with eight outputs of 340 pixels, at 200 Hz:
            // the controller's throttle holds most frames back partway through
            var pattern = new RgbPattern1((LorvoDex_v1_Ethernet)Manager.GetNetwork("DmEth"));
            // Three runs give the stop several chances to land at a different point inside a
            // frame.
            for (int run = 0; run < 3; run++)
            {
                pattern.Start(Enumerable.Repeat(340, 8).ToList(), Ctrl, 200, false, false);
                // Forty raw packets show the pattern is running before it is stopped.
                Assert.True(Wait.Until(() => standIn.Lines.Count(l => l.StartsWith("RAW")) >= 40, 5000));
                pattern.Stop();
                // Eight blanking lines, matching the eight outputs passed to Start.
                Assert.True(Wait.Until(() => standIn.Lines.Count(l => l == "RGBALL 0 0 0") == 8, 5000));
                // no pattern data follows the blanking
                Assert.False(Wait.Until(() => standIn.Lines.SkipWhile(l => l != "RGBALL 0 0 0").Any(l => l.StartsWith("RAW")), 500));
                // Cleared so the next run counts its packets and blanking lines from zero.
                standIn.Clear();
            }
        }
    
        [Fact]
        public void ExportedSettingsImportBackIntoTheScreen()
        {
            // a controller that reports 10 virtual outputs: the file holds what it reports
            closer.Dispose();
            // Dispose sets 20 again afterwards.
            standIn.Command("virtual 10");
            standIn.Command("identify long");
            standIn.WaitFor("IDENTIFY long");
            Press(form.EthernetPanel, "bnRefresh");
            ListView found = Find<ListView>(form, "lvControllers");
            // Waits until the refreshed reply reports the 10 outputs, so the screen opens on the
            // new identity and not on a stale one.
            Assert.True(Wait.Until(() => found.Items.Cast<ListViewItem>().Any(i => i.Tag is LorvoDex_v1_Ethernet.EventIdentifyResponse
                && ((LorvoDex_v1_Ethernet.EventIdentifyResponse)i.Tag).VirtualOutputConfig.Count == 10), 5000));
            Eth08Details screen = OpenController();
            string file = Path.Combine(standIn.Dir, "porch.exp");
            using (var script = new FormScript())
            {
                script.OnTitle("Save As", d => FormScript.AnswerFileDialog(d, file));
                Press(screen, "bnExport");
            }
            // Every line reading exactly "StandIn" becomes "Garage", so a changed name in the
            // screen proves the import read the file.
            File.WriteAllLines(file, File.ReadAllLines(file).Select(l => l == "StandIn" ? "Garage" : l));

            using (var script = new FormScript())
            {
                script.OnTitle("Open", d => FormScript.AnswerFileDialog(d, file))
                    .Answer("Import", "OK");
                Press(screen, "bnImport");
            }
            Assert.Equal("Garage", Find<TextBox>(screen, "tbName").Text);
        }

        [Fact]
        public void SdCardListsOpensFoldersUploadsDownloadsDeletesAndPlays()
        {
            // Disposed so the closer does not close the Open, folder and delete dialogs this test
            // answers.
            closer.Dispose();
            string sd = standIn.SdDir;
            Directory.CreateDirectory(Path.Combine(sd, "shows"));
            File.WriteAllText(Path.Combine(sd, "shows", "xmas.seq"), "seq");
            // Bytes 0 to 255 repeating over 3000 bytes, so a reordered or dropped stretch would
            // change the content.
            byte[] song = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(sd, "song.wav"), song);
            string upload = Path.Combine(standIn.Dir, "upload.shp");
            File.WriteAllText(upload, "show data");
            // the folder dialog offers the folders under the desktop
            string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "dm-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                SDCard2Control screen = OpenBlocksController();
                ListView files = Show<ListView>(screen, "lvSDCardFiles");
                Press(screen, "bnOpenSDCard");
                Assert.True(Wait.Until(() => files.Items.Count == 2), "listed: " + string.Join(",", Names(files)));
                Assert.Equal(new[] { "shows", "song.wav" }, Names(files));
                Assert.Equal(0, files.Items[0].ImageIndex); // a folder

                // a folder opens on a double click, and a sequence in it plays on another
                Select(files, "shows");
                // The double click is sent at the row's own position, the way a user would click
                // it.
                FormScript.Mouse(files, "MouseDoubleClick", files.Items[0].Position);
                Assert.True(Wait.Until(() => Names(files).SequenceEqual(new[] { "xmas.seq" })), "listed: " + string.Join(",", Names(files)));
                Select(files, "xmas.seq");
                FormScript.Mouse(files, "MouseDoubleClick", files.Items[0].Position);
                standIn.WaitFor("STARTSEQUENCE xmas.seq");

                Press(screen, "bnOpenSDCard");
                Assert.True(Wait.Until(() => files.Items.Count == 2), "listed again: " + string.Join(",", Names(files)));
                using (var script = new FormScript())
                {
                    script.OnTitle("Open", d => FormScript.AnswerFileDialog(d, upload))
                        .On<SendFileForm>(CloseTransfer, Done);
                    Press(screen, "bnSendToSDCard");
                }
                // 9 is the length of "show data", the file's text written as single-byte
                // characters.
                standIn.WaitFor("SDFILE upload.shp 9", 5000);

                Select(files, "song.wav");
                using (var script = new FormScript())
                {
                    script.On<Form>(d =>
                    {
                        // Sets the tree's SelectedPath through reflection, searching non-public
                        // members as well, then presses OK.
                        TreeView tree = FormScript.Find<TreeView>(d, t => t.GetType().Name == "FolderBrowserTreeView");
                        tree.GetType().GetProperty("SelectedPath", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tree, target);
                        FormScript.Find<Button>(d, b => b.Text == "OK").PerformClick();
                    }, d => FormScript.Find<TreeView>(d, t => t.GetType().Name == "FolderBrowserTreeView") != null)
                        .On<GetFileForm>(CloseTransfer, Done);
                    Press(screen, "bnGetFromSDCard");
                }
                Assert.True(Wait.Until(() => File.Exists(Path.Combine(target, "song.wav")) && new FileInfo(Path.Combine(target, "song.wav")).Length == song.Length, 5000),
                    "downloaded: " + string.Join(",", Directory.GetFiles(target)) + "; stand-in: " + string.Join(" / ", standIn.Lines.Where(l => l.StartsWith("SD"))));
                Assert.Equal(song, File.ReadAllBytes(Path.Combine(target, "song.wav")));

                Select(files, "song.wav");
                using (var script = new FormScript())
                {
                    script.Answer("Confirm Delete", "Yes");
                    Press(screen, "bnDelete");
                }
                standIn.WaitFor("SDDELETE song.wav");
                Assert.False(File.Exists(Path.Combine(sd, "song.wav")));
            }
            finally
            {
                Directory.Delete(target, true);
                foreach (string f in Directory.GetFileSystemEntries(sd))
                {
                    if (Directory.Exists(f)) Directory.Delete(f, true); else File.Delete(f);
                }
            }
        }

        [Fact]
        public void SeveralSelectedSdFilesDownloadEachAsOnTheCard()
        {
            closer.Dispose();
            byte[][] songs = { Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray(), Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray() };
            string[] names = { "a.wav", "b.wav" };
            for (int i = 0; i < 2; i++)
                File.WriteAllBytes(Path.Combine(standIn.SdDir, names[i]), songs[i]);
            string target = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "dm-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                SDCard2Control screen = OpenBlocksController();
                ListView files = Show<ListView>(screen, "lvSDCardFiles");
                Press(screen, "bnOpenSDCard");
                Assert.True(Wait.Until(() => files.Items.Count == 2), "listed: " + string.Join(",", Names(files)));
                // Both files are selected, so a single request downloads the two.
                files.Items[0].Selected = files.Items[1].Selected = true;
                using (var script = new FormScript())
                {
                    script.On<Form>(d =>
                    {
                        TreeView tree = FormScript.Find<TreeView>(d, t => t.GetType().Name == "FolderBrowserTreeView");
                        tree.GetType().GetProperty("SelectedPath", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tree, target);
                        FormScript.Find<Button>(d, b => b.Text == "OK").PerformClick();
                    }, d => FormScript.Find<TreeView>(d, t => t.GetType().Name == "FolderBrowserTreeView") != null)
                        .On<GetFileForm>(CloseTransfer, Done);
                    Press(screen, "bnGetFromSDCard");
                }
                // Each file must arrive under its own name with its own bytes, not with the
                // other's.
                for (int i = 0; i < 2; i++)
                    Assert.Equal(songs[i], File.ReadAllBytes(Path.Combine(target, names[i])));
            }
            finally
            {
                Directory.Delete(target, true);
                foreach (string f in names)
                    File.Delete(Path.Combine(standIn.SdDir, f));
            }
        }

        [Fact]
        public void BlocksControllerScreenSaysWhenNewerFirmwareIsOffered()
        {
            // Binding port 0 lets the system pick a free port; the listener is stopped at once so
            // the services server can take that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File.WriteAllText(Path.Combine(standIn.Dir, "DC08A.txt"), "V1.05\nDC08A_V105.hex\n");
            var services = new DeviceServices.Server(port, standIn.Dir);
            services.Start();
            var settings = LorvoDex.DeviceManager.Properties.Settings.Default;
            string url = settings.FirmwareUpdateUrl;
            // Points the window's firmware check at the local server; the finally block restores
            // the old value.
            settings.FirmwareUpdateUrl = "http://127.0.0.1:" + port + "/firmware/";
            try
            {
                // the stand-in reports a DC08A on firmware 1.00
                Control label = Find<Control>(OpenBlocksController(), "lblFirmwareUpdateMsg");
                Assert.True(Wait.Until(() => label.Text != "", 5000));
                Assert.Equal("New firmware V1.05 is available for this device.", label.Text);
            }
            finally
            {
                services.Stop();
                settings.FirmwareUpdateUrl = url;
            }
        }

        [Fact]
        public void ClockSchedulesAndPixelTestOfABlocksController()
        {
            SDCard2Control screen = OpenBlocksController();
            // the stand-in's clock runs 90 minutes behind until it is set
            Assert.Equal("Time is incorrect - Please set time.", Show<Control>(screen, "lbDiffers").Text);
            DateTime now = DateTime.Now;
            Press(screen, "bnSetClock");
            string clock = standIn.WaitFor("RECORD 7 ");
            // Day, month and year less 2000 are each sent as two hex digits.
            Assert.StartsWith("RECORD 7 " + now.Day.ToString("x2") + " " + now.Month.ToString("x2") + " " + (now.Year - 2000).ToString("x2"), clock);
            // Once the clock has been set, the warning label becomes empty.
            Assert.Equal("", Find<Control>(screen, "lbDiffers").Text);

            // the first schedule as reported, then the scheduler switched off and saved
            DataGridView grid = Show<DataGridView>(screen, "dgvSchedules");
            Assert.Equal("18:00 - 23:00", grid.Rows[0].Cells[1].Value);
            Assert.Equal("Everyday", grid.Rows[0].Cells[2].Value);
            Assert.Equal("Play Continuous", grid.Rows[0].Cells[3].Value);
            Find<CheckBox>(screen, "cbEnableScheduler").Checked = false;
            Press(screen, "bnSaveConfig");
            // The 12 and 17 are 18 and 23 in hex, the hours of the 18:00 - 23:00 schedule shown in
            // the grid.
            Assert.StartsWith("RECORD 8 00 02 12 00 17 00 7f 01 00 00 01", standIn.WaitFor("RECORD 8 "));

            // pixel test: the third of 50 pixels of output 2 lit white, the others black
            Show<NumericUpDown>(screen, "nudOutput").Value = 2;
            Find<NumericUpDown>(screen, "nudPixel").Value = 3;
            Press(screen, "bnSetPixel");
            string raw = standIn.WaitFor("RX 28 ");
            // 0x96 is 150, the length in bytes of 50 pixels of three bytes; two black pixels (six
            // 00s) come before the third, lit ff ff ff.
            Assert.StartsWith("RX 28 00 00 00 96 00 00 00 00 00 00 ff ff ff 00 00 00", raw);
            // Four header bytes followed by the 150 pixel bytes.
            Assert.Equal(4 + 150, raw.Substring(6).Split(' ').Length);
        }
    }
}
