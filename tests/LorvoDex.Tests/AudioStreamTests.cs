/*
 * Exercises the audio streaming library end to end over loopback: a server streaming a generated
 * track to a phone-side player, refused joins, relay pairing, the rendezvous hole punch and the IP
 * look-ups, then narrower checks of clock latency, frame parsing, receive stamps, reconnecting,
 * drift correction and port retries. The helpers are shared by all tests: FreePort picks ports,
 * WaitFor polls for conditions raised on other threads, WriteTrack builds a wav whose samples
 * record their own place so TrackPlace can tell where playback began, and Watch and Seen collect
 * player states under a lock. Each network test connects, polls, asserts and then closes every
 * object in its finally block, so later tests find the ports free again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Lorvodex.AudioStream;
using Lorvodex.Common.Networking;
using NativeAudio;
using PublicIpServerStandIn;
using RendezvousServerStandIn;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Part 005: audio streaming to phones, relay, rendezvous hole punch and IP look-ups, all on
    /// 127.0.0.1 (App.config points the local-IP probe at loopback).
    /// </summary>
    public class AudioStreamTests
    {
        /// <summary>
        /// A quarter of a second at 44.1 kHz. WriteTrack lengths are whole multiples of it, and the
        /// skip test uses it as the length of the following block.
        /// </summary>
        const int BlockFrames = 11025;

        /// <summary>
        /// Runs once, before the first test in the class touches any member.
        /// </summary>
        static AudioStreamTests()
        {
            // The streams run on pool threads; earlier tests may leave the pool busy, and Mono
            // adds threads slowly, which can hold a connection past the waits below.
            ThreadPool.SetMinThreads(64, 64);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, which is read back and released.
        /// The port is only known to be free at that moment, so each test uses it straight away.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Polls every 20 ms until the condition holds or the time runs out. The final check lets a
        /// condition that turns true right at the deadline still pass. A timeout of zero or less
        /// skips the loop and checks the condition once. A timeout gives false and never throws.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// A 16-bit stereo 44.1 kHz .wav whose left channel's high byte counts tens of
        /// milliseconds (frame / 441, wrapping at 256), so a played 8-bit sample tells its place.
        /// </summary>
        static string WriteTrack(int blocks)
        {
            // A fresh name for each call, so tests running one after another never share a file.
            // Every caller deletes the file in its finally block.
            string path = Path.Combine(Path.GetTempPath(), "h005_" + Guid.NewGuid().ToString("N") + ".wav");
            int frames = blocks * BlockFrames;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size is the 36 bytes of header after it plus the data bytes. For 26
                // blocks, 286650 frames give 1146600 data bytes and a RIFF size of 1146636.
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + frames * 4);
                // A 16-byte fmt chunk for PCM (format 1) with 2 channels.
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16); w.Write((short)1); w.Write((short)2);
                // 44100 frames a second, 176400 bytes a second, 4 bytes per frame and 16 bits per
                // sample.
                w.Write(44100); w.Write(44100 * 4); w.Write((short)4); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(frames * 4);
                for (int f = 0; f < frames; f++)
                {
                    // Each little-endian 16-bit sample has a zero low byte and a high byte of f /
                    // 441, cut to a byte. Frame 44100 (1 s) gives 100, and the count wraps to 0 at
                    // frame 112896, about 2.56 s into the track.
                    w.Write((byte)0); w.Write((byte)(f / 441));     // left
                    w.Write((short)0);                                // right
                }
            }
            return path;
        }

        /// <summary>Tens of ms into the track of an 8-bit sample of WriteTrack's audio.</summary>
        static int TrackPlace(byte sample)
        {
            // Undoes an 8-bit conversion that adds 128 to the signed high byte. For example, a
            // sample of 228 gives 100, which is 1 s in, and a sample of 16 gives (16 - 128) & 0xff
            // = 144.
            return (sample - 128) & 0xff;
        }

        /// <summary>
        /// The handler is attached before the player is used, so no state change is missed. Each
        /// add takes the same lock that Seen takes, because the events arrive on other threads.
        /// </summary>
        static List<AudioPlayer.EPlayerState> Watch(AudioPlayer player)
        {
            var states = new List<AudioPlayer.EPlayerState>();
            player.DisplayState += (s, e) => { lock (states) states.Add(e.State); };
            return states;
        }

        static bool Seen(List<AudioPlayer.EPlayerState> states, AudioPlayer.EPlayerState state)
        {
            lock (states) return states.Contains(state);
        }

        [Fact]
        public void ServerStreamsTrackToPhonePlayerThatSyncsStartsAndStops()
        {
            // The server side drives this test: the player connects to the AudioServer, and the
            // streamer pushes a real track through it.
            int port = FreePort();
            var server = new AudioServer("SP-1");
            var events = new List<OnClientConnectionEventArgs2.EConnectionState>();
            server.OnClientConnectionChanged += (s, e) => { lock (events) events.Add(e.ConnectionState); };
            server.StartListening("127.0.0.1", port);
            string wav = WriteTrack(26);
            var audio = new RecordingAudioControl();
            // the phone's clock is 30 s off until it syncs with the show player
            var phoneClock = new MasterClock { adjustment = TimeSpan.FromSeconds(-30) };
            var player = new AudioPlayer(audio, phoneClock);
            var states = Watch(player);
            var streamer = new AudioTrackStreamer();
            try
            {
                player.Connect("127.0.0.1", port, "SP-1", "phone-1");
                Assert.True(WaitFor(() => server.NumberConnected == 1, 10000), "phone not streaming-ready");
                Assert.True(WaitFor(() => Seen(states, AudioPlayer.EPlayerState.STREAMING_STARTED), 3000));
                // The phone clock started 30 s off. After connecting, its adjustment must lie
                // within half a second of zero, which shows the time sync took place during the
                // handshake.
                Assert.InRange(phoneClock.adjustment.TotalMilliseconds, -500, 500);

                var track = new AudioTrack();
                Assert.True(track.Open(wav));
                var showClock = new MasterClock();
                // Start is given the server itself as the place to send blocks, and the show's own
                // clock.
                Assert.True(streamer.Start(track, server, 5, true, showClock));
                Assert.True(streamer.IsBufferReady);
                Assert.Equal(0, audio.PlayCount);   // nothing plays before the show does

                streamer.SetElapsedMs(1000);
                // BuffersAtLastPlay stays below zero until the recording control is told to play.
                // After that it gives the index of the buffer that was first at that moment.
                Assert.True(WaitFor(() => audio.BuffersAtLastPlay >= 0, 3000), "phone never started playing");
                byte[] first = audio.Buffers[audio.BuffersAtLastPlay];
                // playback starts level with the show player: 1 s in (100 tens of ms) plus the latency
                Assert.InRange(TrackPlace(first[0]), 99, 130);
                Assert.True(first.Length > 44100);

                streamer.Stop();
                Assert.True(WaitFor(() => !streamer.IsStreaming, 2000));
                // no more blocks after the stop (one on its way may still land)
                Assert.True(WaitFor(() => { int given = audio.Buffers.Count; Thread.Sleep(600); return given == audio.Buffers.Count; }, 3000));

                player.Close();
                // Exactly two events are expected, one when the phone is accepted and one when it
                // closes, in that order.
                Assert.True(WaitFor(() => { lock (events) return server.NumberConnected == 0 && events.Count == 2; }, 3000));
                lock (events)
                    Assert.Equal(new[] { OnClientConnectionEventArgs2.EConnectionState.CONNECTION_ACCEPTED, OnClientConnectionEventArgs2.EConnectionState.CONNECTION_CLOSED }, events.ToArray());
            }
            finally
            {
                // The cleanup stops and closes everything again, even after a passing run, so it
                // must be harmless to call these a second time.
                streamer.Stop();
                player.Close();
                server.Close();
                File.Delete(wav);
            }
        }

        [Fact]
        public void ServerDeniesWrongShowPlayerIdAndRefusesWhenFull()
        {
            int port = FreePort();
            // MaxClients of 1 means the first phone fills the server, and any later phone with the
            // right id must be refused for being over the limit.
            var server = new AudioServer("SP-2") { MaxClients = 1 };
            var events = new List<OnClientConnectionEventArgs2.EConnectionState>();
            server.OnClientConnectionChanged += (s, e) => { lock (events) events.Add(e.ConnectionState); };
            server.StartListening("127.0.0.1", port);
            var first = new AudioPlayer(new RecordingAudioControl(), new MasterClock());
            var wrongId = new AudioPlayer(new RecordingAudioControl(), new MasterClock());
            var overCap = new AudioPlayer(new RecordingAudioControl(), new MasterClock());
            var wrongStates = Watch(wrongId);
            var overStates = Watch(overCap);
            try
            {
                first.Connect("127.0.0.1", port, "SP-2", "phone-a");
                Assert.True(WaitFor(() => server.NumberConnected == 1, 10000));

                // The id names a different show player, so the server must deny it. The event log
                // must show DENIED.
                wrongId.Connect("127.0.0.1", port, "SP-9", "phone-b");
                Assert.True(WaitFor(() => Seen(wrongStates, AudioPlayer.EPlayerState.CONNECTION_FAILED), 5000));
                overCap.Connect("127.0.0.1", port, "SP-2", "phone-c");
                Assert.True(WaitFor(() => Seen(overStates, AudioPlayer.EPlayerState.CONNECTION_FAILED), 5000));

                Assert.False(Seen(wrongStates, AudioPlayer.EPlayerState.STREAMING_STARTED));
                Assert.False(Seen(overStates, AudioPlayer.EPlayerState.STREAMING_STARTED));
                // The server never counted either refused phone.
                Assert.Equal(1, server.NumberConnected);
                lock (events)
                {
                    Assert.Contains(OnClientConnectionEventArgs2.EConnectionState.DENIED, events);
                    Assert.Contains(OnClientConnectionEventArgs2.EConnectionState.REFUSED_MAX_CLIENTS_REACHED, events);
                }
            }
            finally
            {
                first.Close();
                wrongId.Close();
                overCap.Close();
                server.Close();
            }
        }

        [Fact]
        public void RelayPairsShowPlayerAndPhonesByIdAndForwardsAudio()
        {
            // the relay listens on the local address (loopback here) at 11012 and 11013
            var relay = new AudioStreamPipelineServer();
            // No audio control is passed, because this client only sends audio and never plays it.
            var source = new AudioClient(null, new MasterClock());
            var sourceStates = new List<OnStateChangedEventArgs.EConnectionState>();
            source.OnStateChanged += (s, e) => { lock (sourceStates) sourceStates.Add(e.ConnectionState); };
            var audio = new RecordingAudioControl();
            var phone = new AudioPlayer(audio, new MasterClock());
            var phoneStates = Watch(phone);
            var stranger = new AudioPlayer(new RecordingAudioControl(), new MasterClock());
            var strangerStates = Watch(stranger);
            var streamer = new AudioTrackStreamer();
            string wav = WriteTrack(34);
            var showRunning = true;
            Thread show = null;
            try
            {
                // 11012 is the side for show players, and 11013 below is the side for phones. The
                // relay pairs the two sides by the show player id.
                source.Connect("127.0.0.1", 11012, "SP-R", "show-player");
                Assert.True(WaitFor(() => { lock (sourceStates) return sourceStates.Contains(OnStateChangedEventArgs.EConnectionState.STREAMING_STARTED); }, 10000), "show player not accepted by the relay");

                var track = new AudioTrack();
                Assert.True(track.Open(wav));
                // Here the source is the relay client, not a server, so blocks reach the phone
                // only by way of the relay.
                Assert.True(streamer.Start(track, source, 5, true, new MasterClock()));
                // the show has been playing for 3 s; its position is passed on every 100 ms
                var played = System.Diagnostics.Stopwatch.StartNew();
                // A loop that keeps running stands in for a live show. It reports 3 s plus the
                // real time passed, so the phone has to join part way through.
                show = new Thread(() => { while (showRunning) { streamer.SetElapsedMs(3000 + played.ElapsedMilliseconds); Thread.Sleep(100); } });
                show.Start();

                // phones join the running show: the one for it is paired, the other refused
                phone.Connect("127.0.0.1", 11013, "SP-R", "phone-r");
                stranger.Connect("127.0.0.1", 11013, "SP-OTHER", "phone-x");
                Assert.True(WaitFor(() => Seen(phoneStates, AudioPlayer.EPlayerState.STREAMING_STARTED), 10000), "phone not paired");
                // A phone asking for an unknown id is expected to end up CLOSED. It should never
                // reach STREAMING_STARTED.
                Assert.True(WaitFor(() => Seen(strangerStates, AudioPlayer.EPlayerState.CLOSED), 5000), "phone for an unknown show not refused");

                Assert.True(WaitFor(() => audio.BuffersAtLastPlay >= 0, 6000), "relayed audio never played");
                // The show's place is read after playback is first seen, so it can only be at or
                // after the moment the phone began to play.
                int showPlace = (int)((3000 + played.ElapsedMilliseconds) / 10);
                int phonePlace = TrackPlace(audio.Buffers[audio.BuffersAtLastPlay][0]);
                // the phone starts where the show is (tens of ms, wrapping at 256), within 0.25 s
                int gap = (showPlace - phonePlace) & 0xff;
                Assert.True(gap <= 25 || gap >= 256 - 5, "phone at " + phonePlace + ", show at " + (showPlace & 0xff));
                Assert.False(Seen(strangerStates, AudioPlayer.EPlayerState.STREAMING_STARTED));
            }
            finally
            {
                showRunning = false;
                if (show != null) show.Join();
                streamer.Stop();
                phone.Close();
                stranger.Close();
                source.Close();
                // the relay has no Close of its own: free its ports for the other tests
                foreach (var name in new[] { "showPlayerServer", "mobileDeviceServer" })
                    ((AudioStreamServer)typeof(AudioStreamPipelineServer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(relay)).Close();
                File.Delete(wav);
            }
        }

        [Fact]
        public void RendezvousClientsRegisterConnectAndCompleteHolePunchThroughStandIn()
        {
            var server = new RendezvousServer();
            // Port 0 lets the system choose. LocalEndPoint gives the port the clients must use.
            server.Start(IPAddress.Loopback, 0);
            var player = new RendezvousClient();
            var phone = new RendezvousClient();
            var playerLinks = new List<Socket>();
            var phoneLinks = new List<Socket>();
            player.OnConnectionEstablished += (s, sock) => { lock (playerLinks) playerLinks.Add(sock); };
            phone.OnConnectionEstablished += (s, sock) => { lock (phoneLinks) phoneLinks.Add(sock); };
            try
            {
                player.ConnectToServer("127.0.0.1", server.LocalEndPoint.Port, "127.0.0.1");
                Assert.True(WaitFor(() => player.connectionOpen, 3000));
                // The show player must register under its id before the phone asks for it. That is
                // why this test waits for RegisteredCount first.
                player.Register("SP-H");
                Assert.True(WaitFor(() => server.RegisteredCount == 1, 3000));

                phone.ConnectToServer("127.0.0.1", server.LocalEndPoint.Port, "127.0.0.1");
                Assert.True(WaitFor(() => phone.connectionOpen, 3000));
                Assert.True(phone.ConnectRequest("SP-H"));

                // Both sides must report a link before the test goes on. A hole punch can take
                // several tries, so the wait is long.
                Assert.True(WaitFor(() => { lock (playerLinks) lock (phoneLinks) return playerLinks.Count > 0 && phoneLinks.Count > 0; }, 15000), "hole punch not completed");
                // One pair of addresses was handed out for the one request.
                Assert.Equal(1, server.PairsSent);
                // the show player's link reaches one of the phone's
                Socket a = playerLinks[0];
                a.Send(Encoding.UTF8.GetBytes("ping"));
                // Any of the phone's sockets counts, because the phone may have opened more than
                // one. The four bytes of "ping" must be waiting on a socket that is still
                // connected.
                Assert.True(WaitFor(() => { lock (phoneLinks) return phoneLinks.Any(b => b.Connected && b.Available >= 4); }, 3000));
            }
            finally
            {
                player.Close();
                phone.Close();
                server.Stop();
            }
        }

        [Fact]
        public void LocalAndPublicIpLookupsAnswer()
        {
            Assert.Equal("127.0.0.1", AudioUtilities.GetLocalIP());

            var stand_in = new PublicIpServer();
            // Port 0 again, and Port reads back the port that was given.
            stand_in.Start(0);
            // The look-up URL is static and shared with other tests, so it is saved here and
            // restored in the finally block.
            string configured = AudioUtilities.PublicIpLookupUrl;
            try
            {
                AudioUtilities.PublicIpLookupUrl = "http://127.0.0.1:" + stand_in.Port + "/";
                // The server answers with the caller's address, and over loopback that address is
                // 127.0.0.1.
                Assert.Equal("127.0.0.1", AudioUtilities.GetPublicIP());
            }
            finally
            {
                AudioUtilities.PublicIpLookupUrl = configured;
                stand_in.Stop();
            }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void MessageLatencyAcrossMidnightCountsFromTheDayBefore()
        {
            // A day has 86,400,000 ms, so 86399000 ms is one second before midnight. Arriving 500
            // ms after midnight gives 1000 + 500 = 1500 ms of latency.
            var clock = new MasterClock();
            // sent at 23:59:59.000, arrived 00:00:00.500 the next day
            double latency = clock.MessageLatency(86399000, new DateTime(2026, 12, 15, 0, 0, 0, 500));
            Assert.Equal(1500, latency, 3);
            // a source a little ahead of the receiver (clock skew) is the same day
            Assert.Equal(-200, clock.MessageLatency(1200, new DateTime(2026, 12, 15, 0, 0, 1, 0)), 3);
        }

        [Fact]
        public void EachReadStampsItsFramesWithItsOwnReceiveTime()
        {
            // Messages are stamped with the handler's own clock, so moving its adjustment shows
            // which read time each stamp came from.
            var handler = new AudioMessageHandler { masterClock = new MasterClock() };
            var stamps = new List<DateTime>();
            handler.OnMessageReceived += (s, m) => stamps.Add(m.MasterClock_MsgReceiveTime);
            byte[] frame = new AudioStreamMessage { msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.IM_ALIVE }.ToByteArray();
            var buffer = new byte[64];
            // the first read ends 3 bytes into a frame, which are kept
            Array.Copy(frame, buffer, 3);
            // The first read ends 3 bytes into a frame. Those bytes are not a whole frame, so no
            // message is raised yet, and their count is returned.
            int kept = handler.ProcessData(buffer, 3, 0);
            Assert.Equal(3, kept);
            // the next read, an hour later on the clock, finishes it and brings one more
            handler.masterClock.adjustment = TimeSpan.FromHours(1);
            Array.Copy(frame, 3, buffer, kept, frame.Length - 3);
            Array.Copy(frame, 0, buffer, frame.Length, frame.Length);
            // The second call is given the whole 2-frame length with the kept bytes at the front,
            // and it returns 0 because nothing is left over. Both frames must be stamped with this
            // read's time, an hour ahead, not with the time of the first read.
            Assert.Equal(0, handler.ProcessData(buffer, 2 * frame.Length, kept));
            Assert.Equal(2, stamps.Count);
            Assert.All(stamps, t => Assert.InRange((t - DateTime.Now).TotalMinutes, 59, 61));
        }

        [Fact]
        public void ClientConnectionStampsEachReadsFramesWithItsOwnReceiveTime()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            // The same rule as the previous test, this time checked through a real socket and the
            // connection's own receive loop.
            var conn = new AudioClientConnection(12000, new MasterClock());
            var stamps = new List<DateTime>();
            conn.OnMessageReceived += (s, e) => { lock (stamps) stamps.Add(e.message.MasterClock_MsgReceiveTime); };
            byte[] frame = new AudioStreamMessage { msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.IM_ALIVE }.ToByteArray();
            try
            {
                conn.AttachSocket(listener.AcceptSocket());
                // one frame and 3 bytes of the next, which are kept
                client.GetStream().Write(frame.Concat(frame.Take(3)).ToArray(), 0, frame.Length + 3);
                // Only the whole frame is raised. The 3 trailing bytes wait for the next read.
                Assert.True(WaitFor(() => { lock (stamps) return stamps.Count == 1; }, 3000));
                // an hour later on the clock the rest of it arrives with one more frame
                conn.masterClock.adjustment = TimeSpan.FromHours(1);
                client.GetStream().Write(frame.Skip(3).Concat(frame).ToArray(), 0, 2 * frame.Length - 3);
                Assert.True(WaitFor(() => { lock (stamps) return stamps.Count == 3; }, 3000));
                lock (stamps)
                    Assert.All(stamps.Skip(1), t => Assert.InRange((t - DateTime.Now).TotalMinutes, 59, 61));
            }
            finally
            {
                conn.Close();
                client.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ConnectionsOnAnAcceptedSocketGiveTheirRemoteEndPoint()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var phone = new TcpClient();
            var showPlayer = new TcpClient();
            phone.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            showPlayer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            var conn = new AudioClientConnection(12000, new MasterClock());
            var audioClient = new AudioClient(null, new MasterClock());
            try
            {
                conn.AttachSocket(listener.AcceptSocket());
                // The two clients connect in turn, and AcceptSocket is expected to give them back
                // in the same order. So the first accepted socket's remote end is the phone's
                // local end.
                Assert.Equal(phone.Client.LocalEndPoint.ToString(), conn.RemoteEndPoint);
                audioClient.AttatchSocket(listener.AcceptSocket(), "SP1", "me");
                Assert.Equal(showPlayer.Client.LocalEndPoint.ToString(), audioClient.RemoteEndPoint);
            }
            finally
            {
                conn.Close();
                audioClient.Close();
                phone.Close();
                showPlayer.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ClientClosedWhileWaitingToReconnectStaysClosed()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // With AutoReconnect on, a lost connection schedules a new attempt. The count below
            // counts every CONNECTING event, the first Connect included.
            var conn = new AudioClientConnection(12000, new MasterClock()) { AutoReconnect = true };
            int connecting = 0;
            conn.OnConnectionChanged += (s, e) => { if (e.state == OnConnectionChangedEventArgs.EConnectionState.CONNECTING) Interlocked.Increment(ref connecting); };
            try
            {
                conn.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var peer = listener.AcceptSocket())
                {
                    // The header is only sent once the connection reports open, so the error is
                    // caught on an established link.
                    Assert.True(WaitFor(() => conn.connectionOpen, 3000));
                    // a header declaring 60000 bytes, more than the buffer holds, is a receive error
                    peer.Send(new byte[] { 0, 0, 0, 0, 1, 0x60, 0xEA });
                    Assert.True(WaitFor(() => !conn.connectionOpen, 3000));
                    var error = DateTime.Now;
                    Thread.Sleep(1000);   // well into the ten-second wait before the retry
                    conn.Close();
                    // the retry was due ten seconds after the error
                    Assert.False(WaitFor(() => connecting > 1, 11500 - (int)(DateTime.Now - error).TotalMilliseconds));
                }
            }
            finally
            {
                conn.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void FramesAreReadAtTheirOffsetAndBackToBackRequestsAreAllAnswered()
        {
            // This frame carries four data bytes. The test relies on its encoding being 11 bytes
            // long, so b starts at offset 11.
            var a = new AudioStreamMessage { msg_timestamp_mspm = 1, msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST, msg_data = Encoding.UTF8.GetBytes("c,SP") };
            var b = new AudioStreamMessage { msg_timestamp_mspm = 2, msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST };
            byte[] both = a.ToByteArray().Concat(b.ToByteArray()).ToArray();
            var parsed = new AudioStreamMessage();
            Assert.True(parsed.FromByteArray(both, 11, both.Length - 11));
            Assert.Equal(AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST, parsed.MessageType);
            Assert.Equal(2u, parsed.msg_timestamp_mspm);
            // From offset 14, only 4 bytes are offered, fewer than a whole frame.
            Assert.False(parsed.FromByteArray(both, 14, 4));   // a short tail is refused, not read past

            // both requests in one write to the relay's server get both replies
            int port = FreePort();
            // The relay's own server type is used here, without the pipeline around it.
            var server = new AudioStreamServer();
            Assert.True(server.StartListeningForConnections("127.0.0.1", port, 5));
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    client.GetStream().Write(both, 0, both.Length);
                    client.ReceiveTimeout = 3000;
                    var got = new List<byte>();
                    var buf = new byte[256];
                    // The loop reads until 23 bytes have come: an 8-byte first reply and at least
                    // 15 more. It stops early if the peer closes, and the ReceiveTimeout makes a
                    // stalled read throw after 3 s.
                    while (got.Count < 8 + 15)
                    {
                        int n = client.GetStream().Read(buf, 0, buf.Length);
                        if (n == 0) break;
                        got.AddRange(buf.Take(n));
                    }
                    // The message type sits at byte 4 of each frame, so the second reply's type is
                    // at 8 + 4.
                    Assert.Equal((byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REPLY, got[4]);
                    Assert.Equal((byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY, got[8 + 4]);
                }
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void PlayerAheadOfSourceIsPaddedWithUnsignedSilence()
        {
            var audio = new RecordingAudioControl();
            var clock = new MasterClock();
            var player = new AudioStreamPlayer(audio, clock);
            // One buffer of 5 s at 44100 bytes a second, filled with 0x40 so that any padding
            // stands out. Its first sample is numbered 1.
            player.AddBuffer(1, Enumerable.Repeat((byte)0x40, 5 * 44100).ToArray());
            // Reporting the source at the buffer's first sample starts playback at once.
            player.Sync(clock.MillisecondsPastMidnight, 1);
            Assert.Equal(1, audio.PlayCount);
            int given = audio.Buffers.Count;
            // the source reports a place 100 ms behind ours, 16 times
            for (int i = 0; i < 16; i++)
                player.Sync(clock.MillisecondsPastMidnight, 1 + audio.GetPlayPosition() - 4410);
            Assert.Equal(given + 1, audio.Buffers.Count);
            // The padding is the one buffer added. It is all 0x80, the silent midpoint of unsigned
            // 8-bit audio, and close to 4410 bytes long.
            byte[] pad = audio.Buffers.Last();
            Assert.InRange(pad.Length, 4000, 5000);
            Assert.All(pad, x => Assert.Equal(0x80, x));
        }

        [Fact]
        public void PlayerBehindSourceSkipsTheLagInTheNextBlock()
        {
            var audio = new RecordingAudioControl();
            var clock = new MasterClock();
            var player = new AudioStreamPlayer(audio, clock);
            player.AddBuffer(1, Enumerable.Repeat((byte)0x40, 5 * 44100).ToArray());
            player.Sync(clock.MillisecondsPastMidnight, 1);
            Assert.Equal(1, audio.PlayCount);
            int given = audio.Buffers.Count;
            // the source reports a place 100 ms ahead of ours, 16 times
            for (int i = 0; i < 16; i++)
                player.Sync(clock.MillisecondsPastMidnight, 1 + audio.GetPlayPosition() + 4410);
            // The next block starts right where the first buffer ends. Only part of it is played,
            // because the player is catching up with the source.
            player.AddBuffer(1 + 5 * 44100, Enumerable.Repeat((byte)0x41, BlockFrames).ToArray());
            Assert.Equal(given + 1, audio.Buffers.Count);
            // about 4410 samples (100 ms) of the next block are skipped
            Assert.InRange(audio.Buffers.Last().Length, BlockFrames - 5000, BlockFrames - 4000);
        }

        [Fact]
        public void ServersStartOnceTheirBusyPortIsFree()
        {
            int port = FreePort();
            // Holding the port makes the first start attempts fail. Stopping the holder then frees
            // the port so the retries can succeed.
            var holder = new TcpListener(IPAddress.Loopback, port);
            holder.Start();
            var server = new AudioStreamServer();
            var tcpServer = new GenericTCPServer();
            int requests = 0;
            tcpServer.OnConnectionRequest += (s, e) => { Interlocked.Increment(ref requests); };
            try
            {
                // Start reports failure, and IsOK stays false, while the port is held.
                Assert.False(server.StartListeningForConnections("127.0.0.1", port, 5));
                Assert.False(server.IsOK);
                tcpServer.StartListeningForConnections("127.0.0.1", port);
                holder.Stop();

                Assert.True(server.StartListeningForConnections("127.0.0.1", port, 5));
                Assert.True(server.IsOK);
                server.Close();
                // The generic server is started again once the port is free, and the client
                // connection below checks that this later start really listens.
                tcpServer.StartListeningForConnections("127.0.0.1", port);
                using (var client = new TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    // One OnConnectionRequest event proves the generic server is listening.
                    Assert.True(WaitFor(() => requests == 1, 3000), "the TCP server is not listening");
                }
            }
            finally
            {
                holder.Stop();
                server.Close();
                tcpServer.Close();
            }
        }
    }
}
