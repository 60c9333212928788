/*
 * Reacts to three message types and ignores the rest. A CONNECT_REPLY carries a one-byte result
 * code that is raised through OnConnectionResult and, when OK, marks the connection validated and
 * sends a time-sync request; TIME_SYNC_REPLY goes to the base class's ProcessTimeSyncReply, and
 * audio data messages are forwarded unchanged through OnAudioDataMessage.
 */
using System;

namespace Lorvodex.AudioStream
{
    public class MobileMessageHandler : AudioMessageHandler
    {
        public bool ConnectionValidated { get; private set; }

        public event EventHandler<EAudioResultCode> OnConnectionResult;

        public event EventHandler<AudioStreamMessage> OnAudioDataMessage;

        public string ClientId { get; private set; }

        public override void ProcessMessage(AudioStreamMessage message)
        {
            switch (message.MessageType)
            {
                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.CONNECT_REPLY:
                    // An empty reply is ignored and leaves ConnectionValidated as it was.
                    if (message.msg_data_len >= 1 )
                    {
                        EAudioResultCode response = (EAudioResultCode)message.msg_data[0];
                        if (OnConnectionResult != null)
                        {
                            // Subscribers run before ConnectionValidated is updated, so they still
                            // see the previous value.
                            OnConnectionResult.Invoke(this, response);

                        }

                        if (response == EAudioResultCode.OK)
                        {
                            ConnectionValidated = true;

                            SendTimeSyncRequest();
                        }
                        else
                        {
                            ConnectionValidated = false;
                        }
                    }

                    break;

                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.TIME_SYNC_REPLY:
                    ProcessTimeSyncReply(message);
                    break;

                case AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_DATA_8BIT_MONO_44100:
                    if (OnAudioDataMessage != null)
                    {
                        OnAudioDataMessage.Invoke(this, message);
                    }
                    break;
            }
        }
    }

}
