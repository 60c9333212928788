/*
 * Runs the Show Builder web-service client against ShowBuilderService.exe.
 * ShowBuilderServiceFixture starts the service once per test class on a free loopback port and
 * keeps its standard output lines, so tests can read what it "mails". The service keeps its
 * accounts for the fixture's whole life, so each test makes an account under an email of its own
 * through LoggedIn. ShowBuilderLayoutTests drives the layout review and wizard forms directly,
 * reaching their private handlers and validation by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LorvoDex.Show;
using LorvoDex.ShowBuilderClient;
using LorvoDex.ShowBuilderClient.ShowBuilderWebService;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Starts the Show Builder service stand-in (bin/ShowBuilderService.exe) on a free loopback
    /// port for the class, and collects what it writes (the "mail").
    /// </summary>
    public class ShowBuilderServiceFixture : IDisposable
    {
        /// <summary>
        /// Endpoint URL that the client wrappers are built with.
        /// </summary>
        public readonly string Address;
        /// <summary>
        /// Every line the service has printed, guarded by a lock because the output handler adds
        /// lines from another thread.
        /// </summary>
        public readonly List<string> Output = new List<string>();
        private Process service;

        public ShowBuilderServiceFixture()
        {
            // Binding port 0 lets the system choose a free port; the listener is then stopped so
            // the service can take that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // CodeBase is a file URI; LocalPath turns it into a path, so the service's exe is
            // looked for beside the test assembly.
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ShowBuilderServiceFixture).Assembly.CodeBase).LocalPath), "ShowBuilderService.exe");
            service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // A null Data marks the end of the stream and is not stored.
            service.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            service.BeginOutputReadLine();
            Address = "http://127.0.0.1:" + port + "/ShowBuilder/BuilderService.asmx";
            // Polls up to 150 × 100 ms (15 s) for the service's "listening" line before any test
            // may use the address.
            for (int i = 0; i < 150 && !Mail("listening"); i++)
                Thread.Sleep(100);
            Assert.True(Mail("listening"), "the Show Builder stand-in did not start");
        }

        public bool Mail(string text)
        {
            // True if any line printed so far contains the text.
            lock (Output) return Output.Any(o => o.Contains(text));
        }

        public string LastLine(string text)
        {
            // Waits up to 50 × 100 ms (5 s) for a matching line; if none has come, Last throws
            // InvalidOperationException and the test fails.
            for (int i = 0; i < 50 && !Mail(text); i++)
                Thread.Sleep(100);
            lock (Output) return Output.Last(o => o.Contains(text));
        }

        public void Dispose()
        {
            // Killed only if it is still running.
            if (!service.HasExited)
                service.Kill();
        }
    }

    public class ShowBuilderClientTests : IClassFixture<ShowBuilderServiceFixture>
    {
        private ShowBuilderServiceFixture service;

        public ShowBuilderClientTests(ShowBuilderServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// A new account that has accepted the terms, logged in.
        /// </summary>
        private WebServiceWrapper LoggedIn(string email, string password = "secret")
        {
            // Creating the account and then connecting with a terms callback that returns true
            // leaves the wrapper logged in. Each caller passes its own email, since a second
            // account on the same email is refused with BadEmail.
            WebServiceWrapper w = new WebServiceWrapper(service.Address);
            Assert.Equal(ResponseCode.OK, w.CreateAccount(email, password, "Ann", "Lee", "key"));
            Assert.Equal(ResponseCode.OK, w.Connect(email, password, () => true));
            return w;
        }

        private static string Layout()
        {
            // One display item with one segment and one channel, built anew on each call; the same
            // XML serves as both the upload and the expected result.
            LorvoDex.Show.Show show = new LorvoDex.Show.Show();
            DisplayItem tree = new DisplayItem(show);
            tree.Name = "Tree";
            show.Add(tree);
            Segment top = new Segment(tree);
            top.Name = "Top";
            tree.Add(top);
            top.addChannel(new Channel() { Name = "1", ColourName = "Red", NetworkId = "1", DeviceId = "5", ChannelId = 3 });
            return show.toLayoutXML();
        }

        [Fact]
        public void LogInRefusesAWrongPasswordAndLogOutEndsTheSession()
        {
            // Makes the account and logs it out, so the wrapper below starts with no session.
            LoggedIn("login@home.test").Disconnect();
            WebServiceWrapper w = new WebServiceWrapper(service.Address);
            // A known user with the wrong password and an unknown user give different codes, and
            // neither leaves a connection.
            Assert.Equal(ResponseCode.BadPassword, w.Connect("login@home.test", "wrong"));
            Assert.Equal(ResponseCode.BadUsername, w.Connect("nobody@home.test", "secret"));
            Assert.False(w.IsConnected);

            Assert.Equal(ResponseCode.OK, w.Connect("login@home.test", "secret"));
            Assert.True(w.IsConnected);
            w.Disconnect();
            ResponseCode rc;
            // After Disconnect the old session is rejected with BadSecurityToken; the returned
            // list is ignored.
            w.GetAvailableShows(out rc);
            Assert.Equal(ResponseCode.BadSecurityToken, rc);
        }

        [Fact]
        public void ANewAccountLogsInOnlyOnceTheTermsAreAccepted()
        {
            WebServiceWrapper w = new WebServiceWrapper(service.Address);
            Assert.Equal(ResponseCode.OK, w.CreateAccount("new@home.test", "secret", "Ann", "Lee", "key"));
            // The email is the key: a second account on it is refused even with other details.
            Assert.Equal(ResponseCode.BadEmail, w.CreateAccount("new@home.test", "other", "Bob", "Ray", "key"));

            // The callback answers the terms question: refusing gives BadTerms and no connection,
            // and accepting on the next try logs in.
            Assert.Equal(ResponseCode.BadTerms, w.Connect("new@home.test", "secret", () => false));
            Assert.False(w.IsConnected);
            Assert.Equal(ResponseCode.OK, w.Connect("new@home.test", "secret", () => true));
            Assert.True(w.IsConnected);
        }

        [Fact]
        public void AResetPasswordIsMailedAndCanBeChanged()
        {
            LoggedIn("reset@home.test").Disconnect();
            WebServiceWrapper w = new WebServiceWrapper(service.Address);
            // The reset checks the surname given at creation; a wrong one gives BadUsername.
            Assert.Equal(ResponseCode.BadUsername, w.ResetPassword("reset@home.test", "Other"));
            Assert.Equal(ResponseCode.OK, w.ResetPassword("reset@home.test", "Lee"));
            // The new password is taken as the last space-separated word of the most recent MAIL
            // line for this address.
            string mailed = service.LastLine("MAIL to reset@home.test").Split(' ').Last();

            // After the reset, the old password no longer works.
            Assert.Equal(ResponseCode.BadPassword, w.Connect("reset@home.test", "secret"));
            Assert.Equal(ResponseCode.OK, w.Connect("reset@home.test", mailed));
            // ChangePassword checks the current password, which is now the mailed one.
            Assert.Equal(ResponseCode.BadPassword, w.ChangePassword("secret", "mine"));
            Assert.Equal(ResponseCode.OK, w.ChangePassword(mailed, "mine"));
            w.Disconnect();
            // After logging out, the changed password logs in.
            Assert.Equal(ResponseCode.OK, w.Connect("reset@home.test", "mine"));
        }

        [Fact]
        public void MyShowsListWithTheirIds()
        {
            ResponseCode rc;
            ShowInterface[] shows = LoggedIn("list@home.test").GetAvailableShows(out rc);
            Assert.Equal(ResponseCode.OK, rc);
            Assert.NotEmpty(shows);
            // Every listed show has a non-empty id, no two ids are alike, and each build count is
            // 0 for a new account.
            Assert.All(shows, s => Assert.NotEqual(Guid.Empty, s.id));
            Assert.Equal(shows.Length, shows.Select(s => s.id).Distinct().Count());
            Assert.All(shows, s => Assert.Equal(0, s.build));
        }

        [Fact]
        public void AnUploadedDefinitionReadsBack()
        {
            WebServiceWrapper w = LoggedIn("upload@home.test");
            ResponseCode rc;
            // Before any upload there is no definition, so null comes back.
            Assert.Null(w.GetDefinition(out rc));
            Assert.Equal(ResponseCode.OK, w.UploadDefinition("Layout.ldf", Layout()));
            // A layout with no items is refused, and the earlier upload stays, as the read-back
            // below shows.
            Assert.Equal(ResponseCode.BadShowOrFile, w.UploadDefinition("Layout.ldf", "<Show />"));
            // The line ends come back as XML reads them (\n).
            Assert.Equal(Layout().Replace("\r\n", "\n"), w.GetDefinition(out rc));
            Assert.Equal(ResponseCode.OK, rc);
        }

        [Fact]
        public void ABuiltShowChecksOutAsAShowFileOfTheLayout()
        {
            WebServiceWrapper w = LoggedIn("build@home.test");
            ResponseCode rc;
            ShowInterface show = w.GetAvailableShows(out rc)[0];
            // Building or checking out before a definition is uploaded is refused with
            // BadShowOrFile.
            Assert.Equal(ResponseCode.BadShowOrFile, w.BuildRequest(show.id));
            w.Checkout(new ShowInterface[] { show }, Path.GetTempPath(), out rc);
            Assert.Equal(ResponseCode.BadShowOrFile, rc);

            w.UploadDefinition("Layout.ldf", Layout());
            // After the upload the build goes through: the show's build count becomes 1, and the
            // show is not yet checked out.
            Assert.Equal(ResponseCode.OK, w.BuildRequest(show.id));
            show = w.GetAvailableShows(out rc).First(s => s.id == show.id);
            Assert.Equal(1, show.build);
            Assert.False(show.checkedOut);

            // A new folder under the temp path, so no file from an earlier checkout can be found
            // there.
            string folder = Path.Combine(Path.GetTempPath(), "sbtest" + Guid.NewGuid().ToString("N"));
            List<string> files = w.Checkout(new ShowInterface[] { show }, folder, out rc);
            Assert.Equal(ResponseCode.OK, rc);
            // Checkout writes a single file, named by the show's filename, into the folder.
            Assert.Equal(Path.Combine(folder, show.filename), Assert.Single(files));
            LorvoDex.Show.Show built = new LorvoDex.Show.Show();
            string err;
            // The file opens as a show whose name is the show's title and whose layout is the
            // uploaded one.
            Assert.True(built.Open(files[0], out err), err);
            Assert.Equal(show.title, built.Name);
            Assert.Equal(Layout(), built.toLayoutXML());
            // The checkout marks the show as checked out on the service.
            Assert.True(w.GetAvailableShows(out rc).First(s => s.id == show.id).checkedOut);
            Directory.Delete(folder, true);
        }
    }
}

namespace LorvoDex.Tests
{
    using System.Reflection;
    using System.Windows.Forms;
    using LorvoDex.ShowBuilderClient.LayoutWizard;

    /// <summary>
    /// The layout review and the wizard (forms, so run under Xvfb).
    /// </summary>
    public class ShowBuilderLayoutTests
    {
        private static void Click(Control form, string button)
        {
            // Find searches child controls too; [0] takes the first match by name.
            Control b = form.Controls.Find(button, true)[0];
            // OnClick is protected, so it is called by reflection, which raises Click with no
            // mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        private static bool Validate(LayoutReview1 review)
        {
            // Calls the review's private ValidateShow, whose bool result tells whether the grid's
            // rows pass.
            return (bool)typeof(LayoutReview1).GetMethod("ValidateShow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(review, null);
        }

        private static string TwoChannelLayout()
        {
            // Two channels named "1" and "2", on outputs 3 and 4 of device 5 on network 1.
            LorvoDex.Show.Show show = new LorvoDex.Show.Show();
            DisplayItem tree = new DisplayItem(show);
            tree.Name = "Tree";
            show.Add(tree);
            Segment top = new Segment(tree);
            top.Name = "Top";
            tree.Add(top);
            top.addChannel(new Channel() { Name = "1", ColourName = "Red", NetworkId = "1", DeviceId = "5", ChannelId = 3 });
            top.addChannel(new Channel() { Name = "2", ColourName = "Green", NetworkId = "1", DeviceId = "5", ChannelId = 4 });
            return show.toLayoutXML();
        }

        [Fact]
        public void TheReviewFlagsBlanksRepeatsAndBadOutputsAndNextGivesTheEditedLayout()
        {
            using (LayoutReview1 review = new LayoutReview1(TwoChannelLayout()))
            {
                DataGridView grid = (DataGridView)review.Controls.Find("dataGridView1", true)[0];
                // The grid's blank new-entry row is left out of the count.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.True(Validate(review));

                // Output 3 repeats the first row's output on the same device and network.
                grid.Rows[1].Cells["colOutput"].Value = "3";
                Assert.False(Validate(review));
                // A non-numeric output fails as well.
                grid.Rows[1].Cells["colOutput"].Value = "three";
                Assert.False(Validate(review));
                grid.Rows[1].Cells["colOutput"].Value = "6";
                // Output 6 is free, but the channel name "1" repeats the first row's name.
                grid.Rows[1].Cells["colChannel"].Value = "1";
                Assert.False(Validate(review));
                // A name that is only a space counts as blank.
                grid.Rows[1].Cells["colChannel"].Value = " ";
                Assert.False(Validate(review));
                grid.Rows[1].Cells["colChannel"].Value = "2";

                Click(review, "bnNext");
                // With the rows valid again, Next closes with OK, and LDF holds the edited layout.
                Assert.Equal(DialogResult.OK, review.DialogResult);
                using (LayoutReview1 again = new LayoutReview1(review.LDF))
                {
                    DataGridView grid2 = (DataGridView)again.Controls.Find("dataGridView1", true)[0];
                    Assert.Equal("6", grid2.Rows[1].Cells["colOutput"].Value.ToString());
                    // Reading the edited layout back keeps output 6 and the row's Green colour.
                    Assert.Equal("Green", grid2.Rows[1].Cells["colColour"].Value);
                }
            }
        }

        [Fact]
        public void RowsRenamedApartOrWithoutANetworkGiveAWholeLayout()
        {
            using (LayoutReview1 review = new LayoutReview1(TwoChannelLayout()))
            {
                DataGridView grid = (DataGridView)review.Controls.Find("dataGridView1", true)[0];
                // a bad output stops the wizard the way it stops Next
                grid.Rows[1].Cells["colOutput"].Value = "four";
                Click(review, "bnWizard");
                Assert.False(Validate(review));
                grid.Rows[1].Cells["colOutput"].Value = "4";

                // The second row moves to a new item and loses its network, and Next must still
                // succeed.
                grid.Rows[1].Cells["colDisplayItem"].Value = "Bush";
                grid.Rows[1].Cells["colNetwork"].Value = null;
                Click(review, "bnNext");
                Assert.Equal(DialogResult.OK, review.DialogResult);
                using (LayoutReview1 again = new LayoutReview1(review.LDF))
                {
                    DataGridView grid2 = (DataGridView)again.Controls.Find("dataGridView1", true)[0];
                    var rows = grid2.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
                    // Each row reads back as item#channel: the first under Tree, the second under
                    // its new item Bush.
                    Assert.Equal(new[] { "Tree#1", "Bush#2" }, rows.Select(r => r.Cells["colDisplayItem"].Value + "#" + r.Cells["colChannel"].Value));
                }
            }
        }

        [Fact]
        public void TheWizardAddsAnItemWithItsSegmentsOnConsecutiveOutputs()
        {
            LorvoDex.Show.Show show = new LorvoDex.Show.Show();
            using (WizardForm wizard = new WizardForm(show, false, false))
            {
                // On the first page: item name Arch, and 3 segments in in1.
                wizard.Controls.Find("in0", true)[0].Text = "Arch";
                ((NumericUpDown)wizard.Controls.Find("in1", true)[0]).Value = 3;
                Click(wizard, "bnNEXT");
                // Both pages hold controls named in1 and in2, so Last picks the second page's:
                // device 7 and first output 10.
                wizard.Controls.Find("in1", true).Last().Text = "7";
                ((NumericUpDown)wizard.Controls.Find("in2", true).Last()).Value = 10;
                Click(wizard, "bnFINISH");
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            }
            DisplayItem arch = (DisplayItem)show.GetRow("Arch");
            // Three segments on consecutive outputs from 10 give 10, 11 and 12, all on device 7.
            Assert.Equal(new[] { 10, 11, 12 }, arch.Segments.Values.SelectMany(s => s.channels).Select(c => c.ChannelId).ToArray());
            Assert.All(arch.Segments.Values.SelectMany(s => s.channels), c => Assert.Equal("7", c.DeviceId));
        }
    }
}
