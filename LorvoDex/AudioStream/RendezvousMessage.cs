using System;
using System.Collections.Generic;

namespace Lorvodex.Common.Networking
{
    /// <summary>
    /// Frame exchanged with the rendezvous server: a 26-byte header, then the data. The header
    /// holds the message type (2 bytes) and the data length (4 bytes), both in machine byte
    /// order, followed by 20 reserved bytes sent as zeros.
    /// </summary>
    public class RendezvousMessage
    {
        public enum EAUDIO_RENDEZVOUS_MESSAGE
        {
            SHOW_PLAYER_REGISTRATION = 0,
            CONNECT_REQUEST = 1,
            TRY_CONNECT = 2,
            KEEP_ALIVE = 3
        }

        public const int HeaderSize = 26;

        public EAUDIO_RENDEZVOUS_MESSAGE MessageType { get; set; }

        /// <summary>
        /// Variable length message data (null when there is none)
        /// </summary>
        public byte[] msg_data { get; set; }

        public RendezvousMessage()
        {
        }

        public RendezvousMessage(EAUDIO_RENDEZVOUS_MESSAGE messageType, byte[] data)
        {
            MessageType = messageType;
            msg_data = data;
        }

        /// <summary>
        /// Whole frame length (header plus data) read from a buffer holding at least the header.
        /// </summary>
        public static int ExpectedMessegeLength(byte[] readBuffer)
        {
            return HeaderSize + BitConverter.ToInt32(readBuffer, 2);
        }

        public bool FromByteArray(byte[] msg, int msgLen)
        {
            if (msgLen < HeaderSize || msg.Length < msgLen)
            {
                return false; //Not a valid message
            }
            int dataLen = BitConverter.ToInt32(msg, 2);
            if (dataLen < 0 || HeaderSize + dataLen > msgLen)
            {
                return false; //invalid length
            }
            ushort type = BitConverter.ToUInt16(msg, 0);
            if (!Enum.IsDefined(typeof(EAUDIO_RENDEZVOUS_MESSAGE), (int)type))
            {
                return false;
            }
            MessageType = (EAUDIO_RENDEZVOUS_MESSAGE)type;
            msg_data = new byte[dataLen];
            Array.Copy(msg, HeaderSize, msg_data, 0, dataLen);
            return true;
        }

        public byte[] ToByteArray()
        {
            int dataLen = (msg_data == null) ? 0 : msg_data.Length;
            var outMsg = new List<byte>(HeaderSize + dataLen);
            outMsg.AddRange(BitConverter.GetBytes((ushort)MessageType));
            outMsg.AddRange(BitConverter.GetBytes(dataLen));
            outMsg.AddRange(new byte[HeaderSize - 6]);
            if (dataLen > 0)
            {
                outMsg.AddRange(msg_data);
            }
            return outMsg.ToArray();
        }
    }
}
