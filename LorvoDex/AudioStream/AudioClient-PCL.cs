/*
 * Drives the client side of an audio streaming session on top of an AudioClientConnection. It
 * opens or adopts a TCP connection and sends a connect request carrying the client and player ids.
 * On a successful reply it repeats time sync requests until the MasterClock stops asking for more,
 * then asks the server to start streaming. Incoming audio packets are split into a sequence
 * number, an audio timestamp and sample bytes, and handed to the AudioStreamPlayer, which shares
 * the same MasterClock. Progress is reported through OnStateChanged, translated from the
 * connection's own events, and message handling runs on the connection's receive callback thread.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
    
namespace Lorvodex.AudioStream
    {
        public class OnStateChangedEventArgs : EventArgs
        {
            public enum EConnectionState { CONNECTING, CONNECTED,CONNECTION_FAILED,AUTHENTICATION_FAILED, TIME_SYNC, STREAMING_STARTED, BUFFERING, PLAYING, STREAMING_STOPPED , REMOTE_DISCONNECTED};
            /// <summary>
            /// The connection the state refers to; AudioClient passes its current connection here,
            /// not itself, even though it is the event sender.
            /// </summary>
            public AudioClientConnection Client { get; set; }
            public EConnectionState ConnectionState{ get; set; }
            public OnStateChangedEventArgs(AudioClientConnection client, EConnectionState state)
            {
                this.Client = client;
                this.ConnectionState = state;
            }
        }

		public class AudioClient : ICommsInterface {


			public event EventHandler<OnStateChangedEventArgs> OnStateChanged;
			/// <summary>
			/// Null when no native audio control was given to the constructor; every use below
			/// checks for that, so a client can still connect and sync without playing audio.
			/// </summary>
			public AudioStreamPlayer audioStreamPlayer { get; private set; }

            /// <summary>
            /// Sent together with clientId in the CONNECT_REQUEST as "clientId,showPlayerId"; set
            /// by Connect or AttatchSocket.
            /// </summary>
            private string showPlayerId;
            private string clientId;

            private MasterClock masterClock;
            private AudioClientConnection audioClientConnection;
            

            /// <summary>
            /// Needs a connection from Connect or AttatchSocket first; before either,
            /// audioClientConnection is null.
            /// </summary>
            public string RemoteEndPoint{ get { 
                    return audioClientConnection.IpEndPoint.ToString(); } }

			public AudioClient( INativeAudioControl nativeAudioControl , MasterClock clock)
			{
				masterClock = clock;
				if (nativeAudioControl != null) {
					audioStreamPlayer = new AudioStreamPlayer (nativeAudioControl, masterClock);
				}
			}

            /// <summary>
            /// Reports only whether the socket is open, not whether the connect handshake
            /// succeeded; AudioClientConnection.IsOK reports connectionValid instead.
            /// </summary>
            public bool IsOK { get { return audioClientConnection.connectionOpen;  }   }

            /// <summary>
            /// Replaces any existing connection, closing it first so its socket and reconnect wait
            /// stop, then starts an asynchronous connect; the CONNECT_REQUEST is sent later from
            /// audioClientConnection_OnConnectionChanged once the socket is up.
            /// </summary>
            public void Connect(string ipAddress, int port , string showPlayerId, string ourId , bool autoReconnect = false)
            {
                if (audioClientConnection != null)
                {
                    audioClientConnection.Close();
                    audioClientConnection = null;
                }
                // 12000 is the connection's read buffer size, so no single incoming message may be
                // longer than that.
                audioClientConnection = new AudioClientConnection(12000, masterClock );
                audioClientConnection.AutoReconnect = autoReconnect;
                this.showPlayerId = showPlayerId;
                this.clientId = ourId;
                // Handlers are attached before Connect because the connection raises CONNECTING
                // synchronously inside Connect.
                audioClientConnection.OnConnectionChanged += audioClientConnection_OnConnectionChanged;
                audioClientConnection.OnMessageReceived += audioClientConnection_OnMessageReceived;
                // Subscribers see CONNECTING twice on this path: once here and once when the
                // connection raises its own CONNECTING, which the handler forwards.
                if (OnStateChanged != null)
                    OnStateChanged(this,new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.CONNECTING));
                audioClientConnection.Connect(ipAddress, port);
            }

			/// <summary>
			/// Wraps an already connected socket. AttachSocket raises no connection event, so the
			/// connected branch of audioClientConnection_OnConnectionChanged never runs; the
			/// CONNECT_REQUEST is therefore built and sent here directly, and the player is not
			/// reset.
			/// </summary>
			public void AttatchSocket(Socket s ,  string showPlayerId, string ourId)
			{
				audioClientConnection = new AudioClientConnection(12000, masterClock);
				audioClientConnection.AutoReconnect = false;
				this.showPlayerId = showPlayerId;
				this.clientId = ourId;
				audioClientConnection.OnConnectionChanged += audioClientConnection_OnConnectionChanged;
				audioClientConnection.OnMessageReceived += audioClientConnection_OnMessageReceived;
				if (OnStateChanged != null)
					OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.CONNECTING));
				audioClientConnection.AttachSocket(s);

				AudioStreamMessage message = new AudioStreamMessage ();
				message.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
				message.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST;
				message.msg_data_len = 0;
				string request = clientId + "," + showPlayerId;
				message.msg_data = Encoding.UTF8.GetBytes(request);
				// Sent synchronously on the raw socket after AttachSocket has already begun
				// reading, so the reply arrives through the normal receive path.
				s.Send (message.ToByteArray());

			}

            /// <summary>
            /// Dispatches on message type; other types are ignored. It runs on the receive callback
            /// thread, so the next socket read is not posted until it returns.
            /// </summary>
            void audioClientConnection_OnMessageReceived(object sender, OnMessageReceivedEventArgs e)
            {
                AudioStreamMessage message = e.message;
                switch (message.MessageType)
                {
                    case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REPLY:

                        // A reply with no data counts as BAD_REQUEST. Any result other than
                        // REQUEST_SUCCESS leaves connectionValid false, so time sync and streaming
                        // never start and no state event reports the refusal.
                        EAudioResultCode connectResult = EAudioResultCode.BAD_REQUEST;
                        if (message.msg_data_len >= 1)
                            connectResult = (EAudioResultCode)message.msg_data[0];
                        if (connectResult == EAudioResultCode.REQUEST_SUCCESS)
                        {
                            if (OnStateChanged != null)
                                OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.TIME_SYNC));
                            // Must be set before SendTimeSyncRequest, which sends only on a
                            // connection that is both open and valid.
                            audioClientConnection.connectionValid = true;
                            SendTimeSyncRequest();
                        }
                        break;
                    case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY:
                        ProcessTimeSyncReply(message);
                        break;
                    case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_DATA_8BIT_MONO_44100:
                        ProcessAudioData(message);
                        
                        break;
                }

            }

		

            /// <summary>
            /// Payload layout: bytes 0-7 sequence number, bytes 8-15 audio time in ms, both read in
            /// machine byte order by BitConverter, then the samples. A payload of 16 bytes or less
            /// has no samples and is dropped; for example msg_data_len 1040 gives 1024 sample
            /// bytes.
            /// </summary>
            private void ProcessAudioData(AudioStreamMessage message)
            {
                if (message.MessageType != AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_DATA_8BIT_MONO_44100)
                    throw new Exception("Expected Audio Data");
                if (message.msg_data_len <= 16)
                    return;
                long sequenceNumber = BitConverter.ToInt64(message.msg_data, 0);
                long audioTimeMS = BitConverter.ToInt64(message.msg_data, 8);
                if ( audioStreamPlayer != null)
					audioStreamPlayer.AddBuffer( audioTimeMS, message.msg_data.Skip(16).ToArray<byte>());

				// Sync receives the sender's ms-past-midnight timestamp and the sequence number
				// after the buffer has been queued.
				if (audioStreamPlayer!= null)
	                audioStreamPlayer.Sync(message.msg_timestamp_mspm, sequenceNumber);
            }

            /// <summary>
            /// Payload: bytes 0-3 a uint send time passed to MasterClock.MessageLatency, byte 4
            /// day, byte 5 month, bytes 6-7 year. A shorter payload is ignored, and then neither
            /// another request nor the stream start is sent.
            /// </summary>
            private void ProcessTimeSyncReply(AudioStreamMessage message)
            {
                if (message.MessageType != AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY)
                    throw new Exception("Expected Time Sync Reply");
                if (message.msg_data == null || message.msg_data.Length < 8)
                    return;

                uint sendTimeMS = BitConverter.ToUInt32(message.msg_data, 0);

                double latency = masterClock.MessageLatency(sendTimeMS, message.MasterClock_MsgReceiveTime);
                // The date from bytes 4-7 plus the message's ms-past-midnight timestamp gives the
                // server's full time; for example a timestamp of 3600000 lands one hour after that
                // date's midnight.
                DateTime ServerTime = new DateTime(BitConverter.ToUInt16(message.msg_data, 6), message.msg_data[5], message.msg_data[4],0,0,0).AddMilliseconds(message.msg_timestamp_mspm);
                // True sends another request, false moves on to StartAudioStream, so the sync loop
                // runs one round trip per reply until MasterClock.AddSample returns false.
                if (masterClock.AddSample(ServerTime , message.MasterClock_MsgReceiveTime, latency))
                    SendTimeSyncRequest();
                else
                    StartAudioStream();
            }

            

            /// <summary>
            /// Sends an empty TIME_SYNC_REQUEST; nothing happens unless the handshake has marked
            /// the connection valid and it is still open.
            /// </summary>
            public void  SendTimeSyncRequest()
            {
                if (audioClientConnection.connectionOpen && audioClientConnection.connectionValid)
                {
                    AudioStreamMessage message = new AudioStreamMessage();
                    message.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                    message.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST;
                    message.msg_data_len = 0;
                    message.msg_data = null;
                    audioClientConnection.Send(message.ToByteArray());
                }
            }

            /// <summary>
            /// Uses the same guard as SendTimeSyncRequest: when it fails, nothing is sent and no
            /// state event is raised.
            /// </summary>
            public void StartAudioStream()
            {
                if (audioClientConnection.connectionOpen && audioClientConnection.connectionValid)
                {
                    AudioStreamMessage message = new AudioStreamMessage();
                    message.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                    message.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.START_AUDIO_STREAM;
                    message.msg_data_len = 0;
                    message.msg_data = null;
                    audioClientConnection.Send(message.ToByteArray());
                    // Records on the connection that streaming was requested; StopAudioStream
                    // clears it again.
                    audioClientConnection.audioStreamingActive = true;
                    if (OnStateChanged != null)
                        OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.STREAMING_STARTED));
                }
            }
          
            public void StopAudioStream()
            {
                if (audioClientConnection.connectionOpen && audioClientConnection.connectionValid)
                {
                    AudioStreamMessage message = new AudioStreamMessage();
                    message.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                    message.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.STOP_AUDIO_STREAM;
                    message.msg_data_len = 0;
                    message.msg_data = null;
                    audioClientConnection.Send(message.ToByteArray());
                    audioClientConnection.audioStreamingActive = false;
                    if (OnStateChanged != null)
                        OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.STREAMING_STOPPED));
                }
            }

            /// <summary>
            /// Translates connection events. CONNECTED arrives with connectionOpen true: the player
            /// is reset, then after a one second pause the CONNECT_REQUEST goes out.
            /// ConnectCallback raises this before calling BeginRead, so the pause also delays the
            /// first read and the reply waits in the socket until reading begins.
            /// </summary>
            void audioClientConnection_OnConnectionChanged(object sender, OnConnectionChangedEventArgs e)
            {
                if (e.client.connectionOpen)
                {
                    if (audioStreamPlayer != null)
                        audioStreamPlayer.Reset();
                    if (OnStateChanged != null)
                        OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.CONNECTED));
                    Thread.Sleep(1000);
                    AudioStreamMessage message = new AudioStreamMessage();
                    message.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                    message.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST;
                    message.msg_data_len = 0;
                    // The UTF-8 payload "clientId,showPlayerId" matches the one built in
                    // AttatchSocket.
                    string request = clientId + "," + showPlayerId;
                    message.msg_data = Encoding.UTF8.GetBytes(request);
                    e.client.Send(message.ToByteArray());
                    
                }
                else
                {
                    // With the socket closed, the connection state picks the event:
                    // CONNECTION_FAILED, DISCONNECTED reported as REMOTE_DISCONNECTED, or
                    // CONNECTING, which is raised before every connect attempt including automatic
                    // reconnects.
                    if (OnStateChanged != null)
                    {
                        
                            if (e.state == OnConnectionChangedEventArgs.EConnectionState.CONNECTION_FAILED)
                            OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.CONNECTION_FAILED));
                        else if (e.state == OnConnectionChangedEventArgs.EConnectionState.DISCONNECTED)
                            OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.REMOTE_DISCONNECTED));
                            else if (e.state == OnConnectionChangedEventArgs.EConnectionState.CONNECTING)
                            OnStateChanged(this, new OnStateChangedEventArgs(audioClientConnection, OnStateChangedEventArgs.EConnectionState.CONNECTING));
                    }
                }
            }

            /// <summary>
            /// Unsubscribes before closing so that receive or connect callbacks still completing on
            /// the old socket raise no state events here. The connection object is kept, so Send
            /// afterwards returns false.
            /// </summary>
            public void Close()
            {
                if (audioClientConnection != null)
                {
                    audioClientConnection.OnConnectionChanged -= audioClientConnection_OnConnectionChanged;
                    audioClientConnection.OnMessageReceived -= audioClientConnection_OnMessageReceived;
                    audioClientConnection.Close();
                }

            }

            /// <summary>
            /// Returns true once the bytes are queued for an asynchronous send, false if the socket
            /// is gone or closed or BeginSend throws; delivery is not confirmed.
            /// </summary>
            public bool Send(byte[] data) {

                return audioClientConnection.Send(data);


            }

		}

	}
