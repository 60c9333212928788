/*
 * Exercises ShowPlayer's own classes end to end: project save and reload, .shp headers, schedule
 * windows and the scheduler, a mode's choice of timed event, the registration form, idle sequences
 * and the pixel ticker. It also covers the main window's TCP status and LAN audio stream, and the
 * MQTT link against a local TLS broker. TempDir, FreePort and WriteShp build the files and ports
 * the tests share. Most tests wire a ShowScheduler and ShowController to each other before use and
 * close the controller at the end. Private fields and handlers are reached by reflection, and
 * DialogCloser keeps dialogs from blocking.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ShowPlayer;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// ShowPlayer.exe (part 011): project files, .shp files, schedules, the TCP status server and
    /// the MQTT link, through the program's own classes.
    /// </summary>
    [Collection("Protocols")]
    public class ShowPlayerTests
    {
        /// <summary>
        /// Each call makes a new folder named by a GUID, so tests never share files; the folders
        /// are not deleted.
        /// </summary>
        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free loopback port; the listener is stopped at once
        /// and only the number is returned.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ProjectSaveAndOpenKeepsShowsSchedulesAndEvents()
        {
            string dir = TempDir();
            ShowProject p = new ShowProject();
            p.Filename = Path.Combine(dir, "test.slp");
            // The ampersand in the title checks that the saved project escapes it and reads it
            // back.
            p.ShowDetails.Add(new ShowDetails() { Filename = Path.Combine(dir, "a.shp"), Title = "Carol & Bells", Artist = "Band", Duration = new TimeSpan(0, 3, 7) });
            // Every Schedule field set here is asserted after reopening, so each one must survive
            // the round trip.
            Schedule s = new Schedule() { Action = Schedule.EScheduleAction.PERIODIC, ScheduleType = Schedule.EScheduleType.DAY_OF_WEEK, DaysOfWeek = 21, ShowInterval = 15, StartTime = new Time("18:30"), EndTime = new Time("22:00"), Description = "evenings" };
            s.ShowFilenames.Add(Path.Combine(dir, "a.shp"));
            s.Events.Add(new DisplayMessageEvent() { EventType = Event.EEventType.Timed, MinutesPast = 20, Enabled = true, message = "hello" });
            p.Schedules.Add(s);
            p.Events.Add(new DisplayMessageEvent() { EventType = Event.EEventType.PreShow, Enabled = true, message = "starting" });
            // Save writes to p.Filename and reports success.
            Assert.True(p.Save());

            ShowProject q = new ShowProject();
            Assert.True(q.Open(p.Filename));
            Assert.Equal("Carol & Bells", q.ShowDetails.Single().Title);
            Schedule r = q.Schedules.Single();
            Assert.Equal(Schedule.EScheduleAction.PERIODIC, r.Action);
            Assert.Equal(Schedule.EScheduleType.DAY_OF_WEEK, r.ScheduleType);
            Assert.Equal(21, r.DaysOfWeek);
            Assert.Equal(15, r.ShowInterval);
            Assert.Equal("18:30", r.StartTime.ToString());
            Assert.Equal("22:00", r.EndTime.ToString());
            Assert.Equal("evenings", r.Description);
            // Only the file name is compared, not the full stored path.
            Assert.Equal("a.shp", Path.GetFileName(r.ShowFilenames.Single()));
            Assert.Equal(20, r.Events.Single().MinutesPast);
            Assert.Equal(Event.EEventType.PreShow, q.Events.Single().EventType);
        }

        [Fact]
        public void ProjectWithAmpersandsInPathsAndCommentsOpensAgain()
        {
            // A folder name with an ampersand, used in the show and idle-sequence paths.
            string dir = Path.Combine(TempDir(), "Rock & Roll");
            Directory.CreateDirectory(dir);
            ShowProject p = new ShowProject();
            // The project file goes in a different temp folder from the shows, so their paths
            // point outside the project's folder.
            p.Filename = Path.Combine(TempDir(), "test.slp");
            p.ShowDetails.Add(new ShowDetails() { Filename = Path.Combine(dir, "a.shp"), Title = "A", Duration = new TimeSpan(0, 1, 0) });
            p.InteractiveIdleSequences.Add(Path.Combine(dir, "idle.sho"));
            p.Events.Add(new PlayNextShowEvent() { EventType = Event.EEventType.PreShow, Enabled = true, Comment = "Lights & music" });
            Assert.True(p.Save());

            ShowProject q = new ShowProject();
            // a.shp and idle.sho are never written, so any dialog Open raises is closed instead of
            // blocking.
            using (new DialogCloser())
                Assert.True(q.Open(p.Filename));
            // The full path must come back unchanged, ampersand included.
            Assert.Equal(Path.Combine(dir, "a.shp"), q.ShowDetails.Single().Filename);
            Assert.Equal(Path.Combine(dir, "idle.sho"), q.InteractiveIdleSequences.Single());
            Assert.Equal("Lights & music", q.Events.Single().Comment);
        }

        [Fact]
        public void ShpFileIsAccepted()
        {
            // WriteShp stores name, media file, artist "Band" and 60000 ms, and each is read back
            // here.
            PlayerFormattedShow shp = new PlayerFormattedShow(WriteShp(TempDir(), "Jingle", "jingle.wav"));
            Assert.Equal("Jingle", shp.Name);
            Assert.Equal("Band", shp.Artist);
            Assert.Equal("jingle.wav", shp.MediaFile);
            Assert.Equal(60000, shp.Duration);
        }

        [Fact]
        public void SchedulerStartsAndStopsModeAtScheduleTimes()
        {
            ShowProject project = new ShowProject();
            ShowController controller = new ShowController();
            ShowScheduler scheduler = new ShowScheduler();
            scheduler.Init(controller, project);
            controller.Init(project, scheduler);
            DateTime now = DateTime.Now;
            // A window from 00:00 to 23:59 covers almost the whole day; the show file does not
            // exist.
            Schedule s = new Schedule() { Action = Schedule.EScheduleAction.CONTINUOUS, StartTime = new Time(0, 0), EndTime = new Time(23, 59) };
            s.ShowFilenames.Add("missing.shp");
            project.Schedules.Add(s);
            scheduler.EnableScheduler(true);

            // In the last minute of the day the window has ended, so only the deactivation half
            // runs then.
            if (now.TimeOfDay < new TimeSpan(23, 59, 0))
            {
                // With the window open, the check activates the schedule and puts the controller
                // in ContinuousMode.
                scheduler.CheckSchedules(false);
                Assert.True(s.Active);
                Assert.IsType<ContinuousMode>(controller.CurrentMode);
            }
            // A window that has ended (or a disabled slot) drops the mode on the next check.
            s.Enabled = false;
            // A disabled schedule counts as outside its window, so this check clears the mode
            // whatever the time.
            scheduler.CheckSchedules(false);
            Assert.False(s.Active);
            Assert.Null(controller.CurrentMode);
            controller.Close();
        }

        [Fact]
        public void ScheduleWindowsFollowTypeDaysAndMidnight()
        {
            // The window runs past midnight, 22:00 to 02:00, with DaysOfWeek 1 matching the Monday
            // below.
            Schedule s = new Schedule() { ScheduleType = Schedule.EScheduleType.DAY_OF_WEEK, DaysOfWeek = 1, StartTime = new Time("22:00"), EndTime = new Time("02:00") };
            DateTime monday = new DateTime(2024, 12, 2);
            Assert.True(s.inScheduledTime(monday.AddHours(23)));
            Assert.True(s.inScheduledTime(monday.AddDays(1).AddHours(1)));   // Tuesday 01:00 belongs to Monday's slot
            Assert.False(s.inScheduledTime(monday.AddHours(1)));            // Monday 01:00 belongs to Sunday
            Assert.False(s.inScheduledTime(monday.AddHours(12)));
            // With SINGLE_DATE only StartDate's window counts: 22:00 three days later is inside,
            // and Monday 23:00 now is not.
            s.ScheduleType = Schedule.EScheduleType.SINGLE_DATE;
            s.StartDate = monday.AddDays(3);
            Assert.True(s.inScheduledTime(monday.AddDays(3).AddHours(22)));
            Assert.False(s.inScheduledTime(monday.AddHours(23)));
        }

        [Fact]
        public void RegistrationFormLooksUpPostcodeAndSavesRegistration()
        {
            // The postcode server runs on its own free port for this test.
            PostcodeServerStandIn.PostcodeServer lookup = new PostcodeServerStandIn.PostcodeServer();
            lookup.Start(FreePort());
            // The configured lookup URL is kept and restored in finally.
            string configured = RegisterDisplayForm.PostcodeLookupUrl;
            // The form saves registration.xml under this folder, which is created in case it is
            // missing.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex");
            Directory.CreateDirectory(folder);
            try
            {
                // Points the form at the local postcode server.
                RegisterDisplayForm.PostcodeLookupUrl = "http://127.0.0.1:" + lookup.Port + "/postcodes/";
                using (DialogCloser closer = new DialogCloser())
                using (RegisterDisplayForm form = new RegisterDisplayForm())
                {
                    // The field and click helpers read private controls and call private handlers
                    // with the sender and args WinForms would pass.
                    Func<string, object> field = (name) => typeof(RegisterDisplayForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    Action<string> click = (name) => typeof(RegisterDisplayForm).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    ((System.Windows.Forms.Control)field("tbDisplayName")).Text = "Test Display";
                    ((System.Windows.Forms.Control)field("tbPostcode")).Text = "SW1A 1AA";
                    // The lookup fills the latitude and longitude boxes from the server's answer.
                    click("bnLookup_Click");
                    double lat, lon;
                    // Expected coordinates come from the same server class, so the test does not
                    // hard-code them.
                    PostcodeServerStandIn.PostcodeServer.Locate("SW1A 1AA", out lat, out lon);
                    Assert.Equal(lat, double.Parse(((System.Windows.Forms.Control)field("tbLatitude")).Text));
                    Assert.Equal(lon, double.Parse(((System.Windows.Forms.Control)field("tbLongitude")).Text));

                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)field("dtiFromDate")).Value = DateTime.Today.AddDays(1);
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)field("dtiToDate")).Value = DateTime.Today.AddDays(30);
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)field("dtiFromTime")).Value = DateTime.Today.AddHours(17);
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)field("dtiToTime")).Value = DateTime.Today.AddHours(22);
                    ((System.Windows.Forms.CheckBox)field("cbSat")).Checked = true;
                    // Any error dialog from Save would be recorded in closer.Titles, so the empty
                    // check means none appeared.
                    click("bnSave_Click");
                    Assert.Empty(closer.Titles);
                    Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
                }
                string xml = File.ReadAllText(Path.Combine(folder, "registration.xml"));
                Assert.Contains("<DisplayName>Test Display</DisplayName>", xml);
                // With only cbSat checked, the saved day mask is 32.
                Assert.Contains("<DaysOfWeek>32</DaysOfWeek>", xml);
                // The saved ShowPlayerId must equal the one GetDisplayRegistration returns.
                Assert.Equal(RegisterDisplayForm.GetDisplayRegistration().ShowPlayerId, System.Xml.Linq.XDocument.Parse(xml).Root.Element("ShowPlayerId").Value);
            }
            finally
            {
                RegisterDisplayForm.PostcodeLookupUrl = configured;
                lookup.Stop();
            }
        }

        [Fact]
        public void CustomModeTakesTheSoonestEnabledTimedEvent()
        {
            // Builds timed events whose message is the minute, to tell them apart.
            Func<short, bool, Event> evt = (minutes, enabled) => new DisplayMessageEvent() { EventType = Event.EEventType.Timed, MinutesPast = minutes, Enabled = enabled, message = minutes.ToString() };
            // Minutes 59 and 58 are enabled and 57 is disabled, and they are listed latest first.
            List<Event> events = new List<Event>() { evt(59, true), evt(58, true), evt(57, false) };
            CustomMode mode = new CustomMode(new List<string>(), events, null);
            int now = DateTime.Now.Minute;
            Event next = mode.GetNextEvent();
            // Later this hour the soonest wins (not the first in the list); past them all, the
            // earliest enabled one of the next hour (never the disabled one).
            Assert.Equal(now < 58 ? 58 : now == 58 ? 59 : 58, (int)next.MinutesPast);
        }

        [Fact]
        public void ModeFormShowsInteractiveModeAsInteractive()
        {
            ShowProject project = new ShowProject();
            ShowController controller = new ShowController();
            ShowScheduler scheduler = new ShowScheduler();
            scheduler.Init(controller, project);
            controller.Init(project, scheduler);
            // The controller's mode is set directly before the form is opened.
            controller.ChangeMode(new InteractiveMode(), false);   // behind the licence limit
            using (ChangeModeForm form = new ChangeModeForm())
            {
                // Init sets the form's combo box from the controller's current mode.
                form.Init(project, controller);
                System.Windows.Forms.ComboBox mode = (System.Windows.Forms.ComboBox)typeof(ChangeModeForm).GetField("cbMode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Equal("Interactive", mode.SelectedItem);
            }
            controller.Close();
        }

        [Fact]
        public void IdleSequencesStartWithTheFirstEntry()
        {
            string dir = TempDir();
            // Idle is enabled, with a real first entry and a missing second one.
            ShowProject project = new ShowProject() { InteractiveIdleEnabled = true };
            project.InteractiveIdleSequences.Add(WriteShp(dir, "Idle1", ""));
            project.InteractiveIdleSequences.Add(Path.Combine(dir, "missing.shp"));
            ShowController controller = new ShowController();
            ShowScheduler scheduler = new ShowScheduler();
            scheduler.Init(controller, project);
            controller.Init(project, scheduler);
            controller.ChangeMode(new InteractiveMode(), false);   // behind the licence limit
            // Starting from the first entry means the playable file is picked, so playState
            // becomes PLAYING_IDLE.
            controller.StartNextIdleSequence();
            Assert.Equal(ShowController.EPlayState.PLAYING_IDLE, typeof(ShowController).GetField("playState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(controller));
            // Stops the idle sequence before closing.
            controller.StopShow();
            controller.Close();
        }

        /// <summary>
        /// The ticker on a pixel item of a saved show (picked as the message panel's import
        /// picks it): a message with a filtered word is refused and draws nothing; a clean one
        /// scrolls onto the item's pixels in the ticker's colours.
        /// </summary>
        [Fact]
        public void TickerDrawsMessagesOnAPixelItemButNotFilteredWords()
        {
            // A 16 by 8 grid pixel item on a saved show, reopened so the test uses the item as
            // loaded from the file.
            LorvoDex.Show.Show show = new LorvoDex.Show.Show() { Name = "Ticker", Duration = 10000, Filename = Path.Combine(TempDir(), "ticker.sho") };
            show.Add(new LorvoDex.Show.PixelItem(show, "Sign", new List<LorvoDex.Pixel2D.RGB_Controller> { new LorvoDex.Pixel2D.RGB_Controller("1", 128, "NONE") }, LorvoDex.Generic.PixelLayout.GRID, null, 16, 8));
            Assert.True(show.Save(null));
            LorvoDex.Show.Show opened = new LorvoDex.Show.Show();
            string error;
            Assert.True(opened.Open(show.Filename, out error, null), error);
            LorvoDex.Show.PixelItem sign = opened.GetRows().OfType<LorvoDex.Show.PixelItem>().Single();

            TextPlayer ticker = new TextPlayer();
            ticker.Settings.font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 6);
            ticker.OutputToPixelItem(sign);
            // At least one word must load, otherwise the refusal below tests nothing.
            Assert.True(ticker.LoadWordFilter(null, true) > 0);
            // True when any pixel of the item has exactly the given ARGB colour.
            Func<int, bool> lit = argb => sign.GetPixels().Any(px => ((LorvoDex.Show.Pixel)px).colour.ToArgb() == argb);
            // A message with a filtered word is refused and AddMessage returns false.
            Assert.False(ticker.AddMessage("what the fuck"));
            Thread.Sleep(3500);   // past the ticker's idle poll
            // Neither ticker colour may appear on the item after the refused message.
            Assert.False(lit(ticker.Settings.Color.ToArgb()) || lit(ticker.Settings.BackColor.ToArgb()), "a refused message was drawn");

            Assert.True(ticker.AddMessage("Merry Christmas"));
            // Waits up to 8 seconds for the clean message to reach the pixels.
            DateTime until = DateTime.Now.AddSeconds(8);
            while (!lit(ticker.Settings.Color.ToArgb()) && DateTime.Now < until)
                Thread.Sleep(50);
            Assert.True(lit(ticker.Settings.Color.ToArgb()), "no text colour on the pixel item");
            // The background colour must appear as well as the text colour.
            Assert.True(lit(ticker.Settings.BackColor.ToArgb()), "no background colour on the pixel item");
        }

        /// <summary>
        /// Writes a minimal .shp: magic bytes, version 1, name, media file and artist "Band" as
        /// one-byte-length UTF-8 strings, 60000 ms, and a network count of 0.
        /// </summary>
        internal static string WriteShp(string dir, string name, string mediaFile)
        {
            string file = Path.Combine(dir, name + ".shp");
            using (BinaryWriter w = new BinaryWriter(File.Create(file)))
            {
                w.Write(Encoding.UTF8.GetBytes("LorvoDex-SLP"));
                w.Write((byte)1);
                foreach (string str in new[] { name, mediaFile, "Band" })
                {
                    w.Write((byte)Encoding.UTF8.GetByteCount(str));
                    w.Write(Encoding.UTF8.GetBytes(str));
                }
                w.Write(60000);
                w.Write((byte)0);
            }
            return file;
        }

        /// <summary>
        /// The main window joins the show controller to the TCP status server and, for a display
        /// registered with a LAN audio stream, to the audio server: a phone on this machine gets
        /// the playing show's audio, and a status client gets STATUS: frames as the show starts
        /// and stops. The show player's callbacks (016) are raised as it raises them.
        /// </summary>
        [Fact]
        public void MainWindowSendsStatusAndStreamsShowAudioToPhone()
        {
            string dir = TempDir();
            int audioPort = FreePort(), tcpPort = FreePort();
            string wav = Path.Combine(dir, "show.wav");
            // 26 × 11025 = 286650 frames. At 44100 Hz, stereo and 16-bit, each frame is 4 bytes,
            // giving 1146600 data bytes and about 6.5 seconds of silence.
            int frames = 26 * 11025;
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                // The RIFF size is the data size plus the 36 header bytes that follow it.
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + frames * 4);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16); w.Write((short)1); w.Write((short)2);
                // Byte rate 44100 × 4 and block align 4 follow from two channels of 16-bit
                // samples.
                w.Write(44100); w.Write(44100 * 4); w.Write((short)4); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(frames * 4);
                w.Write(new byte[frames * 4]);
            }
            PlayerFormattedShow shp = new PlayerFormattedShow(WriteShp(dir, "Jingle", wav));

            // TcpEnabled makes the main window start the status server on TcpServerPort.
            ShowProject project = new ShowProject() { Filename = Path.Combine(dir, "p.slp"), TcpEnabled = true };
            project.ShowDetails.Add(new ShowDetails() { Filename = shp.Filename, Title = "Jingle Bells" });
            Assert.True(project.Save());
            // These settings make MainForm open this project, leave the scheduler off and restore
            // no saved mode.
            ShowPlayer.Properties.Settings.Default.LastOpenedProject = project.Filename;
            ShowPlayer.Properties.Settings.Default.ActivateScheduler = false;
            ShowPlayer.Properties.Settings.Default.LastModeStr = "";
            // The phone must connect with this ShowPlayerId, and up to 2 audio connections are
            // allowed.
            RegisterDisplay display = new RegisterDisplay() { ShowPlayerId = "SP-TEST", AudioStreamMaxConnections = 2 };
            display.SetAudioStream_LAN("127.0.0.1", audioPort.ToString());
            // Sets the form's private static registration so MainForm sees a display with a LAN
            // audio stream.
            typeof(RegisterDisplayForm).GetField("display", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, display);
            MainForm.TcpServerPort = tcpPort;

            // RecordingAudioControl counts plays, which shows whether the phone received audio.
            NativeAudio.RecordingAudioControl audio = new NativeAudio.RecordingAudioControl();
            Lorvodex.AudioStream.AudioPlayer phone = new Lorvodex.AudioStream.AudioPlayer(audio, new Lorvodex.AudioStream.MasterClock());
            bool streaming = false;
            phone.DisplayState += (o, e) => { if (e.State == Lorvodex.AudioStream.AudioPlayer.EPlayerState.STREAMING_STARTED) streaming = true; };
            MainForm form = null;
            try
            {
                form = new MainForm();
                form.Show();
                // Lets the form finish loading, which starts its servers, before anything
                // connects.
                System.Windows.Forms.Application.DoEvents();
                using (DialogCloser closer = new DialogCloser())
                {
                    ShowController controller = (ShowController)typeof(MainForm).GetField("showController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                    // Calls the controller's private show-player handlers directly, as the player
                    // would raise them.
                    Action<string, object[]> raise = (name, args) => typeof(ShowController).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(controller, args);

                    phone.Connect("127.0.0.1", audioPort, "SP-TEST", "phone-1");
                    using (System.Net.Sockets.TcpClient status = new System.Net.Sockets.TcpClient())
                    {
                        status.Connect(IPAddress.Loopback, tcpPort);
                        DateTime until = DateTime.Now.AddSeconds(10);
                        while (!streaming && DateTime.Now < until)
                            Thread.Sleep(50);
                        Assert.True(streaming, "phone not connected to the show player's audio stream");
                        Assert.True(Wait.Until(() => ((Lorvodex.AudioStream.AudioServer)FormScript.Field(form, "audioServer")).NumberConnected == 1));

                        // The start handler takes the loaded shp; the status frame carries the
                        // project title "Jingle Bells", not the file's name "Jingle".
                        raise("showPlayer_showStartingHandler", new object[] { shp });
                        raise("showPlayer_showElapsedHandler", new object[] { 1000 });
                        until = DateTime.Now.AddSeconds(5);
                        while (audio.PlayCount == 0 && DateTime.Now < until)
                        {
                            // Elapsed times rise with wall-clock time from 1000 ms, so the stream
                            // moves forward until the phone plays something.
                            raise("showPlayer_showElapsedHandler", new object[] { (int)(1000 + (DateTime.Now - until.AddSeconds(-5)).TotalMilliseconds) });
                            Thread.Sleep(200);
                        }
                        Assert.True(audio.PlayCount > 0, "the phone played none of the show's audio");

                        raise("showPlayer_showStoppingHandler", new object[0]);
                        string text = "";
                        until = DateTime.Now.AddSeconds(5);
                        NetworkStream stream = status.GetStream();
                        // Reads whatever has arrived every 100 ms until the STOPPED frame appears
                        // or 5 seconds pass.
                        while (!text.Contains("STATUS:STOPPED") && DateTime.Now < until)
                        {
                            Thread.Sleep(100);
                            while (stream.DataAvailable)
                            {
                                byte[] buf = new byte[256];
                                text += Encoding.ASCII.GetString(buf, 0, stream.Read(buf, 0, buf.Length));
                            }
                        }
                        // Each status frame is wrapped in STX and ETX characters.
                        Assert.Contains("\u0002STATUS:PLAYING,Jingle Bells\u0003", text);
                        Assert.Contains("\u0002STATUS:STOPPED,\u0003", text);
                    }
                    Assert.Empty(closer.Titles);
                }
            }
            finally
            {
                phone.Close();
                if (form != null)
                {
                    // Calls the private FormClosing handler so the form runs its shutdown before
                    // Dispose.
                    typeof(MainForm).GetMethod("MainForm_FormClosing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false) });
                    form.Dispose();
                }
                // Clears the static registration so later tests start without a display.
                typeof(RegisterDisplayForm).GetField("display", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            }
        }

        static void Run(string file, string args, string dir)
        {
            // Both streams are redirected, and each is read to the end before WaitForExit, so a
            // full pipe cannot stall the child.
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void MqttLinkConnectsPublishesAndTakesRequests()
        {
            // mosquitto with TLS on a free port; a test CA is trusted for the run only.
            string dir = TempDir();
            int port = FreePort();
            // Makes a self-signed CA, then a server key and CSR, signed by the CA with a localhost
            // subjectAltName to match the host the clients connect to.
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout ca.key -out ca.crt -days 2 -subj /CN=ShowPlayerTestCA", dir);
            Run("openssl", "req -newkey rsa:2048 -nodes -keyout server.key -out server.csr -subj /CN=localhost", dir);
            File.WriteAllText(Path.Combine(dir, "ext.cnf"), "subjectAltName=DNS:localhost\n");
            Run("openssl", "x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -out server.crt -days 2 -extfile ext.cnf", dir);
            Run("chmod", "644 server.key", dir);   // the broker may drop to its own user
            // Broker config: loopback listener on the free port, anonymous clients allowed, TLS
            // from the files made above.
            File.WriteAllText(Path.Combine(dir, "m.conf"), "log_dest none\nlistener " + port + " 127.0.0.1\nallow_anonymous true\ncafile ca.crt\ncertfile server.crt\nkeyfile server.key\n");
            // The certificate trust folder under the .mono directory in ApplicationData, used so
            // the link accepts the test CA.
            string trustDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(trustDir);
            string trusted = Path.Combine(trustDir, "showplayer-test-" + port + ".pem");
            Process broker = Process.Start(new ProcessStartInfo("mosquitto", "-c m.conf") { WorkingDirectory = dir, UseShellExecute = false });
            ShowPlayerMqtt link = new ShowPlayerMqtt();
            try
            {
                File.Copy(Path.Combine(dir, "ca.crt"), trusted, true);
                // Also copies the CA under its subject-hash name with a ".0" suffix.
                Run("sh", "-c \"cp ca.crt \\\"" + trustDir + "\\\"/$(openssl x509 -noout -subject_hash -in ca.crt).0\"", dir);
                // Polls until the broker accepts TCP connections, for up to 10 seconds.
                Assert.True(Wait.Until(() => { try { using (new System.Net.Sockets.TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } }, 10000), "the broker is not listening");

                // A phone-side watcher on the same broker (plain stand-in client over the same TLS).
                Dictionary<string, string> seen = new Dictionary<string, string>();
                // The phone's validation callback returns true, so only the link depends on the
                // trusted CA.
                MqttClient phone = new MqttClient("localhost", port, true, MqttSslProtocols.TLSv1_2, (a, b, c, d) => true, null);
                // Keeps the last payload per topic, under a lock because the client raises
                // messages on its own thread.
                phone.MqttMsgPublishReceived += (o, e) => { lock (seen) seen[e.Topic] = Encoding.UTF8.GetString(e.Message); };
                // A connect result of 0 means the broker accepted the client.
                Assert.Equal(0, phone.Connect("phone1"));
                // The display topics use "DISPLAY1" in upper case, the device topic uses
                // backslashes, and each is subscribed at QoS 1.
                phone.Subscribe(new[] { "ShowPlayer/Display/DISPLAY1/#", "ShowPlayer\\Devices\\PHONE1", "ShowPlayer/Locator/Register" }, new byte[] { 1, 1, 1 });

                ShowProject project = new ShowProject();
                project.ShowDetails.Add(new ShowDetails() { Filename = "a.shp", Title = "Show A", Duration = new TimeSpan(0, 2, 5) });
                project.ShowDetails.Add(new ShowDetails() { Filename = "b.shp", Title = "Show B", Duration = new TimeSpan(0, 1, 0) });
                ShowController controller = new ShowController();
                ShowScheduler scheduler = new ShowScheduler();
                scheduler.Init(controller, project);
                controller.Init(project, scheduler);
                ClientHandler handler = new ClientHandler(controller);
                // Requests are taken in continuous-with-requests mode (interactive mode is behind the licence).
                controller.ChangeMode(new ContinuousModeRequestNext(new List<string>() { "a.shp" }, false), false);

                string text = null;
                link.OnTextMessage += (t) => text = t;
                link.AttachHandler(handler);
                // The port must be set before BeginConnect, which connects asynchronously.
                ShowPlayerMqtt.BrokerPort = port;
                // The link is given "display1", and its topics appear under DISPLAY1.
                link.BeginConnect("localhost", "display1");
                Func<string, bool> got = (topic) => { lock (seen) return seen.ContainsKey(topic); };
                DateTime until = DateTime.Now.AddSeconds(15);
                while (!got("ShowPlayer/Display/DISPLAY1/Connected") && DateTime.Now < until)
                    Thread.Sleep(100);
                Assert.Equal("1", seen["ShowPlayer/Display/DISPLAY1/Connected"]);

                // Publishes the show list, each entry with its title and duration.
                link.PublishShows(project.ShowDetails.ToArray());
                link.PublishRegistration(new RegisterDisplay() { ShowPlayerId = "display1", DisplayName = "Test Display", Latitude = 51.5 });
                // show_idx 1 is the second entry, b.shp.
                phone.Publish("ShowPlayer/Display/DISPLAY1/Control", Encoding.UTF8.GetBytes("{\"clientId\":\"phone1\",\"show_idx\":1}"), 1, false);
                phone.Publish("ShowPlayer/Display/DISPLAY1/SubmitTextRequest", Encoding.UTF8.GetBytes("{\"ClientId\":\"phone1\",\"DisplayId\":\"DISPLAY1\",\"Text\":\"Merry Christmas\"}"), 1, false);
                until = DateTime.Now.AddSeconds(10);
                // Waits for the phone reply, the text, the show list and the registration
                // together, for up to 10 seconds.
                while ((!got("ShowPlayer\\Devices\\PHONE1") || text == null || !got("ShowPlayer/Display/DISPLAY1/Shows") || !got("ShowPlayer/Locator/Register")) && DateTime.Now < until)
                    Thread.Sleep(100);

                Assert.Contains("\"ShowName\":\"Show A\"", seen["ShowPlayer/Display/DISPLAY1/Shows"]);
                // TimeSpan(0, 2, 5) is written as "2:05".
                Assert.Contains("\"Duration\":\"2:05\"", seen["ShowPlayer/Display/DISPLAY1/Shows"]);
                // a.shp plays (the mode started it); the request for b.shp is queued to play next.
                Assert.Contains("Your requested show will play next.", seen["ShowPlayer\\Devices\\PHONE1"]);
                Assert.Equal("Merry Christmas", text);
                Assert.Contains("\"DisplayName\":\"Test Display\"", seen["ShowPlayer/Locator/Register"]);
                phone.Disconnect();
                controller.Close();
            }
            finally
            {
                // Removes the trusted file and any copy whose contents match the CA, which
                // includes the hash-named one, then stops the broker if it is still running.
                link.Disconnect();
                foreach (string f in Directory.GetFiles(trustDir))
                    if (f == trusted || File.ReadAllText(f) == File.ReadAllText(Path.Combine(dir, "ca.crt")))
                        File.Delete(f);
                if (!broker.HasExited)
                    broker.Kill();
            }
        }
    }
}
