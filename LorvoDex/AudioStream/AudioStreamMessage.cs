/*
 * Defines the wire frame of the audio stream protocol and converts it to and from bytes. A frame
 * is a 7-byte header followed by a payload of the declared length. The header holds a 4-byte
 * timestamp in milliseconds past midnight, a 1-byte type and a 2-byte payload length. BitConverter
 * uses machine byte order. ExpectedMessegeLength reads only the length field, so framing code can
 * tell whether a whole frame is buffered before parsing it.
 */
using System;
using System.Collections.Generic;

namespace Lorvodex.AudioStream
{
    public class AudioStreamMessage
    {
        /// <summary>
        /// FromByteArray rejects any type byte not listed here, such as 7–9. The alias names reuse
        /// existing values and add none.
        /// </summary>
        public enum EAUDIO_STREAM_MESSAGE
        {
            CONNECT_REQUEST = 0,
            CONNECT_REPLY = 1,
            TIME_SYNC_REQUEST = 2,
            TIME_SYNC_REPLY = 3,
            START_AUDIO_STREAMING = 4,
            STOP_AUDIO_STREAMING = 5,
            AUDIO_DATA_8BIT_MONO_44100 = 6,
            REGISTER_REQUEST = 10,
            REGISTER_REPLY = 11,
            IM_ALIVE = 12,
            // older spellings
            START_AUDIO_STREAM = START_AUDIO_STREAMING,
            STOP_AUDIO_STREAM = STOP_AUDIO_STREAMING,
            AUDIO_BLOCK = AUDIO_DATA_8BIT_MONO_44100
        }

        /// <summary>
        /// origin millisecond timestamp
        /// </summary>
        public UInt32 msg_timestamp_mspm { get; set; }
        /// <summary>
        /// msg type - see EAUDIO_STREAM_MESSAGE
        /// </summary>
        public byte msg_type { get; set; }

        public EAUDIO_STREAM_MESSAGE MessageType
        {
            get { return (EAUDIO_STREAM_MESSAGE)msg_type; }
        }

        /// <summary>
        /// Length of msg_data
        /// </summary>
        public UInt16 msg_data_len { get; set; }
        /// <summary>
        /// Variable length message data
        /// </summary>
        public Byte[] msg_data { get; set; }

        /// <summary>
        /// 4 timestamp bytes + 1 type byte + 2 length bytes = 7.
        /// </summary>
        public const int HeaderSize = 7;

        public bool FromByteArray(byte[] msg, int msgLen)
        {
            return FromByteArray(msg, 0, msgLen);
        }

        /// <summary>
        /// msgLen is the number of bytes available from offset, not the frame length. Only the
        /// first 7 + msg_data_len bytes are read, so with msgLen 20 and a payload of 5, 12 bytes
        /// are used. Fields are assigned before later checks, so a false return can leave them
        /// partly updated.
        /// </summary>
        public bool FromByteArray(byte[] msg, int offset, int msgLen)
        {
            if (msgLen < HeaderSize || msg.Length < offset + msgLen)
            {
                return false; //Not a valid message
            }
            msg_timestamp_mspm = BitConverter.ToUInt32(msg, offset);
            msg_type = msg[offset + 4];
            msg_data_len = BitConverter.ToUInt16(msg, offset + 5);
            if (HeaderSize + msg_data_len > msgLen)
            {
                return false; //invalid length
            }
            if (msg_data_len > 0)
            {
                msg_data = new byte[msg_data_len];
                Array.Copy(msg, offset + AudioStreamMessage.HeaderSize, msg_data, 0, msg_data_len);
            }
            else
            {
                msg_data = null;
            }

            // The type is validated last, after the payload has already been copied.
            if (!Enum.IsDefined(typeof(EAUDIO_STREAM_MESSAGE), (int)msg_type))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The length field is recomputed from msg_data, so any msg_data_len set by the caller is
        /// ignored. The payload must fit in 65535 bytes to fit the UInt16 length field.
        /// </summary>
        public byte[] ToByteArray()
        {
            if (msg_data == null)
            {
                msg_data_len = 0;
            }
            else
            {
                msg_data_len = (UInt16)msg_data.Length;
            }
            var outMsg = new List<byte>();
            outMsg.AddRange(BitConverter.GetBytes(msg_timestamp_mspm));
            outMsg.Add(msg_type);
            outMsg.AddRange(BitConverter.GetBytes(msg_data_len));
            if (msg_data_len > 0)
            {
                outMsg.AddRange(msg_data);
            }

            return outMsg.ToArray();

        }

        internal static ushort ExpectedMessegeLength(byte[] readBuffer)
        {
            return (UInt16)(AudioStreamMessage.HeaderSize + BitConverter.ToUInt16(readBuffer, 5));
        }

        /// <summary>
        /// The caller must ensure the 7 header bytes exist from offset. Example: a length field of
        /// 3 gives 10.
        /// </summary>
        internal static ushort ExpectedMessegeLength(byte[] readBuffer, int offset)
        {
            return (UInt16)(AudioStreamMessage.HeaderSize + BitConverter.ToUInt16(readBuffer, offset + 5));
        }

        /// <summary>
        /// Set by AudioMessageHandler.ProcessData on receipt; it is not part of the wire format.
        /// </summary>
        public DateTime MasterClock_MsgReceiveTime { get; set; }
    }
}
