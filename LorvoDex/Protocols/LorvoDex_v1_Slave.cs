/*
 * Acts as a serial-link slave for the LorvoDex protocol. It collects incoming bytes in a 300-byte
 * buffer and extracts frames that run from SOM to EOM, where a byte after ESC is literal data.
 * Each complete frame is unescaped and passed to ProcessMessage, which answers a Poll by sending a
 * queued sequence start and raises StartVideo for a start-video notification. Outgoing frames get
 * a two's-complement checksum, are escaped in WriteMsg, and are written under the same lock the
 * receive handler holds. Open must run before sending, and after Close every send returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace LorvoDex.Protocols
{
    public class LorvoDex_v1_Slave : ISerialDevice
    {
        public const string Name = "LorvoDex";
        public string NetworkType { get { return Name; } }
        public string NetworkId { get; set; }
        public int BaudRate { get; set; }
        public string ComPort { get; set; }
        public bool SendCheckSum { get; set; }
        /// <summary>
        /// Formats as, for example, "LorvoDex - 3 (COM4)" for NetworkId 3 on COM4.
        /// </summary>
        public string Description { get { return NetworkType + " - " + NetworkId + " (" + ComPort + ")"; } }
        public event StartVideoNotification StartVideo;

        /// <summary>
        /// Sequence to announce on the next Poll. A value of 0 means none is pending, and
        /// ProcessMessage resets it to 0 after sending, so each value goes out once.
        /// </summary>
        public byte StartSequenceId { get; set; }

        #region Internal Constants

        // Message delimiters
        private const byte SOM = 0x80;
        private const byte EOM = 0x81;
        /// <summary>
        /// ESC prefixes any data byte that would otherwise read as a delimiter or as ESC itself.
        /// The receiver drops the ESC and keeps the byte that follows it.
        /// </summary>
        private const byte ESC = 0x7F;

        #endregion

        #region Internal Variables

        private SerialPort serialPort = null;

        /// <summary>
        /// Holds received bytes from index 0 up to readBufferIdx. An unfinished frame stays here
        /// between DataReceived events.
        /// </summary>
        private byte[] readBuffer;
        private int readBufferIdx;

        #endregion

        public LorvoDex_v1_Slave(string networkId, int baudRate, string port)
        {
            NetworkId = networkId;
            BaudRate = baudRate;
            ComPort = port;
            StartSequenceId = 0;
        }

        public void Open()
        {
            // A blank port name leaves the device closed without any warning, so isOpen stays
            // false.
            if (ComPort.Trim().Length == 0) return;

            OpenSerial();
        }

        private void OpenSerial()
        {
            try
            {
                readBuffer = new byte[300];
                serialPort = new SerialPort(ComPort, BaudRate, Parity.None, 8, StopBits.One);
                serialPort.RtsEnable = true;
                serialPort.Open();

                // The handler is attached only after Open succeeds, so a failed open raises no
                // receive events.
                serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            }
            catch
            {
                MessageBox.Show("Cannot connect to Serial Port " + ComPort + ". Please check the port is not being used by any other software package.",
                    "Control Lights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public bool isOpen()
        {
            return ((serialPort != null) && serialPort.IsOpen);
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;

            // Locking the port serialises this handler with ClearReadBuffer and WriteMsg, which
            // lock the same object. The lock is reentrant, so a reply sent from ProcessMessage
            // inside it doesn't block.
            lock (port)
            {
                int bytesRead = port.BytesToRead;
                // If the new bytes won't fit, held data is dropped and filling restarts at 0. For
                // example, with 290 bytes held and 20 arriving, the 290 are discarded and the 20
                // are stored from index 0.
                if (readBufferIdx + bytesRead > readBuffer.Length)
                {
                    readBufferIdx = 0;
                    bytesRead = (bytesRead > readBuffer.Length) ? readBuffer.Length : bytesRead;
                }

                readBufferIdx += port.Read(readBuffer, readBufferIdx, bytesRead);

                
                int delPos = 0;
                int lastProcessedMsgDelim = 0;
                while (delPos != -1)
                {
                    delPos = FindMessageDemimiter(delPos, SOM);

                    if (delPos != -1)
                    {
                        // A frame of SOM followed directly by EOM yields an empty message, which
                        // ProcessMessage ignores.
                        int sd = FindMessageDemimiter(delPos + 1, EOM);

                        if (sd != -1)
                        {
                            List<byte> msg = new List<byte>();

                            // Un-escape message
                            int i;

                            // Drops each ESC and copies the byte after it literally, so ESC 0x80
                            // becomes 0x80.
                            for (i = delPos + 1; i < sd; )
                            {
                                if (readBuffer[i] == ESC) i++;
                                if (i < sd) msg.Add(readBuffer[i++]);
                            }

                            ProcessMessage(msg.ToArray());
                            lastProcessedMsgDelim = sd;
                            delPos = sd + 1;
                        }
                        else
                        {
                            // sd is -1 here, so the loop ends and the partial frame waits for a
                            // later event.
                            delPos = sd;
                        }
                    }
                }

                // Fix buffer if messages where processed
                if (lastProcessedMsgDelim > 0)
                {
                    // Moves the bytes after the last EOM to the front. For example, with 20 bytes
                    // held and the last EOM at 12, bytes 13 to 19 move to 0 to 6 and readBufferIdx
                    // becomes 7. When no frame completed, the buffer is left untouched.
                    if (readBufferIdx > lastProcessedMsgDelim + 1)
                    {
                        try
                        {
                            Array.Copy(readBuffer, lastProcessedMsgDelim + 1, readBuffer, 0, readBufferIdx - lastProcessedMsgDelim - 1);
                            readBufferIdx = readBufferIdx - lastProcessedMsgDelim - 1;
                            
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        readBufferIdx = 0;
                    }
                }
            }
        }

        private void ClearReadBuffer()
        {
            lock (serialPort)
            {
                readBufferIdx = 0;
            }
        }

        /// <summary>
        /// Returns the index of the first unescaped delimiter at or after startIdx within the
        /// filled part of the buffer, or -1 if there is none.
        /// </summary>
        private int FindMessageDemimiter(int startIdx, byte delimiter)
        {
            if (startIdx > readBufferIdx) return -1;

            int pos = 0;

            try
            {
                pos = Array.IndexOf<byte>(readBuffer, delimiter, startIdx, readBufferIdx - startIdx);

                // A delimiter preceded by an odd run of ESC bytes is data, so the search moves past
                // it. The check needs pos > 1, so a delimiter at index 1 after an ESC at index 0
                // still counts.
                while ((pos > 1) && IsEscaped(pos))
                {
                    pos = Array.IndexOf<byte>(readBuffer, delimiter, pos + 1, readBufferIdx - pos - 1);
                }
            }
            catch
            {
            }

            return pos;
        }

        /// <summary>
        /// Counts the run of ESC bytes directly before pos. An odd run means the last ESC escapes
        /// this byte, and an even run means the ESCs escape each other. For example, ESC ESC SOM
        /// gives a run of 2, so that SOM is a real delimiter.
        /// </summary>
        private bool IsEscaped(int pos)
        {
            int n = 0;
            while ((pos - 1 - n >= 0) && (readBuffer[pos - 1 - n] == ESC)) n++;
            return (n % 2) == 1;
        }

        private void ProcessMessage(byte[] msg)
        {
            try
            {
                if (msg.Length < 2) return; // Message not long enough to be processed

                // msg[0] is the byte after SOM, which outgoing frames use for the device id, and
                // the type is at msg[1]. Unknown types are ignored.
                switch ((LorvoDex_v1.MessageType)msg[1])
                {
                    case LorvoDex_v1.MessageType.Poll:
                        // A poll is the slave's chance to reply. A queued sequence is sent to
                        // device 1 and then cleared.
                        if (StartSequenceId > 0)
                        {
                            StartSequence(1, StartSequenceId);
                            StartSequenceId = 0;
                        }
                        break;

                    case LorvoDex_v1.MessageType.Notification_StartVideo:
                        if (StartVideo != null) StartVideo(msg[2]);
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        public void Close()
        {
            #region Close the Serial link
            try
            {
                // Once closing finishes or fails, serialPort is nulled, which makes later sends
                // and isOpen return false.
                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                }
            }
            catch
            {
            }
            serialPort = null;
            #endregion
        }

        private bool SendMsg(byte[] msg, int discardQueueSize = -1)
        {
            return SendMsgSerial(msg, discardQueueSize);
        }

        private bool SendMsgSerial(byte[] msg, int discardQueueSize = -1)
        {
            try
            {
                if (serialPort == null) return false;

                #region Send message
                WriteMsg(msg);
                return true;
                #endregion
            }
            catch
            {
            }

            return false;
        }

        private bool WriteMsg(byte[] msg)
        {
            try
            {
                if (serialPort == null) return false;

                #region Escape Message
                // Copies only when some byte needs escaping. The first SOM and the last EOM are
                // the frame's own delimiters and stay bare.
                if ((Array.IndexOf<byte>(msg, ESC) >= 0) ||
                    (Array.IndexOf<byte>(msg, SOM, 1) >= 0) ||
                    (Array.IndexOf<byte>(msg, EOM, 0, msg.Length - 1) >= 0))
                {
                    List<byte> m = new List<byte>();

                    for (int i = 0; i < msg.Length; i++)
                    {
                        // For example, SOM 01 80 EOM becomes SOM 01 ESC 80 EOM, so the receiver
                        // doesn't read the inner 0x80 as a new frame start.
                        if ((msg[i] == ESC) || ((i > 0) && (msg[i] == SOM)) || ((i < (msg.Length - 1)) && (msg[i] == EOM)))
                        {
                            m.Add(ESC);
                        }
                        m.Add(msg[i]);
                    }

                    msg = m.ToArray();
                }
                #endregion

                #region Send message
                lock (serialPort)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Write(msg, 0, msg.Length);
                        return true;
                    }
                }
                #endregion
            }
            catch
            {

            }

            return false;
        }
        #region Basic Functions

        /// <summary>
        /// Builds SOM, device id, type, an optional checksum and EOM. The checksum slot is still 0
        /// when CalculateChecksum runs, and its loop stops before that slot.
        /// </summary>
        private void SendMsg(byte deviceId, LorvoDex_v1.MessageType msgType, bool useChecksum)
        {
            byte[] msg = new byte[useChecksum ? 5 : 4];

            int pos = 0;

            msg[pos++] = SOM;
            msg[pos++] = deviceId;
            msg[pos++] = (byte)msgType;

            if (useChecksum) msg[pos++] = CalculateChecksum(msg);

            msg[pos++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Sums the bytes from index 1 up to, but not including, the checksum slot and EOM. It
        /// returns the two's complement, so those bytes plus the checksum total 0 modulo 256. For
        /// example, 0x01, 0x02 and 0x03 sum to 6, 6 XOR 0xFF is 0xF9, and adding 1 gives 0xFA.
        /// </summary>
        private byte CalculateChecksum(byte[] data)
        {
            byte cs = 0;

            // Skip SOM and EOM characters
            for (int i = 1; i < (data.Length - 2); i++)
            {
                cs += data[i];
            }

            // ~cs + 1
            cs = (byte)((cs ^ 0xFF) + 1);

            return cs;
        }

        #endregion

        public string toXML()
        {
            return "<Network type=\"" + NetworkType + "\" id=\"" + NetworkId + "\" port=\"" + ComPort + "\" baud=\"" + BaudRate.ToString() + "\"/>";
        }



        /// <summary>
        /// Always includes a checksum. The six-byte frame is SOM, device, type, sequence, checksum
        /// and EOM, and the checksum covers the device, type and sequence bytes.
        /// </summary>
        public void StartSequence(byte deviceId, byte sequence)
        {
            byte[] msg = new byte[6];

            int pos = 0;

            msg[pos++] = SOM;
            msg[pos++] = deviceId;
            msg[pos++] = (byte)LorvoDex_v1.MessageType.Notification_StartSequence;
            msg[pos++] = sequence;
            msg[pos++] = CalculateChecksum(msg);

            msg[pos++] = EOM;

            SendMsg(msg);
        }


        public delegate void StartVideoNotification(int sequenceNo);


    }
}
