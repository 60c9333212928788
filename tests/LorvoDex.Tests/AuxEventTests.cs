/*
 * Drives the designer's aux-row event through adding, playback, save, reload and export to .shp,
 * by calling MainForm's private handlers through the reflection helpers of ShowDesignerTests
 * (aliased D). The screen state comes by reflection from VideoPlayer's private static Instance
 * array. Screen0 fetches the media player control of slot 0 and FrameColour samples that slot's
 * canvas. Shows and Stopped combine URL, play state and parent visibility into the two states the
 * tests wait for. Each test starts a MainForm, opens a fresh show with one aux row through
 * OpenShowWithAuxRow, and closes the form in finally, so a failed assert does not leave the
 * designer open; tests sharing the "Protocols" xUnit collection run one after another, which
 * matters since that instance array is static.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorvoDex.Designer;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Show.PixelEffects;
using Xunit;
using D = LorvoDex.Tests.ShowDesignerTests;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The "Play Video / Photo" event of an aux row: added in the designer with a file chooser,
    /// played on the row's screen through VideoPlayer (the WMPLib stand-in keeps URL and play
    /// state), saved with the show, exported to .shp and played by the show player (011).
    /// </summary>
    [Collection("Protocols")]
    public class AuxEventTests
    {
        /// <summary>
        /// Returns the player control of screen slot 0, or null while no VideoPlayer exists in that
        /// slot; both the Instance array and the control field are non-public, so they are read by
        /// reflection.
        /// </summary>
        static AxWMPLib.AxWindowsMediaPlayer Screen0()
        {
            var players = (VideoPlayer[])typeof(VideoPlayer).GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return players[0] == null ? null : D.Field<AxWMPLib.AxWindowsMediaPlayer>(players[0], "axWindowsMediaPlayer1");
        }

        /// <summary>The colour at the middle of screen 0's frame canvas while it shows; else null.</summary>
        static Color? FrameColour()
        {
            var players = (VideoPlayer[])typeof(VideoPlayer).GetField("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var canvas = players[0] == null ? null : D.Field<Canvas>(players[0], "canvas1");
            // Null unless the player form and its canvas are both visible and a frame has been
            // drawn, so callers can wait for null as the sign that the screen closed.
            if (canvas == null || !players[0].Visible || !canvas.Visible || canvas.frame == null)
                return null;
            // Locks the frame bitmap so this read is serialised with any other code that locks the
            // same object while drawing or replacing it.
            lock (canvas.frame)
                return canvas.frame.GetPixel(canvas.frame.Width / 2, canvas.frame.Height / 2);
        }

        static bool Shows(string file)
        {
            var p = Screen0();
            // Needs all three conditions: the player holds exactly this URL (a plain string
            // compare, so the path must match as the event set it), reports Playing, and its
            // parent window is visible.
            return p != null && p.URL == file && p.playState == AxWMPLib.AxWindowsMediaPlayer.Playing && p.Parent.Visible;
        }

        static bool Stopped()
        {
            var p = Screen0();
            // Needs both the Stopped play state and a hidden parent, so a screen left visible does
            // not count as stopped.
            return p != null && p.playState == AxWMPLib.AxWindowsMediaPlayer.Stopped && !p.Parent.Visible;
        }

        /// <summary>
        /// Saves a 3000 ms show named "Aux" to the file first, since LoadShow opens it from disk;
        /// the active ShowForm is taken before the add-row handler runs, and that handler creates
        /// the "Aux 1" row the tests look up.
        /// </summary>
        static ShowForm OpenShowWithAuxRow(MainForm main, string file)
        {
            new LorvoDex.Show.Show { Name = "Aux", Duration = 3000, Filename = file }.Save(null);
            Assert.True((bool)D.Call(main, "LoadShow", file, false));
            ShowForm form = D.Active(main);
            D.Call(main, "bnAddAuxRow_Click", main, EventArgs.Empty);
            return form;
        }

        [Fact]
        public void AnAuxRowShowsItsPhotoThenItsVideoIsSavedAndItsShpPlaysInTheShowPlayer()
        {
            string dir = D.TempDir(), photo = Path.Combine(dir, "photo.png"), video = Path.Combine(dir, "clip.mp4"), shp = Path.Combine(dir, "aux.shp");
            // The files only hold a short text, not image or video data; the checks go by the URL
            // the player is given, not by decoding.
            File.WriteAllText(photo, "png");
            File.WriteAllText(video, "mp4");
            MainForm main = D.Start();
            try
            {
                ShowForm form = OpenShowWithAuxRow(main, Path.Combine(dir, "aux.sho"));
                var button = D.Field<DevComponents.DotNetBar.ButtonItem>(main, "bnAddAuxEvent");
                // Two events back to back on one row: photo 0–1000 ms and video 1000–2500 ms,
                // leaving the last 500 ms of the 3000 ms show empty.
                foreach (var e in new[] { new { Start = 0, End = 1000, File = photo }, new { Start = 1000, End = 2500, File = video } })
                {
                    // Sweeping the span on "Aux 1" selects it, which must enable the add-event
                    // button before it is clicked.
                    D.Sweep(form, "Aux 1", e.Start, e.End);
                    Assert.True(button.Enabled);
                    // FormScript answers the file chooser titled "Play Video / Photo" with this
                    // event's file while bnEffect_Click opens it.
                    using (var script = new FormScript())
                    {
                        script.OnTitle("Play Video / Photo", d => FormScript.AnswerFileDialog(d, e.File));
                        D.Call(main, "bnEffect_Click", button, EventArgs.Empty);
                    }
                }

                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                // The waits run in order, so the video is only looked for after the photo was
                // seen.
                Assert.True(Wait.Until(() => Shows(photo), 3000), "photo not shown");
                Assert.True(Wait.Until(() => Shows(video), 3000), "video not shown");
                // Past 2500 ms the row is empty, so the screen must close, and at 3000 ms the show
                // ends; both must hold together.
                Assert.True(Wait.Until(() => !ShowForm.Player.isPlaying() && Stopped(), 3000), "screen not stopped");

                Assert.True(main.SaveShow(form, false));
                var back = new LorvoDex.Show.Show();
                string err;
                // Reads the saved file into a fresh Show, so the check covers what was written,
                // not the designer's copy in memory; err carries the reason into the assert
                // message.
                Assert.True(back.Open(form.show.Filename, out err), err);
                var events = back.GetRow("Aux 1").GetObjects().Cast<AuxEvent>().ToList();
                // Each event is compared as "file start-end" with end = StartTime + Duration, e.g.
                // the video: 1000 + 1500 = 2500.
                Assert.Equal(new[] { photo + " 0-1000", video + " 1000-2500" }, events.Select(e => e.Filename + " " + e.StartTime + "-" + (e.StartTime + e.Duration)));

                Assert.True((bool)D.Call(main, "ExportToShowPlayer", form.show, shp));
                var player = new ShowPlayer.PlayerFormattedShow(shp);
                // Drives the exported .shp directly: each PlayEvents(from, to) call plays that
                // window, and the asserts right after it need no wait.
                player.PlayInit(0, false);
                // 0–900 lies in the photo span (0–1000), 900–2400 crosses into the video
                // (1000–2500), and 2400–3000 passes the video's end at 2500, after which the
                // screen must be stopped.
                player.PlayEvents(0, 900);
                Assert.True(Shows(photo));
                player.PlayEvents(900, 2400);
                Assert.True(Shows(video));
                player.PlayEvents(2400, 3000);
                Assert.True(Stopped());
                player.Stopped();
            }
            finally { D.Close(main); }
        }

        /// <summary>
        /// Stop while an event plays closes its screen, and the event thread's late pass inside
        /// the span after Stop starts nothing; the next play shows it again.
        /// </summary>
        [Fact]
        public void StopClosesTheScreenAndALatePassStartsNothingUntilTheNextPlay()
        {
            string dir = D.TempDir(), photo = Path.Combine(dir, "slide.jpg");   // a name no other test uses: the screen keeps a loaded file of the same name
            File.WriteAllText(photo, "jpg");
            MainForm main = D.Start();
            try
            {
                ShowForm form = OpenShowWithAuxRow(main, Path.Combine(dir, "aux.sho"));
                IGridRow row = form.show.GetRow("Aux 1");
                // A single 500–2500 ms event added straight to the row model rather than through
                // the designer buttons.
                row.Add(new AuxEvent(row, 500, 2500, System.Drawing.Color.White, photo));
                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => Shows(photo), 3000), "photo not shown");
                D.Call(main, "stopButton_Click", main, EventArgs.Empty);
                // A pass for 1000–1040 ms, inside the event's span, as the event thread's late
                // pass would run after Stop; it must neither reopen the screen nor restart the
                // player.
                form.show.PlayEvents(1000, 1040);
                Assert.True(Stopped() && !ShowForm.Player.isPlaying());
                // A second play checks that Stop leaves nothing that keeps the event from showing
                // on later runs.
                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => Shows(photo), 3000), "photo not shown on the next play");
                D.Call(main, "stopButton_Click", main, EventArgs.Empty);
            }
            finally { D.Close(main); }
        }

        /// <summary>
        /// A pixel effect drawn on an aux row plays on the row's screen through the designer's
        /// play: frames in its colours within its span, the screen closed after it and on Stop.
        /// </summary>
        [Fact]
        public void APixelEffectOnAnAuxRowShowsOnTheRowsScreenForItsSpanAndClosesAfterItAndOnStop()
        {
            MainForm main = D.Start();
            try
            {
                ShowForm form = OpenShowWithAuxRow(main, Path.Combine(D.TempDir(), "aux.sho"));
                IGridRow row = form.show.GetRow("Aux 1");
                // A gradient of two red stops on 400–1000 ms, so every frame in the span is pure
                // red and the middle pixel can be compared exactly with (255, 0, 0).
                row.Add(new ColourGradient(row, 400, 1000) { Colours = new List<Color> { Color.Red, Color.Red } });
                VideoPlayer.Stop(-1);
                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => FrameColour() == Color.FromArgb(255, 0, 0), 3000), "no frame of the effect");
                // The frame must go while the 3000 ms show still plays, so the close comes from
                // the effect's end at 1000 ms, not from the show ending.
                Assert.True(Wait.Until(() => FrameColour() == null, 3000) && ShowForm.Player.isPlaying(), "screen not closed after the span");
                // Waits up to 5 s for the show to finish before starting it again.
                Assert.True(Wait.Until(() => !ShowForm.Player.isPlaying(), 5000));
                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => FrameColour() == Color.FromArgb(255, 0, 0), 3000), "no frame on the next play");
                D.Call(main, "stopButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => FrameColour() == null, 1000), "screen not closed on Stop");
            }
            finally { D.Close(main); }
        }

        /// <summary>
        /// The file is gone when the show plays: the screen is shown, nothing is loaded or played,
        /// and the show plays on to its end.
        /// </summary>
        [Fact]
        public void AnEventWhoseFileIsMissingShowsAnEmptyScreen()
        {
            string dir = D.TempDir(), gone = Path.Combine(dir, "gone.mp4");
            MainForm main = D.Start();
            try
            {
                ShowForm form = OpenShowWithAuxRow(main, Path.Combine(dir, "aux.sho"));
                IGridRow row = form.show.GetRow("Aux 1");
                row.Add(new AuxEvent(row, 0, 1500, System.Drawing.Color.White, gone));
                VideoPlayer.Stop(-1);
                // Records the URL before play (null if no screen exists yet); a missing file must
                // leave it unchanged.
                string before = Screen0() == null ? null : Screen0().URL;
                D.Call(main, "playButton_Click", main, EventArgs.Empty);
                Assert.True(Wait.Until(() => Screen0() != null && Screen0().Parent.Visible, 3000), "screen not shown");
                Assert.Equal(before, Screen0().URL);
                Assert.NotEqual(AxWMPLib.AxWindowsMediaPlayer.Playing, Screen0().playState);
                // The 1500 ms event ends and the show runs on to its end, after which the screen
                // must be hidden.
                Assert.True(Wait.Until(() => !ShowForm.Player.isPlaying() && !Screen0().Parent.Visible, 5000), "screen not stopped");
            }
            finally { D.Close(main); }
        }
    }
}
