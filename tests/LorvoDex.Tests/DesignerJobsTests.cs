using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Designer;
using LorvoDex.Protocols;
using LorvoDex.Show;
using LorvoDex.Visualisation;
using Xunit;
using static LorvoDex.Tests.ShowDesignerTests;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's visualisation opened from the backstage "Visualisation File" item.
    /// </summary>
    [Collection("Protocols")]
    public class DesignerJobsTests
    {
        [Fact]
        public void TheBackstageVisualisationFileFollowsPlayAndTheRibbonCheckFollowsTheWindow()
        {
            string dir = TempDir();
            var show = TwoSegmentShow(dir, 1, "NONE");
            var roof = (Segment)show.GetRow("House", "Roof");
            // An event from 0 to 3000 at 255 gives play something to run, so DrawingPanel.playing
            // can turn true.
            roof.Add(new EventOn(roof, 0, 3000, 255, Color.White));
            show.Save(null);
            // Both passes of the loop answer the file dialog with this one path.
            string shv = Path.Combine(dir, "house.shv");
            MainForm main = Start();
            var check = Field<DevComponents.DotNetBar.ButtonItem>(main, "btiVisualisation");
            try
            {
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                // the set-up cancelled: no check; then made anew
                foreach (string answer in new[] { "Cancel", "Create New" })
                {
                    using (var script = new FormScript())
                    {
                        // The script only covers the dialogs that this one menu click opens.
                        script.OnTitle("Visualisation File", d => FormScript.AnswerFileDialog(d, shv));
                        script.OnTitle("Visualisation Setup", f => FormScript.Find<Button>(f, b => b.Text == answer).PerformClick());
                        Call(main, "visualisationFileToolStripMenuItem_Click", main, EventArgs.Empty);
                    }
                    Assert.Equal(answer != "Cancel", check.Checked);
                }
                Call(main, "playButton_Click", main, EventArgs.Empty);
                // Wait.Until pumps window messages while it polls, so the form can start playing
                // while the test thread waits.
                Assert.True(Wait.Until(() => DrawingPanel.playing), "the visualisation never began to play");
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => !DrawingPanel.playing));
                // Closing the window must clear VisualisationForm.Instance and also uncheck the
                // ribbon button.
                VisualisationForm.Instance().Close();
                Assert.Null(VisualisationForm.Instance());
                Assert.False(check.Checked);
            }
            finally
            {
                // Closes a visualisation window left open by a failed assert, so it does not carry
                // over into later tests.
                if (VisualisationForm.Instance() != null)
                {
                    VisualisationForm.Instance().drawingPanel.modified = false;
                    VisualisationForm.Instance().Close();
                }
                Close(main);
            }
        }

        [Fact]
        public void AddSegmentAddsToTheItemChosenInItsDialog()
        {
            var show = TwoSegmentShow(TempDir(), 1);
            // Garage is added after House, so House stays the first item.
            show.Add(new DisplayItem(show, "Garage"));
            show.Save(null);
            MainForm main = Start();
            try
            {
                // Removing the id first keeps a leftover from an earlier test from making
                // AddNetwork return false.
                Manager.RemoveNetwork("EthJobs");
                Assert.True(Manager.AddNetwork(new LorvoDex_v1_Ethernet("EthJobs", ""), "EthJobs"));
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                ShowForm form = Active(main);
                // no row selected: the dialog opens on House, the first item
                using (var script = new FormScript())
                {
                    script.On<AddGroupSegmentsForm>(f =>
                    {
                        FormScript.Find<ComboBox>(f, "cbItemName").SelectedItem = "Garage";
                        FormScript.Find<Button>(f, "bnOk").PerformClick();
                    });
                    // The sender passed is the form's own bnAddSegment field.
                    Call(main, "bnAddSegment_Click", Field<object>(main, "bnAddSegment"), EventArgs.Empty);
                }
                // Garage holds the one new segment and House keeps its two, so the dialog's choice
                // was obeyed and nothing went to House.
                Assert.Single(((DisplayItem)form.show.GetRow("Garage")).SegmentOrder);
                Assert.Equal(2, ((DisplayItem)form.show.GetRow("House")).SegmentOrder.Count);
            }
            finally
            {
                // Removes the network again so later tests start without it.
                Manager.RemoveNetwork("EthJobs");
                Close(main);
            }
        }
    }

    /// <summary>
    /// The designer with the stand-in controller on Ethernet (127.0.0.2): channels validated in
    /// the configuration editor, a plain channel on an "address#port" id played.
    /// </summary>
    [Collection("Protocols")]
    public class DesignerEthernetJobsTests : IClassFixture<ControllerStandInProcess>
    {
        /// <summary>
        /// xUnit gives every test in this class the same process instance and disposes it after the
        /// last test.
        /// </summary>
        private readonly ControllerStandInProcess standIn;

        public DesignerEthernetJobsTests(ControllerStandInProcess standIn)
        {
            this.standIn = standIn;
        }

        private void WithLightsOn(LorvoDex.Show.Show show, Action<MainForm> act)
        {
            MainForm main = Start();
            var lights = Field<DevComponents.DotNetBar.SwitchButtonItem>(main, "rswControlLights");
            try
            {
                Manager.RemoveNetwork("EthJobs");
                Assert.True(Manager.AddNetwork(new LorvoDex_v1_Ethernet("EthJobs", ""), "EthJobs"));
                Assert.True((bool)Call(main, "LoadShow", show.Filename, false));
                // The switch is set on the namespace thread, so any socket it opens lives in the
                // private namespace that can reach 127.0.0.2.
                standIn.InNamespace(() => lights.Value = true);
                act(main);
            }
            finally
            {
                // This runs outside the namespace; the lights go off before the network is removed
                // and the form is closed.
                lights.Value = false;
                Manager.RemoveNetwork("EthJobs");
                Close(main);
            }
        }

        [Fact]
        public void WithLightsOnTheConfigurationEditorValidatesEachChannelAgainstTheController()
        {
            WithLightsOn(TwoSegmentShow(TempDir(), 5, "EthJobs", ControllerStandInProcess.Address + "#1"), main =>
            {
                string[] tips = null;
                // Collects the tooltip of the first image cell in each grid row that is bound to a
                // Channel.
                Func<ChannelCongif, string[]> read = f => ((ChannelList)FormScript.Field(f, "channelList")).Grid.Rows.Cast<DataGridViewRow>()
                    .Where(r => r.DataBoundItem is Channel).Select(r => r.Cells.OfType<DataGridViewImageCell>().First().ToolTipText).ToArray();
                using (var script = new FormScript(20))
                {
                    // The form is only handled once all five tooltips are filled, that is, once
                    // the editor has heard back from the controller for each channel.
                    script.On<ChannelCongif>(f => { tips = read(f); f.Close(); }, f => read(f).Count(t => !string.IsNullOrEmpty(t)) == 5);
                    Call(main, "channelConfigurationToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                Assert.All(tips, t => Assert.Equal("Configuration is Valid", t));
            });
        }

        [Fact]
        public void APlainChannelOnAnAddressAndPortIdIsPlayedToTheController()
        {
            var show = TwoSegmentShow(TempDir(), 4, "EthJobs", ControllerStandInProcess.Address + "#1");
            var roof = (Segment)show.GetRow("House", "Roof");
            roof.Add(new EventOn(roof, 100, 300, 200, Color.White));
            show.Save(null);
            WithLightsOn(show, main =>
            {
                // Clearing first means only lines printed during this play count.
                standIn.Clear();
                Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => standIn.Lines.Contains("LEVEL 4 200"), 3000), string.Join(" / ", standIn.Lines));
                Call(main, "stopToolStripMenuItem_Click", main, EventArgs.Empty);
            });
        }

        [Fact]
        public void TheLightsSwitchShowsItsStateInItsColoursAndAClickAfterTheConfigurationEditorTogglesIt()
        {
            WithLightsOn(TwoSegmentShow(TempDir(), 4, "EthJobs", ControllerStandInProcess.Address + "#1"), main =>
            {
                var lights = Field<DevComponents.DotNetBar.SwitchButtonItem>(main, "rswControlLights");
                ToolStrip bar = lights.Owner;
                // Renders the toolbar to a bitmap and samples a pixel 2 inside the switch's
                // top-left corner, so the colour on screen can be compared with OnBackColor or
                // OffBackColor.
                Func<int> shown = () =>
                {
                    using (var bmp = new Bitmap(bar.Width, bar.Height))
                    {
                        bar.DrawToBitmap(bmp, new Rectangle(Point.Empty, bar.Size));
                        return bmp.GetPixel(lights.Bounds.X + 2, lights.Bounds.Y + 2).ToArgb();
                    }
                };
                // on as set at start-up from the saved setting; the Configuration Editor closed enables the switch
                Assert.Equal(lights.OnBackColor.ToArgb(), shown());
                using (var script = new FormScript())
                {
                    script.On<ChannelCongif>(f => f.Close());
                    Call(main, "channelConfigurationToolStripMenuItem_Click", main, EventArgs.Empty);
                }
                Point at = new Point(lights.Bounds.X + lights.Width / 2, lights.Bounds.Y + lights.Height / 2);
                // The first click turns the lights off and the second turns them back on; both the
                // value and the drawn colour are checked after each.
                foreach (bool on in new[] { false, true })
                {
                    // Each click is sent as move, down and up on the namespace thread, because
                    // toggling the switch may open sockets to the controller.
                    standIn.InNamespace(() => { foreach (string m in new[] { "MouseMove", "MouseDown", "MouseUp" }) FormScript.Mouse(bar, m, at); });
                    Assert.Equal(on, lights.Value);
                    Assert.Equal((on ? lights.OnBackColor : lights.OffBackColor).ToArgb(), shown());
                }
            });
        }
    }
}
