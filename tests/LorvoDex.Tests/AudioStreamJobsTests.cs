/*
 * Drives the ShowPlayer main window against live audio streaming on loopback. One test opens it
 * for a LAN stream capped at two phones and checks that a third phone is refused while the first
 * two keep receiving. The other opens it for the cloud stream and checks that a phone reaches the
 * show through an in-process relay. Open puts the RegisterDisplay into RegisterDisplayForm's
 * private static field before MainForm is built, and Close clears it again, so each test's window
 * sees only its own display. Play reaches the private ShowController handlers through reflection
 * and calls them in order: the start handler once, then elapsed reports until the check holds.
 * Phone states arrive on event threads and go into lists read under the same lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Lorvodex.AudioStream;
using NativeAudio;
using ShowPlayer;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// ShowPlayer.exe (part 011) streaming a playing show's audio to phones (part 005): on the LAN
    /// with a cap on phones, and through the cloud relay. The show player's callbacks (016) are
    /// raised as it raises them.
    /// </summary>
    [Collection("Protocols")]
    public class AudioStreamJobsTests
    {
        /// <summary>
        /// Binding flags for the private instance fields and methods of MainForm, ShowController
        /// and AudioStreamPipelineServer read through reflection.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Polls every 20 ms until the condition holds or timeoutMs passes, then returns a last
        /// evaluation, so a condition that turns true right at the deadline still passes.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end && !condition())
                Thread.Sleep(20);
            return condition();
        }

        /// <summary>A phone whose player states are kept in states.</summary>
        static AudioPlayer Phone(RecordingAudioControl audio, List<AudioPlayer.EPlayerState> states)
        {
            AudioPlayer phone = new AudioPlayer(audio, new MasterClock());
            // DisplayState may be raised on a network thread, so the list is locked here and in
            // Seen.
            phone.DisplayState += (o, e) => { lock (states) states.Add(e.State); };
            return phone;
        }

        static bool Seen(List<AudioPlayer.EPlayerState> states, AudioPlayer.EPlayerState state)
        {
            lock (states) return states.Contains(state);
        }

        /// <summary>The main window as Program.Main creates it, for a display registered with this audio stream.</summary>
        static MainForm Open(RegisterDisplay display)
        {
            // The display goes into the private static field before new MainForm, so the window is
            // built with it. The settings are blanked so that each test's window starts from the
            // same empty project, disabled scheduler and empty mode.
            typeof(RegisterDisplayForm).GetField("display", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, display);
            ShowPlayer.Properties.Settings.Default.LastOpenedProject = "";
            ShowPlayer.Properties.Settings.Default.ActivateScheduler = false;
            ShowPlayer.Properties.Settings.Default.LastModeStr = "";
            MainForm form = new MainForm();
            form.Show();
            // Runs the pending window messages from Show before the test goes on.
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        static void Close(MainForm form)
        {
            // The private FormClosing handler is invoked directly, as a user close would, before
            // Dispose. Clearing the static display afterwards keeps the next Open from inheriting
            // this one.
            typeof(MainForm).GetMethod("MainForm_FormClosing", Private).Invoke(form, new object[] { form, new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false) });
            form.Dispose();
            typeof(RegisterDisplayForm).GetField("display", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Starts a 15 s .shp show with a silent .wav and passes on its elapsed time until done()
        /// or 10 s; returns done().
        /// </summary>
        static bool Play(MainForm form, Func<bool> done)
        {
            // Each call writes into its own temp directory. The header is 44100 Hz stereo 16-bit
            // PCM: byte rate 176400, block align 4. There are 60 × 11025 = 661500 frames, which is
            // 15 s, and they take 2,646,000 data bytes, so the RIFF size is 36 more than that.
            string dir = Path.Combine(Path.GetTempPath(), "asj_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string wav = Path.Combine(dir, "show.wav");
            int frames = 60 * 11025;
            using (BinaryWriter w = new BinaryWriter(File.Create(wav)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + frames * 4);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16); w.Write((short)1); w.Write((short)2);
                w.Write(44100); w.Write(44100 * 4); w.Write((short)4); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(frames * 4);
                w.Write(new byte[frames * 4]);
            }
            PlayerFormattedShow shp = new PlayerFormattedShow(ShowPlayerTests.WriteShp(dir, "Jingle", wav));
            ShowController controller = (ShowController)typeof(MainForm).GetField("showController", Private).GetValue(form);
            // Calls a private ShowController handler by name on the test thread, the way the show
            // player's callback would reach it.
            Action<string, object[]> raise = (name, args) => typeof(ShowController).GetMethod(name, Private).Invoke(controller, args);
            raise("showPlayer_showStartingHandler", new object[] { shp });
            Stopwatch played = Stopwatch.StartNew();
            while (!done() && played.ElapsedMilliseconds < 10000)
            {
                // The reported elapsed time is 1000 ms plus wall time, so the show looks 1 s in
                // and then advances in real time. After 1.4 s of waiting, for example, 2400 is
                // passed.
                raise("showPlayer_showElapsedHandler", new object[] { 1000 + (int)played.ElapsedMilliseconds });
                Thread.Sleep(200);
            }
            return done();
        }

        /// <summary>
        /// With at most 2 phones, a third is refused ("Max ... reached"); the two accepted go on
        /// receiving and playing the show.
        /// </summary>
        [Fact]
        public void RefusedThirdPhoneLeavesTwoPlaying()
        {
            // Binding port 0 lets the system pick a free port; it is released at once so the
            // window's audio server can listen on it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            RegisterDisplay display = new RegisterDisplay() { ShowPlayerId = "SP-5", AudioStreamMaxConnections = 2 };
            display.SetAudioStream_LAN("127.0.0.1", port.ToString());
            RecordingAudioControl[] audio = { new RecordingAudioControl(), new RecordingAudioControl(), new RecordingAudioControl() };
            List<AudioPlayer.EPlayerState>[] states = { new List<AudioPlayer.EPlayerState>(), new List<AudioPlayer.EPlayerState>(), new List<AudioPlayer.EPlayerState>() };
            AudioPlayer[] phones = { Phone(audio[0], states[0]), Phone(audio[1], states[1]), Phone(audio[2], states[2]) };
            MainForm form = Open(display);
            try
            {
                // The window's private AudioServer is read so the connection count can be checked
                // after the refusal.
                AudioServer server = (AudioServer)typeof(MainForm).GetField("audioServer", Private).GetValue(form);
                phones[0].Connect("127.0.0.1", port, "SP-5", "phone-1");
                phones[1].Connect("127.0.0.1", port, "SP-5", "phone-2");
                Assert.True(WaitFor(() => Seen(states[0], AudioPlayer.EPlayerState.STREAMING_STARTED) && Seen(states[1], AudioPlayer.EPlayerState.STREAMING_STARTED), 10000), "accepted phones not streaming");
                // Runs the show until each accepted phone has started playing at least once.
                Assert.True(Play(form, () => audio[0].PlayCount > 0 && audio[1].PlayCount > 0), "the show's audio did not play on both phones");

                phones[2].Connect("127.0.0.1", port, "SP-5", "phone-3");
                // The third phone connects only after two are streaming, so the cap of 2 is
                // already reached and it must see CONNECTION_FAILED within 5 s.
                Assert.True(WaitFor(() => Seen(states[2], AudioPlayer.EPlayerState.CONNECTION_FAILED), 5000), "third phone not refused");
                // Buffer counts are taken after the refusal, so the next Play only passes if each
                // accepted phone then receives more than four new buffers.
                int had0 = audio[0].Buffers.Count, had1 = audio[1].Buffers.Count;
                Assert.True(Play(form, () => audio[0].Buffers.Count > had0 + 4 && audio[1].Buffers.Count > had1 + 4), "accepted phones stopped receiving");
                Assert.Equal(2, server.NumberConnected);
                Assert.False(Seen(states[2], AudioPlayer.EPlayerState.STREAMING_STARTED));
                Assert.Equal(0, audio[2].Buffers.Count);
            }
            finally
            {
                // Phones and window are released even when an assertion fails, so the port and the
                // static display are free for the next test.
                foreach (AudioPlayer phone in phones)
                    phone.Close();
                Close(form);
            }
        }

        /// <summary>
        /// A display registered for the Cloud stream registers with the relay and streams the
        /// playing show through it to a phone that asks the relay for the show player's id.
        /// </summary>
        [Fact]
        public void CloudShowPlayerStreamsThroughRelayToPhone()
        {
            AudioStreamPipelineServer relay = new AudioStreamPipelineServer();
            // The relay's private group list is read to see the show player register; it is locked
            // while read because the relay can change it from its own threads.
            IList groups = (IList)typeof(AudioStreamPipelineServer).GetField("audioStreamGroup", Private).GetValue(relay);
            RegisterDisplay display = new RegisterDisplay() { ShowPlayerId = "SP-CLOUD" };
            // No address or port is set for the cloud stream: the window itself connects to the
            // in-process relay.
            display.SetAudioStream_CLOUD();
            RecordingAudioControl audio = new RecordingAudioControl();
            List<AudioPlayer.EPlayerState> states = new List<AudioPlayer.EPlayerState>();
            AudioPlayer phone = Phone(audio, states);
            MainForm form = Open(display);
            try
            {
                Assert.True(WaitFor(() => { lock (groups) return groups.Count == 1; }, 10000), "show player not registered with the relay");
                // The phone joins at the relay's phone port 11013 and names the show player by its
                // id, SP-CLOUD.
                phone.Connect("127.0.0.1", 11013, "SP-CLOUD", "phone-c");
                Assert.True(WaitFor(() => Seen(states, AudioPlayer.EPlayerState.STREAMING_STARTED), 10000), "phone not joined to the show player at the relay");
                Assert.True(Play(form, () => audio.PlayCount > 0), "the phone played none of the show's audio");
            }
            finally
            {
                phone.Close();
                Close(form);
                // the relay has no Close of its own: free its ports for the other tests
                foreach (string name in new[] { "showPlayerServer", "mobileDeviceServer" })
                    ((AudioStreamServer)typeof(AudioStreamPipelineServer).GetField(name, Private).GetValue(relay)).Close();
            }
        }
    }
}
