/*
 * Splits a received TCP byte stream into AudioStreamMessage frames and sends the control messages
 * of the audio stream protocol. ProcessData parses each complete frame in a receive buffer, stamps
 * it with the master-clock time of that read, and passes it to ProcessMessage, which raises
 * OnMessageReceived. Any incomplete tail is moved to the front of the buffer, and its length is
 * returned for the next read. ProcessTimeSyncReply feeds samples to the shared MasterClock and
 * sends further TIME_SYNC_REQUESTs while AddSample returns true; after that it sends
 * START_AUDIO_STREAMING and raises OnStreamReady. The timer's Elapsed handler sends IM_ALIVE when
 * the TCP connection has sent nothing for over 60 seconds.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Timers;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// Base class for and audio stream message handler.
    /// </summary>
    public class AudioMessageHandler : ICommsMessageHandler
    {
        /// <summary>
        /// Created in the constructor but not started there. It also serves as the lock object in
        /// KeepAliveTimer_Elapsed, and Close(false) disposes it and sets it to null.
        /// </summary>
        protected Timer keepAliveTimer;
        /// <summary>
        /// Supplies the receive times, the msg_timestamp_mspm of every outgoing message and the
        /// time-sync sampling. It must be assigned before ProcessData or any send helper runs,
        /// because each of them dereferences it.
        /// </summary>
        public MasterClock masterClock { get; set; }
        public event EventHandler<AudioStreamMessage> OnMessageReceived;
        public ICommsInterface Connection { get; set; }
        /// <summary>
        /// StartAudioStream sets this to true and StopAudioStream sets it to false, and each does
        /// so only when Connection.IsOK held at the time of the call.
        /// </summary>
        public bool AudioStreamingActive { get; protected set; }
        public string ShowPlayerId { get; protected set; }
        public event EventHandler<ICommsInterface> OnStreamReady;

        /// <summary>
        /// Receive time of the latest ProcessData call, copied into every message parsed during
        /// that call.
        /// </summary>
        private DateTime MasterClock_MsgRecvTime;

        public AudioMessageHandler()
        {
            keepAliveTimer = new Timer();
            // 1000 * 60 = 60000 ms, so the idle check runs once a minute after the timer is
            // started.
            keepAliveTimer.Interval = 1000 * 60;
            keepAliveTimer.Elapsed += KeepAliveTimer_Elapsed;
        }

        /// <summary>
        /// Returns how many unconsumed bytes now sit at index 0 of data, so the caller can append
        /// the next read after them. Example: 20 bytes hold a 10-byte frame (payload 3) followed by
        /// 10 bytes of a frame whose header declares payload 8, so that frame needs 15 bytes. The
        /// first frame is parsed and offset becomes 10. Only 10 of the 15 bytes are present, so the
        /// loop stops, those 10 bytes are copied to the front, and the method returns 10.
        /// </summary>
        public int ProcessData(byte[] data, int dataLength, int lastReadOffset)
        {
            var lenRemaining = dataLength;
            try
            {
                // Taken at every read, so every frame in this buffer, including one finished from
                // carried-over bytes, gets this read's receive time.
                MasterClock_MsgRecvTime = masterClock.Now;
                //Process message
                Int32 offset = 0;
                Boolean bCriticalError = false;
                // bCriticalError only means "not enough bytes for the next frame". It ends the
                // loop without discarding anything.
                while (!bCriticalError && offset < dataLength)
                {
                    // At least the 7 header bytes are needed before the length field at offset+5
                    // can be read.
                    if (dataLength - offset >= AudioStreamMessage.HeaderSize)
                    {
                        var expectedMessageLen = AudioStreamMessage.ExpectedMessegeLength(data, offset);
                        if (dataLength - offset >= expectedMessageLen)
                        {
                            //We have a full message - process it.
                            var message = new AudioStreamMessage();
                            // A frame that fails to parse, because of a bad type or length, is
                            // still skipped by its declared length in the else branch, so the next
                            // frame starts at the right place.
                            if (message.FromByteArray(data, offset, dataLength - offset))
                            {
                                // All frames from one read share a receive time, including a frame
                                // completed from carried-over bytes.
                                message.MasterClock_MsgReceiveTime = MasterClock_MsgRecvTime;
                                ProcessMessage(message);
                                offset += expectedMessageLen;
                            }
                            else
                            {
                                //Error on this message just discard
                                offset += expectedMessageLen;
                            }
                        }
                        else
                        {
                            bCriticalError = true;
                        }
                    }
                    else
                    {
                        bCriticalError = true;
                    }
                }

                if (dataLength > offset)
                {
                    // Moves the partial frame to index 0. Array.Copy handles the overlapping
                    // source and destination within the same array.
                    Array.Copy(data, offset, data, 0, dataLength - offset);
                    lenRemaining = dataLength - offset;
                }
                else
                {
                    lenRemaining = 0;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception processing message " + ex.Message);
                // On any exception the whole buffer is dropped, including any partial frame.
                lenRemaining = 0;
            }
            return lenRemaining;
        }

        /// <summary>
        /// Subclasses override this to act on specific message types. Here, exceptions thrown by
        /// subscribers are logged and swallowed, so they do not end ProcessData's loop.
        /// </summary>
        public virtual void ProcessMessage(AudioStreamMessage message)
        {
            try
            {
                OnMessageReceived?.Invoke(this, message);
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception processing audio stream message " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It sends IM_ALIVE only when the connection is OK, is a
        /// GenericTCPConnection, and its LastSendTime lies more than 60 s behind the local
        /// DateTime.Now. If the connection is not OK, the timer stops itself. All exceptions are
        /// swallowed.
        /// </summary>
        private void KeepAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Serialises overlapping Elapsed callbacks, which System.Timers.Timer can raise
                // concurrently.
                lock (keepAliveTimer)
                {
                    if (Connection.IsOK)
                    {
                        var tcpConn = Connection as GenericTCPConnection;
                        if (tcpConn != null)
                        {
                            if ((DateTime.Now - tcpConn.LastSendTime).TotalSeconds > 60)
                            {
                                var asmsg = new AudioStreamMessage();                               
                                asmsg.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                                asmsg.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.IM_ALIVE;
                                asmsg.msg_data = null;
                                asmsg.msg_data_len = 0;
                                Connection.Send(asmsg.ToByteArray());

                            }
                        }
                    }
                    else
                    {
                        //We are disconnected - cancel keep alive timer.
                        keepAliveTimer.Stop();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With allowReuse true, the timer is only stopped and can be started again. With false, it
        /// is disposed and set to null, and a later Close then skips it through the null check.
        /// </summary>
        public virtual void Close(bool allowReuse = true)
        {
            try
            {
                if (keepAliveTimer != null)
                {
                    keepAliveTimer.Stop();
                    if (!allowReuse)
                    {
                        keepAliveTimer.Dispose();
                        keepAliveTimer = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends an empty TIME_SYNC_REQUEST stamped with the current master-clock milliseconds past
        /// midnight; it sends nothing if the connection is not OK.
        /// </summary>
        protected void SendTimeSyncRequest()
        {
            if (Connection.IsOK)
            {
                var asmsg = new AudioStreamMessage();
                asmsg.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                asmsg.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST;
                asmsg.msg_data_len = 0;
                asmsg.msg_data = null;
                Connection.Send(asmsg.ToByteArray());
            }
        }
        /// <summary>
        /// Reads the reply payload as follows: bytes 0–3 hold the origin timestamp given to
        /// MessageLatency, byte 4 the day, byte 5 the month, and bytes 6–7 the year as a UInt16.
        /// The header's msg_timestamp_mspm is added to that midnight. A payload shorter than 8
        /// bytes throws. Example: an mspm of 3600000 places the reply one hour after midnight.
        /// </summary>
        protected void ProcessTimeSyncReply(AudioStreamMessage message)
        {
            if (message.MessageType != AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY)
            {
                throw new Exception("Expected Time Sync Reply");
            }

            var origintimestamp = BitConverter.ToUInt32(message.msg_data, 0);
            double latency = masterClock.MessageLatency(origintimestamp, message.MasterClock_MsgReceiveTime);
            var cd_timestamp = new DateTime(BitConverter.ToUInt16(message.msg_data, 6), message.msg_data[5], message.msg_data[4], 0, 0, 0).AddMilliseconds(message.msg_timestamp_mspm);

            // Each true result triggers another request, so request/reply pairs repeat until
            // AddSample returns false. StreamReady then fires even if StartAudioStream sent
            // nothing because the connection was not OK.
            if (masterClock.AddSample(cd_timestamp, message.MasterClock_MsgReceiveTime, latency))
            {
                SendTimeSyncRequest();
            }
            else
            {
                StartAudioStream();
                StreamReady(Connection);
            }
        }

        public void StartAudioStream()
        {
            if (Connection.IsOK)
            {
                var asmsg = new AudioStreamMessage();
                asmsg.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                asmsg.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.START_AUDIO_STREAMING;
                asmsg.msg_data_len = 0;
                asmsg.msg_data = null;
                Connection.Send(asmsg.ToByteArray());
                AudioStreamingActive = true;
            }
        }

        public void StopAudioStream()
        {
            if (Connection.IsOK)
            {
                var asmsg = new AudioStreamMessage();
                asmsg.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
                asmsg.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.STOP_AUDIO_STREAMING;
                asmsg.msg_data_len = 0;
                asmsg.msg_data = null;
                Connection.Send(asmsg.ToByteArray());
                AudioStreamingActive = false;
            }
        }

        /// <summary>
        /// Virtual hook that raises OnStreamReady with the ready connection.
        /// </summary>
        protected virtual void StreamReady(ICommsInterface e)
        {
            OnStreamReady?.Invoke(this, e);
        }

        /// <summary>
        /// The payload is the UTF-8 text "clientId,showPlayerId". msg_data_len is set to 0 here,
        /// but ToByteArray recomputes it from msg_data. Unlike the other senders, this one does not
        /// check IsOK.
        /// </summary>
        public void SendConnectRequest(string clientId, string showPlayerId)
        {
            var asmsg = new AudioStreamMessage();
            asmsg.msg_timestamp_mspm = masterClock.MillisecondsPastMidnight;
            asmsg.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST;
            asmsg.msg_data_len = 0;
            var payloadStr = clientId + "," + showPlayerId;
            asmsg.msg_data = Encoding.UTF8.GetBytes(payloadStr);
            Connection.Send(asmsg.ToByteArray());
        }



    }
}
