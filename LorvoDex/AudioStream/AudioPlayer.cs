/*
 * Connects the audio stream player, a MobileMessageHandler and a GenericTCPConnection, and turns
 * their events into AudioPlayerStateArgs raised through DisplayState. Connect resets the player
 * and opens the TCP connection. When the socket reports CONNECTED, the player is reset again and
 * the handler sends the connect request. The handler then reports the connect result, stream
 * readiness and audio data messages back here, and audio data feeds the stream player, whose play
 * position events become buffering and playing states. Refusals close the connection, and two
 * result codes schedule a delayed reconnect tied to a cancellation source that Connect and Close
 * replace.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// Display update for the UI; AllowConnect is true only for refusals that will not retry by
    /// themselves.
    /// </summary>
    public class AudioPlayerStateArgs:EventArgs
    {
        public AudioPlayerStateArgs(AudioPlayer.EPlayerState state, string text, bool allowConnect =false)
        {
           MessageText = text;
           AllowConnect = allowConnect;
            State = state;
        }

        public AudioPlayer.EPlayerState State { get; set; }
        /// <summary>
        /// The empty default is overwritten by the constructor, so passing a null text leaves
        /// MessageText null.
        /// </summary>
        public string MessageText { get; set; } = "";
        public bool AllowConnect { get; set; }
    }

    /// <summary>
    /// Player built on GenericTCPConnection and MobileMessageHandler, turning their events into
    /// display states and retrying some refusals.
    /// </summary>
    public class AudioPlayer
	{
        public enum EPlayerState { CONNECTING, CONNECTED, CONNECTION_FAILED, AUTHENTICATION_FAILED, TIME_SYNC, STREAMING_STARTED, BUFFERING, PLAYING, STREAMING_STOPPED, CLOSED };

        public AudioStreamPlayer audioStream{ get; private set; }

		private GenericTCPConnection audioConnection;
		private MobileMessageHandler handler;
		private MasterClock MasterClock;

        public String ShowPlayerId { get; private set; }
        public String ClientId { get; private set; }

		public event EventHandler<AudioPlayerStateArgs> DisplayState;


        /// <summary>
        /// Shared by every delayed reconnect task. Connect and Close cancel it and then replace it,
        /// so new delays never start on an already cancelled source.
        /// </summary>
        CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        public AudioPlayer( INativeAudioControl nativeAudio , MasterClock clock)
		{
			MasterClock = clock;
            audioStream = new AudioStreamPlayer(nativeAudio, MasterClock);
            audioStream.OnPlayPositionChanged += AudioStream_OnPlayPositionChanged;
			
			
			handler = new MobileMessageHandler();
			handler.masterClock = MasterClock;
			handler.OnConnectionResult += Handler_OnConnectionResult;
            handler.OnStreamReady += Handler_OnStreamReady;
            handler.OnAudioDataMessage += Handler_OnAudioDataMessage;
            
            // The handler is handed to the connection here. Afterwards this class reaches the
            // socket only through audioConnection (Connect and Close) and through handler (the
            // connect request).
            audioConnection = new GenericTCPConnection(12000,handler);
			audioConnection.OnTCPConnectionStateChanged += AudioClient_OnTCPConnectionStateChanged;

		}

        public void Connect(string ipAddress, int port, string showPlayerId, string clientId)
		{
            // Cancelling the old token stops any pending delayed reconnect from an earlier
            // refusal.
            cancellationTokenSource.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            ClientId = clientId;
			ShowPlayerId = showPlayerId;
            // The player is reset here and again on CONNECTED, so reconnects that bypass this
            // method still start from a reset player.
            audioStream.Reset();
            if (DisplayState != null)
                DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTING, "Audio Connecting...", false));
            audioConnection.Connect(ipAddress,port, true);

        }

		public void Close()
		{
			cancellationTokenSource.Cancel();
			cancellationTokenSource = new CancellationTokenSource();
			audioConnection.Close();
		}

		void Handler_OnConnectionResult(object sender, EAudioResultCode e)
		{
            // Success only updates the display; the next change comes from OnStreamReady, not from
            // this method.
            if (e == EAudioResultCode.REQUEST_SUCCESS)
			{
				Trace.TraceInformation("Connected - Start Time Sync");
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTED, "Preparing Audio", false));
          
			}
            else if (e == EAudioResultCode.ALREADY_REGISTERED)
			{
                // This refusal and the two after it close the connection, schedule no retry, and
                // pass AllowConnect true.
                Trace.TraceInformation("Error - Client already Registered");
                audioConnection.Close();
				if (DisplayState != null)
                    DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Error - Client already Registered", true));
				
			}
            else if (e == EAudioResultCode.BAD_REQUEST)
			{
                Trace.TraceInformation("Error - Bad Connect Request");
                audioConnection.Close();
				if (DisplayState != null)
                    DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Error - Bad Connect Request", true));
				
			}
			else if (e == EAudioResultCode.DENIED)
			{
                Trace.TraceInformation("Error - Audio Connection Request Denied");
				audioConnection.Close();
				if (DisplayState != null)
                    DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Audio Connection Request Denied", true));

            }
			else if (e == EAudioResultCode.MAX_CONNECTIONS_REACHED)
			{
				// The same token goes to Delay and ContinueWith, so a cancel before the delay ends
				// stops the parameterless Connect from running on this connection.
				Trace.TraceInformation("Audio Connect Failed - Max Connections reached at server");
				audioConnection.Close();
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Max Audio Connections reached at server - Retrying", false));

                // Server is full, so a reconnect is tried after 60 seconds unless Connect or Close
                // cancels it first.
                Task.Delay(60000, cancellationTokenSource.Token).ContinueWith(x => audioConnection.Connect(), cancellationTokenSource.Token);
            }
			else if (e == EAudioResultCode.NOT_REGISTERED)
			{
				Trace.TraceInformation("Audio Connect Failed - Show Player not registered");
				audioConnection.Close();
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Show Player not registered - Retrying" , false));
				// The show player is not registered yet, so a reconnect is tried after 30 seconds
				// unless cancelled.
				Task.Delay(30000, cancellationTokenSource.Token).ContinueWith(x => audioConnection.Connect(), cancellationTokenSource.Token);
			}
			else
			{
				// Any result code not matched above ends here, with no retry and AllowConnect
				// false.
				Trace.TraceInformation("Audio Connection Failed" ,true);
				audioConnection.Close();
				if (DisplayState != null)
                    DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Audio Connect Failed" , false));
                
            }
		}

		void Handler_OnAudioDataMessage(object sender, AudioStreamMessage message)
		{
			
			// A mismatch throws back into whatever raised OnAudioDataMessage rather than being
			// ignored.
			if (message.MessageType != AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_DATA_8BIT_MONO_44100)
				throw new Exception("Expected Audio Data");
			// A payload of exactly 16 bytes is header only, with no samples, so nothing is queued
			// or synced.
			if (message.msg_data_len <= 16)
				return;
			// The samples are added before Sync is called with the message timestamp and this
			// sequence number, so Sync sees the buffer just queued.
			long sequenceNumber = BitConverter.ToInt64(message.msg_data, 0);
			// Same 16-byte header layout as AudioClient: the audio time is at offset 8.
			long audioTimeMS = BitConverter.ToInt64(message.msg_data, 8);
			if (audioStream != null)
				audioStream.AddBuffer(audioTimeMS, message.msg_data.Skip(16).ToArray<byte>());

			if (audioStream != null)
				audioStream.Sync(message.msg_timestamp_mspm, sequenceNumber);
		}

        private void Handler_OnStreamReady(object sender, ICommsInterface e)
        {
            Trace.TraceInformation("Audio Stream Ready");
            if (DisplayState != null)
                DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.STREAMING_STARTED, "Audio Ready", false));
			// Difference between local wall time and the synced master clock, logged only.
			var off = DateTime.Now - MasterClock.Now;
			// For example, an offset of 1.5 seconds logs as "Clock Differs by 1.5 Seconds".
			Trace.TraceInformation("Clock Differs by " + off.TotalSeconds.ToString() + " Seconds");

        }

        private void AudioClient_OnTCPConnectionStateChanged(object sender, GenericTCPConnection.EConnectionState e)
        {
			// Only CONNECTED, CLOSED and REFUSED produce display states; any other connection
			// state raises nothing.
			if (e == GenericTCPConnection.EConnectionState.CONNECTED) {
				Trace.TraceInformation("Socket Connected");
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTED, "Audio Connected", false ));
                audioStream.Reset();
				// Each new socket gets a fresh player state and connect request, so reconnects
				// re-register automatically.
				handler.SendConnectRequest(ClientId,ShowPlayerId);
            } else if (e == GenericTCPConnection.EConnectionState.CLOSED)
            {
					Trace.TraceInformation("Socket Closed");
					if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CLOSED, "Audio Connection Closed" , false));
				}
			// Checked as a separate if after the CONNECTED/CLOSED chain, so it never overlaps them
			// because the states differ.
			if (e == GenericTCPConnection.EConnectionState.REFUSED) {
				Trace.TraceInformation("Socket Refused ");
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.CONNECTION_FAILED, "Audio Connection Refused" , false ));
			}
		}

		void AudioStream_OnPlayPositionChanged(object sender, OnPlayPositionChangedEventArgs e)
		{
			// The buffering state text carries the percentage, e.g. 40 shows "Audio Buffering
			// 40%". Play states not handled below raise no display change.
			if (e.state == OnPlayPositionChangedEventArgs.EState.BUFFERING)
			{
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.BUFFERING, "Audio Buffering " + e.bufferedPercent.ToString() + "%" , false));
			}
			else if (e.state == OnPlayPositionChangedEventArgs.EState.PLAY_STARTING)
			{
				// PLAY_STARTING reuses the BUFFERING display state with different text, so the UI
				// stays in a buffering state until PLAYING arrives.
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.BUFFERING, "Audio Starting..." , false));
			}
			else if (e.state == OnPlayPositionChangedEventArgs.EState.PLAYING)
			{
				// Treats ourPlayMs as seconds when splitting into minutes and seconds; e.g. 125
				// shows 02:05.
				int minutes = (int)e.ourPlayMs / 60;
				int seconds = (int)e.ourPlayMs % 60;
				// The format 0# pads to at least two digits, e.g. 5 gives 05, while larger values
				// such as 125 are shown in full.
				String str = String.Format("Audio Playing ({0:0#}:{1:0#})", minutes, seconds);
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.PLAYING , str , false));
			}
			else if (e.state == OnPlayPositionChangedEventArgs.EState.PLAY_STARTED)
			{
				// PLAY_STARTED reports STREAMING_STARTED with the same text as PLAY_STARTING, so
				// only the state value tells them apart.
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.STREAMING_STARTED, "Audio Starting...", false));

			}
			else if (e.state == OnPlayPositionChangedEventArgs.EState.STOPPED)
			{
				// STOPPED is the only play position event that maps to STREAMING_STOPPED; closing
				// the socket reports CLOSED instead.
				if (DisplayState != null)
					DisplayState(this, new AudioPlayerStateArgs(AudioPlayer.EPlayerState.STREAMING_STOPPED, "Audio Stopped" ,false));
			}
		}

	}

    

}
