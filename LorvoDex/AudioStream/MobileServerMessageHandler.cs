/*
 * Answers the requests a connecting peer sends: it validates a connect request through
 * OnValidationRequest and always replies, answers time-sync requests with the master clock's time,
 * and switches audio streaming on and off. Time sync and streaming start are honored only after a
 * validation reported OK. Each message's data is dropped once handled, so callers must not read
 * msg_data after ProcessMessage returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lorvodex.AudioStream
{
    public class MobileServerMessageHandler : AudioMessageHandler
    {
        public bool ConnectionValidated { get; private set; }

        public event EventHandler<ValidationEventArgs> OnValidationRequest;
 
        public string ClientId { get; private set; }

        public override void ProcessMessage(AudioStreamMessage message)
        {
            switch (message.MessageType)
            {
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REQUEST:
                    // DENIED is the default, kept for an empty payload and whenever no validation
                    // handler is subscribed.
                    EAudioResultCode connectResult = EAudioResultCode.DENIED;
                    if (message.msg_data_len > 0)
                    {
                        // The payload is read as UTF-8 text split on commas; for example "abc,xyz"
                        // gives ClientId "abc" and ShowPlayerId "xyz", and any extra fields are
                        // ignored.
                        string[] parameters = Encoding.UTF8.GetString(message.msg_data, 0, message.msg_data.Length).Split(new char[] { ',' });

                        if (parameters.Length >= 2)
                        {

                            ClientId = parameters[0];
                            ShowPlayerId = parameters[1];

                            ValidationEventArgs validationArgs = new ValidationEventArgs();
                            validationArgs.ClientId = ClientId;
                            validationArgs.ShowPlayerId = ShowPlayerId;

                            if (OnValidationRequest != null)
                            {
                                OnValidationRequest.Invoke(this, validationArgs);
                                // ConnectionValidated changes only when a handler runs, and a
                                // later request can revoke it.
                                ConnectionValidated = (validationArgs.ValidationResult == EAudioResultCode.OK);
                                connectResult = validationArgs.ValidationResult;
                            }
   
                        }
                        else
                        {
                            connectResult = EAudioResultCode.BAD_REQUEST;
                        }
                    }
                    // A one-byte reply carrying the result is sent for every connect request,
                    // valid or not.
                    AudioStreamMessage reply = new AudioStreamMessage();
                    reply.msg_timestamp_mspm = this.masterClock.MillisecondsPastMidnight;
                    reply.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REPLY;
                    reply.msg_data = new byte[1];
                    reply.msg_data[0] = (byte)connectResult;
                    reply.msg_data_len = 1;
                    this.Connection.Send(reply.ToByteArray());
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REQUEST:
                    if (ConnectionValidated)
                    {
                        // Reply data is 8 bytes: the request's 4-byte timestamp echoed back, then
                        // day and month as single bytes, then the year as a 2-byte short, all in
                        // BitConverter's platform byte order.
                        List<byte> data = new List<byte>();
                        data.AddRange(BitConverter.GetBytes(message.msg_timestamp_mspm));
                        DateTime nowDateTime = this.masterClock.Now;
                        data.Add((byte)nowDateTime.Day);
                        data.Add((byte)nowDateTime.Month);
                        data.AddRange(BitConverter.GetBytes((short)nowDateTime.Year));

                        AudioStreamMessage reply2 = new AudioStreamMessage();
                        // The reply's own stamp is the master clock's milliseconds past midnight
                        // when the payload was built.
                        reply2.msg_timestamp_mspm = (uint)nowDateTime.TimeOfDay.TotalMilliseconds;
                        reply2.msg_type = (byte)AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY;
                        reply2.msg_data = data.ToArray();
                        reply2.msg_data_len = (ushort)reply2.msg_data.Length;
                        this.Connection.Send(reply2.ToByteArray());

                    }
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.START_AUDIO_STREAMING:
                    if (ConnectionValidated)
                    {
                        AudioStreamingActive = true;
                        // StreamReady comes from the base class and runs only for a validated
                        // connection.
                        StreamReady(Connection);

                    }
                    break;
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.STOP_AUDIO_STREAMING:
                    // Stopping needs no validation.
                    AudioStreamingActive = false;
                    break;


            }

            // Dont need this anymore
            message.msg_data = null;

        }

    }
}
