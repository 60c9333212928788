/*
 * Tests the player's operating modes through a recording host, and the main window through
 * reflection. The interval and custom-mode tests call Start with a ModeHost, then raise its finish
 * and due events by hand, and check which shows were started and what due time was set. The window
 * tests save a project, open it in a MainForm with the scheduler off, and reach private fields
 * such as the show controller and its controls by name. Each window test closes its form in a
 * finally block by calling the closing handler with the project marked unmodified. The custom-mode
 * tests first wait until no more than 55 seconds of the minute have passed, so their steps stay
 * inside one wall-clock minute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ShowPlayer;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// ShowPlayer.exe (part 011): the interval and hourly modes play their series once, the
    /// status server follows its "Enabled" box and takes PLAY requests, alerts keep their time.
    /// </summary>
    [Collection("Protocols")]
    public class ShowPlayerModeTests
    {
        /// <summary>
        /// Stands in for the show controller as a mode sees it: records the shows started and
        /// the due time set; Finish and Due raise its events as the controller raises them.
        /// </summary>
        class ModeHost : IShowController_Mode
        {
            /// <summary>
            /// Finish and Due invoke these events with no null check, so a mode must subscribe
            /// during Start before either one is called.
            /// </summary>
            public event PlayingFinished OnPlayingFinished;
            /// <summary>
            /// Add and remove do nothing, so no handler is kept and user requests never reach the
            /// mode under test.
            /// </summary>
            public event UserRequest OnUserRequest { add { } remove { } }
            public event NextShowDue OnNextShowDue;
            /// <summary>
            /// Keeps every show name in the order StartShow received it, duplicates included; the
            /// tests compare it with the exact expected sequence.
            /// </summary>
            public List<string> Started = new List<string>();
            /// <summary>
            /// Holds only the latest time passed in, and stays null until SetNextShowDueTime is
            /// first called.
            /// </summary>
            public DateTime? DueTime;
            public void StartShow(string showname) { Started.Add(showname); }
            public void StopShow() { }
            public void ChangeMode(IOperatingMode newMode, bool triggerEvents) { }
            public void PlayEvents(Event.EEventType eventType) { }
            public void SetNextShowDueTime(DateTime? time, string showTypeDesc) { DueTime = time; }
            public void Finish() { OnPlayingFinished(); }
            public void Due() { OnNextShowDue(); }
        }

        /// <summary>
        /// Reads a private instance field by its exact name; a misspelt name gives a null FieldInfo
        /// and so a NullReferenceException, and a wrong T gives an InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void IntervalModePlaysItsShowsThenWaitsForTheNextInterval()
        {
            ModeHost host = new ModeHost();
            DateTime start = DateTime.Now.AddSeconds(-1);   // an interval began a second ago
            // Three shows, a 60-minute interval and a series of 2, so only a.shp and b.shp are
            // expected in this interval.
            PeriodicMode mode = new PeriodicMode(new List<string>() { "a.shp", "b.shp", "c.shp" }, 60, 2, start, false, null);
            mode.Start(host);
            host.Finish();
            host.Finish();   // the series of 2 ends
            // The due time counts from the interval's start rather than from now: it is start plus
            // 60 minutes, and start lies one second in the past.
            Assert.Equal(start.AddMinutes(60), host.DueTime);
            // Later in the same interval: the due event, a show played by hand ending, the watchdog.
            host.Due();
            host.Finish();
            // With the due time still about an hour away, the test expects Watchdog to return
            // false, and the started list below shows that no third show began.
            Assert.False(mode.Watchdog(false, host.DueTime));
            Assert.Equal(new[] { "a.shp", "b.shp" }, host.Started);
            Assert.Equal(start.AddMinutes(60), host.DueTime);
        }

        [Fact]
        public void HourlyEventRunsOnceInItsMinute()
        {
            // Spins while the seconds are above 55, which leaves at least about four seconds of
            // the current minute; otherwise the event's minute could end part-way through the
            // test.
            while (DateTime.Now.Second > 55)   // the whole test within one minute
                Thread.Sleep(100);
            DateTime now = DateTime.Now;
            ModeHost host = new ModeHost();
            // MinutesPast is the current minute, so the timed event is due at once; with no
            // NumberOfShowsToPlay set, the series is a single show.
            Event play = new PlayNextShowEvent() { EventType = Event.EEventType.Timed, Enabled = true, MinutesPast = (short)now.Minute };
            CustomMode mode = new CustomMode(new List<string>() { "a.shp", "b.shp" }, new List<Event>() { play }, null);
            mode.Start(host);
            host.Finish();   // the series of 1 ends within the event's minute
            // A due event inside the same minute must not start the series again, so Started still
            // holds a.shp alone.
            host.Due();
            Assert.Equal(new[] { "a.shp" }, host.Started);
            // The next due time is the start of this minute, one hour later: at 14:07:23 it is
            // 15:07:00.
            Assert.Equal(new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddHours(1), host.DueTime);
        }

        [Fact]
        public void HourlySeriesDueAsTheLastEndsPlaysInFull()
        {
            while (DateTime.Now.Second > 55)
                Thread.Sleep(100);
            Event play = new PlayNextShowEvent() { EventType = Event.EEventType.Timed, Enabled = true, MinutesPast = (short)DateTime.Now.Minute, NumberOfShowsToPlay = 2 };
            ModeHost host = new ModeHost();
            CustomMode mode = new CustomMode(new List<string>() { "a.shp", "b.shp", "c.shp" }, new List<Event>() { play }, null);
            mode.Start(host);
            host.Finish();
            // as if the series had begun in an earlier minute: the event is due again as it ends
            typeof(CustomMode).GetField("lastDueMinute", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mode, DateTime.MinValue);
            host.Finish();
            host.Finish();
            // Trace: Start plays a and the first finish plays b. After the reset, the second
            // finish ends the series and starts a new one with c, and the third finish plays a,
            // the playlist wrapping round after c.
            Assert.Equal(new[] { "a.shp", "b.shp", "c.shp", "a.shp" }, host.Started);
        }

        [Fact]
        public void HourlyFirstShowEventPlaysFromTheUpdatedPlaylist()
        {
            while (DateTime.Now.Second > 55)
                Thread.Sleep(100);
            Event first = new PlayFirstShowEvent() { EventType = Event.EEventType.Timed, Enabled = true, MinutesPast = (short)DateTime.Now.Minute };
            ModeHost host = new ModeHost();
            CustomMode mode = new CustomMode(new List<string>() { "a.shp", "b.shp" }, new List<Event>() { first }, null);
            // UpdatePlaylist runs before Start and replaces a and b, so the first-show event fired
            // at Start picks c.shp.
            mode.UpdatePlaylist(new List<string>() { "c.shp", "d.shp" });
            mode.Start(host);
            Assert.Equal(new[] { "c.shp" }, host.Started);
        }

        /// <summary>
        /// The file is saved first, because the form is pointed at it through LastOpenedProject.
        /// These settings are shared, so each call overwrites them for any later form, and DoEvents
        /// lets the shown form handle its queued messages before the test reaches into it.
        /// </summary>
        static MainForm OpenMainForm(ShowProject project)
        {
            Assert.True(project.Save());
            ShowPlayer.Properties.Settings.Default.LastOpenedProject = project.Filename;
            ShowPlayer.Properties.Settings.Default.ActivateScheduler = false;
            ShowPlayer.Properties.Settings.Default.LastModeStr = "";
            MainForm form = new MainForm();
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        static void Close(MainForm form)
        {
            // The project is marked unmodified before the closing handler runs, and the handler is
            // invoked directly with a UserClosing reason before the form is disposed.
            Field<ShowProject>(form, "showProject").Modified = false;
            typeof(MainForm).GetMethod("MainForm_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false) });
            form.Dispose();
        }

        /// <summary>
        /// Ticking "Enabled" starts the status server; a client's PLAY frame requests the show
        /// (interactive mode plays it) and the client gets its STATUS frame; unticking stops it.
        /// </summary>
        [Fact]
        public void StatusServerFollowsEnabledAndTakesPlayRequests()
        {
            string dir = ShowPlayerTests.TempDir();
            int port = ShowPlayerTests.FreePort();
            ShowProject project = new ShowProject() { Filename = Path.Combine(dir, "p.slp") };
            project.ShowDetails.Add(new ShowDetails() { Filename = ShowPlayerTests.WriteShp(dir, "A", ""), Title = "Show A" });
            project.ShowDetails.Add(new ShowDetails() { Filename = ShowPlayerTests.WriteShp(dir, "B", ""), Title = "Show B" });
            // The static port is set before the form is built, and FreePort gives a port that
            // nothing else listens on, which the refused connect at the end relies on.
            MainForm.TcpServerPort = port;
            MainForm form = OpenMainForm(project);
            try
            {
                ShowController controller = Field<ShowController>(form, "showController");
                controller.ChangeMode(new InteractiveMode(), false);   // behind the licence limit
                // cbTcp is the status server's Enabled box inside the interactive control; setting
                // Checked raises CheckedChanged just as a click would.
                System.Windows.Forms.CheckBox enabled = Field<System.Windows.Forms.CheckBox>(Field<InteractiveControl>(form, "interactiveControl"), "cbTcp");
                enabled.Checked = true;
                using (System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    NetworkStream stream = client.GetStream();
                    // The request wraps PLAY:B.shp in STX and ETX control characters, and the
                    // expected reply below uses the same framing.
                    byte[] frame = Encoding.ASCII.GetBytes("\u0002PLAY:B.shp\u0003");
                    stream.Write(frame, 0, frame.Length);
                    string text = "";
                    // Polls for up to 10 seconds; each poll drains every waiting byte into text,
                    // so a frame split across reads still matches once its parts are joined.
                    Assert.True(Wait.Until(() =>
                    {
                        byte[] buf = new byte[256];
                        while (stream.DataAvailable)
                            text += Encoding.ASCII.GetString(buf, 0, stream.Read(buf, 0, buf.Length));
                        return text.Contains("\u0002STATUS:PLAYING,Show B\u0003");
                    }, 10000), "no STATUS frame for the requested show: " + text);
                    controller.StopShow();
                }
                enabled.Checked = false;
                // Once the box is unticked nothing listens on the port, so a new connect is
                // refused with a SocketException.
                Assert.Throws<SocketException>(() => new System.Net.Sockets.TcpClient().Connect(IPAddress.Loopback, port));
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Interval mode waiting for its next interval: the main window's status reads the mode's
        /// own description with the time to go.
        /// </summary>
        [Fact]
        public void StatusCountsDownToTheNextIntervalInTheModesOwnWords()
        {
            MainForm form = OpenMainForm(new ShowProject() { Filename = Path.Combine(ShowPlayerTests.TempDir(), "p.slp") });
            try
            {
                ShowController controller = Field<ShowController>(form, "showController");
                // An interval that begins 30 minutes from now leaves the mode waiting, so the
                // status label shows a countdown.
                controller.ChangeMode(new PeriodicMode(new List<string>() { "a.shp" }, 60, 1, DateTime.Now.AddMinutes(30), false, null), false);
                System.Windows.Forms.ToolStripStatusLabel status = Field<System.Windows.Forms.ToolStripStatusLabel>(form, "lbScreenText");
                Assert.True(Wait.Until(() => status.Text.Contains(" in "), 5000), status.Text);
                // The pattern allows 2x or 3x minutes because a few seconds pass between changing
                // the mode and reading the label: 30:00 at first, 29:59 a moment later.
                Assert.Matches(@"^Next Show Starts in [23]\d:\d\d$", status.Text);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void AlertShowsTheTimeItWasRaised()
        {
            MainForm form = OpenMainForm(new ShowProject() { Filename = Path.Combine(ShowPlayerTests.TempDir(), "p.slp") });
            try
            {
                MainForm.DisplayAlert("", DevComponents.DotNetBar.eDesktopAlertColor.Lime, "<b>Raised</b>");
                System.Windows.Forms.ListBox alerts = Field<System.Windows.Forms.ListBox>(form, "lbAlerts");
                Assert.True(Wait.Until(() => alerts.Items.Count > 0));
                object alert = alerts.Items[0];
                // Raised is overwritten with a time one hour earlier, so ToString must show that
                // stored time rather than the current one, then two spaces and the text with its
                // bold tags removed.
                DateTime raised = DateTime.Now.AddHours(-1);   // as if looked at an hour later
                alert.GetType().GetField("Raised").SetValue(alert, raised);
                Assert.Equal(raised.ToShortTimeString() + "  Raised", alert.ToString());
            }
            finally
            {
                Close(form);
            }
        }
    }
}
