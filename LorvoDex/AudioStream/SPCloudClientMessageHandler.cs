/*
 * Registers with the remote side by sending ShowPlayerId, then, once registration succeeds,
 * answers time-sync requests and starts or stops audio streaming on request. The REGISTER_REPLY's
 * first byte is raised through OnRegistrationCompleted, and an OK sets ConnectionValidated, which
 * gates both time sync and streaming start.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace Lorvodex.AudioStream
{
    public class SPCloudClientMessageHandler : AudioMessageHandler
    {

        /// <summary>
        /// Stores the id that SendRegistrationRequest sends as its payload.
        /// </summary>
        public SPCloudClientMessageHandler(string ShowPlayerId) : base()
        {
            this.ShowPlayerId = ShowPlayerId;
        }

        /// <summary>
        /// Only ever set to true here; a later failed reply does not clear it.
        /// </summary>
        public bool ConnectionValidated { get; private set; }

        public event EventHandler<EAudioResultCode> OnRegistrationCompleted;

        public override void ProcessMessage(AudioStreamMessage message)
        {
            switch (message.MessageType)
            {
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.REGISTER_REPLY:
                    // An empty reply is ignored; subscribers see the result before
                    // ConnectionValidated is set.
                    if (message.msg_data_len > 0)
                    {
                        EAudioResultCode registrationResult = (EAudioResultCode) message.msg_data[0];
                        if (OnRegistrationCompleted != null)
                        {
                            OnRegistrationCompleted.Invoke(this, registrationResult);
                        }
                        if (registrationResult == EAudioResultCode.OK)
                        {
                            ConnectionValidated = true;
                        }

                    }

                    break;

                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST:

                    if (ConnectionValidated)
                    {
                        // Same 8-byte layout as the server handler's time-sync reply: the echoed
                        // 4-byte request stamp, day, month, then the year as a short.
                        List<byte> data = new List<byte>();
                        data.AddRange(BitConverter.GetBytes(message.msg_timestamp_mspm));
                        DateTime nowDateTime = this.masterClock.Now;
                        data.Add((byte)nowDateTime.Day);
                        data.Add((byte)nowDateTime.Month);
                        data.AddRange(BitConverter.GetBytes((short)nowDateTime.Year));

                        AudioStreamMessage reply = new AudioStreamMessage();
                        reply.msg_timestamp_mspm = (uint)nowDateTime.TimeOfDay.TotalMilliseconds;
                        reply.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY;
                        reply.msg_data = data.ToArray();
                        reply.msg_data_len = (ushort)reply.msg_data.Length;

                       Connection.Send(reply.ToByteArray());

                    }

                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.START_AUDIO_STREAMING:
                    if (ConnectionValidated)
                    {
                        this.AudioStreamingActive = true;
                        StreamReady(this.Connection);
                        // Starting here also starts the base class's keepAliveTimer; stopping does
                        // not stop it.
                        keepAliveTimer.Start();
                    }
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.STOP_AUDIO_STREAMING:
                    this.AudioStreamingActive = false;
                    break;
            }

        }

        /// <summary>
        /// The payload is the UTF-8 ShowPlayerId, and msg_data_len is its byte count cast to
        /// ushort.
        /// </summary>
        public void SendRegistrationRequest()
        {
            AudioStreamMessage reply = new AudioStreamMessage();
            reply.msg_timestamp_mspm = this.masterClock.MillisecondsPastMidnight;
            reply.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.REGISTER_REQUEST;

            string data = ShowPlayerId;
            reply.msg_data = Encoding.UTF8.GetBytes(data);
            reply.msg_data_len = (ushort)reply.msg_data.Length;
            Connection.Send(reply.ToByteArray());
        }

    }
}
