using System;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Threading;
using System.ComponentModel;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Each instance serves one network, and every frame leaves through SendMsg(byte[], string,
    /// bool), which picks file export, multicast or unicast from the device id string. Several
    /// methods accept an id of the form "address#n". The part before '#' picks the destination. In
    /// BrightnessRGBSingle, BrightnessRGBAll and BrightnessRGBRaw, n also fills the device byte of
    /// the frame; the other builders either drop the suffix or pass the whole string on.
    /// </summary>
    public class LorvoDex_v1_Ethernet : IProtocol, IAdvancedProtocol, IProtocolRGB, ISDCardDevice ,ISDShowPlayer
    {
        public const string Name = "LorvoDex (Ethernet)";

        /// <summary>
        /// Every frame built here starts with SOM and ends with EOM, whatever its type or length.
        /// </summary>
        private const byte SOM = 0x80;
        private const byte EOM = 0x81;
        private const byte ESC = 0x7f;

        /// <summary>
        /// Each value is sent and read as byte 2 of a frame, so these numbers are the wire values.
        /// ProcessMessage acts on Ping_Response, Identify_Response, Identify_Response_Blocks,
        /// Firmware_Ack, Bright_RGB_Raw_Ack and the three SD card reply types, and ignores any
        /// other type it receives.
        /// </summary>
        private enum MessageType
        {
            Poll = 0,
            Ping_Request = 1,
            Ping_Response = 2,
            Identify_Request = 3,
            Identify_Response = 4,
            Input_Request = 5,
            Input_Response = 6,
            Output_Request = 7,
            Output_Response = 8,
            Reconfigure = 9,
            Reset_Checksum = 10,
            Reset_Controller = 11,
            Identify_ResponseBasic = 12,
            ReconfigureBasic = 13,
            DeviceRegistered = 14,
            ForceAddress = 15,

            Bright = 16,
            Bright_Lo = 17,
            Bright_Hi = 18,
            Bright_Double = 19,
            Bright_Multi = 20,
            Bright_All = 21,
            Bright_RGB = 22,

            Bright_RGB_Multi = 26,
            Bright_RGB_All = 27,
            Bright_RGB_Raw = 28,
            Bright_RGB_Raw_WithAck = 29,
            Bright_RGB_Raw_Ack = 30,

            Effects = 32,
            Effects_Lo = 33,
            Effects_Hi = 34,
            Effects_Double = 35,
            Effects_Multi = 36,
            Effects_All = 37,

            Fade = 48,
            Fade_Lo = 49,
            Fade_Hi = 50,
            Fade_Double = 51,
            Fade_Multi = 52,
            Fade_All = 53,

            Fade_RGB_Up = 54,
            Fade_RGB_Down = 55,
            Fade_RGB_Multi_Up = 56,
            Fade_RGB_Multi_Down = 57,
            Fade_RGB_All_Up = 58,
            Fade_RGB_All_Down = 59,
            FadeEffects = 64,
            FadeEffects_Lo = 65,
            FadeEffects_Hi = 66,
            FadeEffects_Double = 67,
            FadeEffects_Multi = 68,
            FadeEffects_All = 69,

            SSEL_Clear = 81,
            SSEL_Title = 82,
            SSEL_Text = 83,
            SSEL_Disable = 84,
            SSEL_Enable = 85,
            SSEL_RequestReply = 86,

            Firmware_Begin = 96,
            Firmware_Data = 97,
            Firmware_End = 98,
            Firmware_Ack = 99,

            Notification_StartSequence = 112,
            Notification_StartVideo = 113,
            Notification_Audio = 114,
            Notification_Stop = 115,

            SDCard_RequestFiles = 128,
            SDCard_RequestFilesReply= 129,
            SDCard_CreateFile= 130,
            SDCard_Ack = 131,
            SDCard_FileBlock= 132,
            SDCard_ReadFile= 133,
            SDCard_DeleteFile= 134,

            Identify_Response_Blocks = 176
        }

        /// <summary>
        /// The socket bound to port 11000 on all local addresses. It receives unicast replies and
        /// sends unicast frames. Null means closed: isOpen, the receive loop and SendMsg all test
        /// it before use.
        /// </summary>
        UdpClient udpClient = null;
        FrameState frameState;
        System.Threading.Thread thread;
        /// <summary>
        /// True between BeginUpdate and EndUpdate. While it is set, Brightness, Effect, Fade,
        /// FadeWithEffect, RGBFade and RGBBrightness collect their calls instead of sending;
        /// channel 0 RGB calls still go out at once.
        /// </summary>
        bool updatePhaseStarted = false;
        byte[] readBuffer;
        int readBufferIdx;
        /// <summary>
        /// Elapses every 500 ms to send a Poll. It is also the lock object that keeps poll, ping
        /// and identify sends from interleaving. It is created in Open and set to null by Close.
        /// </summary>
        private System.Timers.Timer pollTimer = null;
        System.IO.StreamWriter ioTrace = null;
        IPAddress multicastaddress = IPAddress.Parse("224.0.0.0");
        IPEndPoint muticastEndPoint = new IPEndPoint(IPAddress.Parse("224.0.0.0"), 11000);

        /// <summary>
        /// One socket per local address, each bound to that address on port 11000 with address
        /// reuse. They carry the empty-id frames, so a host with several interfaces reaches
        /// controllers on each of them. Each socket also runs its own receive loop in
        /// udp_multicast_recv.
        /// </summary>
        List<System.Net.Sockets.UdpClient> udpNicMulticast = new List<System.Net.Sockets.UdpClient>();

        /// <summary>
        /// These are batches built during an update phase. The key joins the device id with every
        /// parameter of the command, so calls that differ only in channel land on one entry whose
        /// channel bitmask grows. EndUpdate sends each entry once per bank and then empties these
        /// dictionaries.
        /// </summary>
        private System.Collections.Generic.Dictionary<String, BrightnessData> brightnessData = new Dictionary<string, BrightnessData>();
        private System.Collections.Generic.Dictionary<String, FadeData> fadeData = new Dictionary<string, FadeData>();
        private System.Collections.Generic.Dictionary<String, EffectData> effectData = new Dictionary<string, EffectData>();
        private System.Collections.Generic.Dictionary<String, FadeEffectData> fadeEffectData = new Dictionary<string, FadeEffectData>();
        private Dictionary<string, RGBData> rgbData = new Dictionary<string, RGBData>();
        private Dictionary<string, RGBFadeData> rgbFadeData = new Dictionary<string, RGBFadeData>();
        /// <summary>
        /// Per-device RGB pixel buffer, three bytes per channel, with channel 1 at offset 0. It
        /// survives EndUpdate, so each flush resends the whole buffer, including pixels not touched
        /// since the last phase. Only BeginUpdate(true) empties it.
        /// </summary>
        private Dictionary<string, byte[]> data = new Dictionary<string, byte[]>();
        /// <summary>
        /// Devices whose buffer in data was written during the current phase. EndUpdate sends only
        /// these and then clears the list.
        /// </summary>
        private System.Collections.Generic.List<string> updated = new List<string>();
        /// <summary>
        /// One TransmitThrottle per device id string. Each is created on the first send to that id
        /// from the DeviceThrottleMs and DeviceThrottleBytes settings and kept for the life of the
        /// instance.
        /// </summary>
        Dictionary<string, TransmitThrottle> throttle = new Dictionary<string, TransmitThrottle>();

        public enum FrameState
        {
            NONE,
            START_REQUESTED,
            STARTED
        }

        public delegate void PingResponseReceived(int ControllerId);
        /// <summary>
        /// Raised with byte 1 of a Ping_Response datagram, the controller byte, on the socket
        /// callback thread.
        /// </summary>
        public event PingResponseReceived PingResponse;

        public delegate void FirmwareAckReceived(int controllerId, int ErrorCode);
        /// <summary>
        /// Raised for Firmware_Ack replies with the controller byte (byte 1) and byte 3 as the
        /// error code.
        /// </summary>
        public event FirmwareAckReceived FirmwareAck;

        public delegate void RGBRawAckReceived(int controllerId, int ErrorCode);
        /// <summary>
        /// Raised for Bright_RGB_Raw_Ack, the reply to raw pixel packets sent with requestAck, with
        /// the controller byte and byte 3 as the error code.
        /// </summary>
        public event RGBRawAckReceived RGBRawAck;


        public event LorvoDex_v1.ShowSelected ShowSelection;

        public event SequenceDataBlockReceived SequenceBlockRecieved;

        /// <summary>
        /// The SD card events receive the controller byte as decimal text, not the sender's IP
        /// address.
        /// </summary>
        public event SD_RequestFilesResponse SDCard_RequestFilesResponse;
        public event SDCardAckReceived SDCardAck;
        public event SDCardDataBlockReceived SDCardDataBlock;



        public string NetworkType { get { return Name; } }

        public string NetworkId { get; set; }
        /// <summary>
        /// When true, brightness, effect, fade and RGB frames carry a checksum byte before EOM and
        /// are one byte longer. Poll, identify, status and checksum-reset requests follow the
        /// SRL_UseChecksum setting instead, and ping never carries a checksum. Configuration,
        /// reset, firmware and SD card frames carry one regardless, except the SD card ack.
        /// </summary>
        public bool SendCheckSum { get; set; }

        public string Description
        {
            get { return NetworkType + " - " + NetworkId; }
        }

        /// <summary>
        /// Only stores the network id. No socket exists until Open runs.
        /// </summary>
        public LorvoDex_v1_Ethernet(string networkId, string applicationKey)
        {
            NetworkId = networkId;
        }

        /// <summary>
        /// Starts networking for this instance. Once the shared socket exists, a second call
        /// returns without changes. Any failure while setting up the shared socket or the timer is
        /// swallowed and leaves whatever was already created. A per-address socket that cannot bind
        /// is skipped on its own.
        /// </summary>
        public void Open()
        {
            if (LorvoDex.Protocols.Properties.Settings.Default.SRL_Tracing)
            {
                // With tracing on, the trace file for this network id is overwritten, not
                // appended, each time Open runs.
                ioTrace = new System.IO.StreamWriter("LorvoDex_" + NetworkId + ".txt", false);
            }
            try
            {
                if (udpClient != null)
                    return;

                udpClient = new UdpClient();
                // Shared with the per-address sockets below (Linux refuses the second bind otherwise).
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // Binding to all addresses on 11000 lets controllers reply by unicast to the same
                // port number that every send targets.
                udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, 11000));
                udpClient.DontFragment = true;
                // The receive loop starts before the group join. udp_recv re-arms it after each
                // datagram.
                udpClient.BeginReceive(new AsyncCallback(udp_recv), udpClient);              
                udpClient.JoinMulticastGroup(multicastaddress, 5);

                // Enumerates the host's own addresses. Binding a socket to each one gives SendMsg
                // a way to send the empty-id multicast out of every interface rather than only the
                // default one.
                foreach (IPAddress i in System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName()).AddressList)
                {
                    try
                    {
                        var n = new System.Net.Sockets.UdpClient();
                        n.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                        n.Client.Bind(new IPEndPoint(i, 11000));
                        n.BeginReceive(new AsyncCallback(udp_multicast_recv), n);
                        udpNicMulticast.Add(n);
                    }
                    catch (Exception ex) { }
                }

                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the poll runs
                // alongside sends from other threads. The lock taken in pollTimer_Tick keeps it
                // apart from ping and identify.
                pollTimer = new System.Timers.Timer();
                pollTimer.Interval = 500;
                pollTimer.Elapsed += pollTimer_Tick;

                pollEnabled = true;
                pollTimer.Start();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Completes one receive on the shared socket, hands the datagram and its sender to
        /// ProcessMessage, then starts the next receive. Each BeginReceive delivers a single
        /// datagram, so the loop lives only as long as it keeps re-arming. It stops once Close has
        /// set udpClient to null. An error while handling a datagram is caught, so the re-arm step
        /// still runs.
        /// </summary>
        void udp_recv(IAsyncResult res)
        {
            // EndReceive replaces this with the sender's address and port, which ProcessMessage
            // uses to identify controllers and to address SD card acks.
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 11000);
            try
            {
                if (udpClient != null)
                {
                    byte[] receiveBytes = udpClient.EndReceive(res, ref RemoteIpEndPoint);
                    ProcessMessage(receiveBytes, RemoteIpEndPoint);
                }
            }
            catch
            {
            }
            try
            {
                if (udpClient != null)
                {
                    udpClient.BeginReceive(new AsyncCallback(udp_recv), null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same loop for the per-interface sockets. Each socket travels as AsyncState, so one
        /// callback serves all of them, and each socket is re-armed on itself. After Close disposes
        /// a socket, EndReceive and BeginReceive throw, and that socket's loop ends.
        /// </summary>
        void udp_multicast_recv(IAsyncResult res)
        {
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 11000);
            try
            {
                if (res.AsyncState is System.Net.Sockets.UdpClient)
                {
                    byte[] receiveBytes = ((UdpClient)res.AsyncState).EndReceive(res, ref RemoteIpEndPoint);
                    ProcessMessage(receiveBytes, RemoteIpEndPoint);
                }
            }
            catch
            {
            }
            try
            {
                if (res.AsyncState is System.Net.Sockets.UdpClient)
                {
                    ((UdpClient)res.AsyncState).BeginReceive(new AsyncCallback(udp_multicast_recv), res.AsyncState as UdpClient);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reports open while an export file is set, even with no socket, because SendMsg then
        /// writes frames to the file.
        /// </summary>
        public bool isOpen()
        {
            if (export != null)
                return true;

            if (udpClient != null)
                return true;

            return false;
        }

        /// <summary>
        /// Read by pollTimer_Tick after each poll to decide whether to restart the timer, which the
        /// tick stops while it sends. Without this flag, a disable that lands during a tick would
        /// be undone by the tick's restart.
        /// </summary>
        bool pollEnabled = true;
        /// <summary>
        /// Does nothing before Open or after Close. Taking the timer lock keeps a stop or start
        /// from interleaving with a tick that is sending.
        /// </summary>
        public void EnablePoll(bool enabled)
        {
            if (pollTimer == null)
                return;

            lock (pollTimer)
            {
                if (enabled)
                {
                    pollEnabled = true;
                    pollTimer.Start();
                }
                else
                {
                    pollTimer.Stop();
                    pollEnabled = false;
                }
            }
        }

        private int FindMessageDemimiter(int startIdx, byte delimiter)
        {
            if (startIdx > readBufferIdx)
                return -1;
            int pos = 0;
            try
            {
                pos = System.Array.IndexOf(readBuffer, delimiter, startIdx, readBufferIdx - startIdx);
                while (pos > 1 && readBuffer[pos - 1] == ESC)
                {
                    pos = System.Array.IndexOf(readBuffer, delimiter, pos + 1, readBufferIdx - pos);	// Make sure EOM not escaped...
                }
            }
            catch
            {
            }
            return pos;
        }


        /// <summary>
        /// Dispatches one received datagram on its message type in byte 2; byte 1 carries the
        /// controller byte. Unlisted types are ignored. Any exception is swallowed so the receive
        /// loops carry on, including an index past the end of a short datagram or a throw from an
        /// event handler. Events run on the socket callback thread, not on the caller's.
        /// </summary>
        private void ProcessMessage(byte[] msg, IPEndPoint fromAddress)
        {
            try
            {
                // A datagram is dropped when its start byte or its end byte is wrong.
                if (msg[0] != SOM || msg[msg.Length - 1] != EOM)
                    return;
                // Four bytes is the smallest frame: start, controller, type and end.
                if (msg.Length < 4)
                    return;
                switch ((MessageType)msg[2])
                {
                    case MessageType.Ping_Response:
                        
                        if (PingResponse != null)
                            PingResponse(msg[1]);
                        break;

                    // Newer identify format. It needs at least 26 bytes and is decoded by
                    // EventIdentityResponceGeneric.FromByteData from byte 1 on, without the start
                    // byte. The event fires only when decoding succeeds, with the sender's IP
                    // address as the controller id string.
                    case MessageType.Identify_Response_Blocks:
                        if (msg.Length >= 26 && IdentifyResponseGeneric != null)
                        {
                            EventIdentityResponceGeneric evt = new EventIdentityResponceGeneric();
                            if (evt.FromByteData(msg.Skip(1).ToArray()))
                            {
                                evt.ControllerIdString = fromAddress.Address.ToString();
                                if (IdentifyResponseGeneric != null)
                                    IdentifyResponseGeneric(this, evt);
                            }
                        }
                        break;
                    // Fixed-layout identify reply. From byte 3 it holds: type, output count, input
                    // count, max pixels per output (2 bytes, high first), model (8), firmware (8),
                    // IP (4), mask (4), gateway (4), MAC (6) and multicast (4). That part ends at
                    // byte 45, and a 20-byte name starts at 46. Output records follow from byte
                    // 66. Later sections are read only while enough bytes remain, so shorter
                    // replies still decode. A reply of 32 bytes or more that ends inside the fixed
                    // part throws and is dropped.
                    case MessageType.Identify_Response:
                        if (msg.Length >= 32 && IdentifyResponse != null)
                        {
                            EventIdentifyResponse evt = new EventIdentifyResponse();
                            evt.IPDetails = fromAddress;
                            int i = 3;
                            evt.CtrlTypeNum = msg[i++];
                            evt.Outputs = msg[i++];
                            evt.Inputs = msg[i++];
                            // Two bytes, high first: 0x01 and 0x2C give 256 + 44 = 300.
                            evt.MaxLedsPerOutput = (msg[i++] << 8) | msg[i++];
                            evt.CtrlModel = Encoding.UTF8.GetString(msg, i, 8).Trim();
                            i += 8;
                            evt.firmwareVer = Encoding.UTF8.GetString(msg, i, 8).Trim();
                            i += 8;
                            evt.IPAddress = new byte[4];
                            evt.IPAddress[0] = msg[i++];
                            evt.IPAddress[1] = msg[i++];
                            evt.IPAddress[2] = msg[i++];
                            evt.IPAddress[3] = msg[i++];
                            evt.NetworkMask = new byte[4];
                            evt.NetworkMask[0] = msg[i++];
                            evt.NetworkMask[1] = msg[i++];
                            evt.NetworkMask[2] = msg[i++];
                            evt.NetworkMask[3] = msg[i++];
                            evt.Gateway = new byte[4];
                            evt.Gateway[0] = msg[i++];
                            evt.Gateway[1] = msg[i++];
                            evt.Gateway[2] = msg[i++];
                            evt.Gateway[3] = msg[i++];
                            evt.MacAddress = new byte[6];
                            evt.MacAddress[0] = msg[i++];
                            evt.MacAddress[1] = msg[i++];
                            evt.MacAddress[2] = msg[i++];
                            evt.MacAddress[3] = msg[i++];
                            evt.MacAddress[4] = msg[i++];
                            evt.MacAddress[5] = msg[i++];
                            evt.Multicast = new byte[4];
                            evt.Multicast[0] = msg[i++];
                            evt.Multicast[1] = msg[i++];
                            evt.Multicast[2] = msg[i++];
                            evt.Multicast[3] = msg[i++];
                            evt.CtrlName = "";
                            try
                            {
                                // The name is decoded only when its first byte is printable ASCII,
                                // 32 to 126; otherwise CtrlName stays empty. The index moves past
                                // all 20 bytes either way, so the output records stay aligned.
                                if (msg[i] >= 32 && msg[i] <= 126)
                                    evt.CtrlName = Encoding.UTF8.GetString(msg, i, 20).Trim();
                            }
                            catch { }
                            i += 20;
                            evt.OutputConfig = new List<EventIdentifyResponse.DeviceOutputs>();
                            evt.VirtualOutputConfig = new List<EventIdentifyResponse.VirtualOutputs>();
                            // Runs once per announced output. Each 7-byte record holds channels (2
                            // bytes, high first), outputs per channel (2 bytes), output type,
                            // colour order and source. With 2 outputs, the records take bytes 66
                            // to 79 and i ends at 80.
                            for (int j = 0; j < evt.Outputs; j++)
                            {
                                EventIdentifyResponse.DeviceOutputs output = new EventIdentifyResponse.DeviceOutputs();
                                output.NoOfChannels = (msg[i++] << 8) | msg[i++];
                                output.OutputsPerChannels = (msg[i++] << 8) | msg[i++];
                                output.OutputType = msg[i++];
                                // The byte is cast straight to RgbOrder, so a value with no named
                                // member is kept as a bare number.
                                output.RgbFormat = (EventIdentifyResponse.DeviceOutputs.RgbOrder)msg[i++];
                                output.Source = msg[i++];

                                evt.OutputConfig.Add(output);
                            }
                            evt.LicencedPixels = 0;
                            // Serial number and licensed pixels take two bytes each, high first.
                            // The serial is stored in a 32-bit property but only 16 bits are read.
                            // When this section is absent, LicencedPixels stays 0.
                            if (msg.Length > i + 2)
                            {
                                evt.SerialNumber = (UInt32)(msg[i++] << 8 | msg[i++]);
                                evt.LicencedPixels = (msg[i++] << 8) | msg[i++];
                            }

                            if (msg.Length > i + 2)
                            {
                                // A virtual output count comes next, then 8-byte records: virtual
                                // id, mapped id, then start address, outputs per channel and
                                // channels at two bytes each, high first. A record is read only
                                // while more than 8 bytes remain after i. Records that do not fit
                                // are skipped instead of failing.
                                int vo = msg[i++];
                                for (int j = 0; j < vo; j++)
                                {
                                    if (msg.Length > i + 8)
                                    {
                                        EventIdentifyResponse.VirtualOutputs output = new EventIdentifyResponse.VirtualOutputs();
                                        output.VirtualOutputId = msg[i++];
                                        output.MappedOutputId = msg[i++];
                                        output.StartAddress = (msg[i++] << 8) | msg[i++];
                                        output.OutputsPerChannels = (msg[i++] << 8) | msg[i++];
                                        output.NoOfChannels = (msg[i++] << 8) | msg[i++];
                                        evt.VirtualOutputConfig.Add(output);
                                    }
                                }
                            }
                            // Frame rate section: current, minimum, maximum. When it is absent,
                            // FrameRate is set to 0 and the minimum and maximum keep their
                            // defaults.
                            if (msg.Length >= i + 3)
                            {
                                evt.FrameRate = msg[i++];
                                evt.MinFrameRate = msg[i++];
                                evt.MaxFrameRate = msg[i++];
                            }
                            else
                                evt.FrameRate = 0;

                            // Five temperature bytes read as signed, so values below zero survive:
                            // 0xF6 reads as -10. Temperature becomes 0 when the section is absent.
                            if (msg.Length >= i + 5)
                            {
                                evt.Temperature = (sbyte)msg[i++];
                                evt.MinTemperature = (sbyte)msg[i++];
                                evt.MaxTemperature = (sbyte)msg[i++];
                                evt.FanTemperature = (sbyte)msg[i++];
                                evt.ShutdownTemperature = (sbyte)msg[i++];
                            }
                            else
                                evt.Temperature = 0;

                            if (msg.Length >= i + 1)
                            {
                                evt.Flags = msg[i++];
                            }

                            // The controller is identified by the sender's IP address, not by the
                            // controller byte.
                            evt.ControllerIdString = fromAddress.Address.ToString();
                            IdentifyResponse(this, evt);
                        }
                        break;

                    // Byte 1 names the controller and byte 3 carries the error code.
                    case MessageType.Firmware_Ack:
                        if (FirmwareAck != null && msg.Length >= 3)
                            FirmwareAck(msg[1], msg[3]);
                        break;

                    case MessageType.Bright_RGB_Raw_Ack:
                        if (RGBRawAck != null && msg.Length >= 3)
                            RGBRawAck(msg[1], msg[3]);
                        break;

                    // File listing reply, one file per datagram: flags at byte 3, size at 4 to 7,
                    // CRC at 8 to 11, then the name. More than 10 bytes are required. The
                    // controller is passed on as the decimal text of byte 1.
                    case MessageType.SDCard_RequestFilesReply:
                        if (msg.Length > 10)
                        {
                            string filename = "";
                            int i = 3;
                            byte flags = msg[i++];
                            // Size and CRC are little-endian here, unlike the identify reply, for
                            // example 0x10,0x27,0,0 gives 10000. The filename runs up to the end byte.
                            UInt32 size = (UInt32)(msg[i++] | msg[i++] << 8 | msg[i++] << 16 | msg[i++] << 24);
                            UInt32 crc = (UInt32)(msg[i++] | msg[i++] << 8 | msg[i++] << 16 | msg[i++] << 24);
                            while (i < msg.Length - 1)
                            {
                                // Each byte becomes the char with the same code, so names are read
                                // as single-byte text.
                                filename += ((char)msg[i++]).ToString();
                            }
                            if (SDCard_RequestFilesResponse != null)
                                SDCard_RequestFilesResponse(msg[1].ToString(), filename, flags, size, crc);
                        }
                        break;
                    // Byte 3 is the controller's result code for the SD card command it answers.
                    case MessageType.SDCard_Ack:
                        if (SDCardAck != null)
                            SDCardAck(msg[1].ToString(), msg[3]);
                        break;
                    // Incoming block while reading a file: sequence number at byte 3, flags at
                    // byte 4 with 0x80 marking the last block, then data up to the end byte.
                    // Blocks must arrive in order. The expected number is lastSeqNo + 1 taken as a
                    // byte, so after 255 the next is 0.
                    case MessageType.SDCard_FileBlock:
                        if (SDCardDataBlock != null)
                        {
                            int i = 3;
                            byte seqNo = msg[i++];
                            bool lastBlock = (msg[i++] & 0x80) > 0;
                            List<byte> data = new List<byte>();
                            while (i < msg.Length - 1)
                            { data.Add(msg[i++]); }
                            // Out of order: after a 20 ms pause, a repeat of the block already
                            // accepted is acked with 0 and anything else with 1, and the block is
                            // discarded. With lastSeqNo 4, a second block 4 gets 0 and block 7
                            // gets 1.
                            if (seqNo != (byte)(lastSeqNo + 1))
                            {
                                System.Threading.Thread.Sleep(20);
                                if(seqNo==lastSeqNo )
                                    SDCard_Ack(fromAddress.Address.ToString(), 0);
                                else
                                    SDCard_Ack(fromAddress.Address.ToString(), 1);
                                return;
                            }
                            // lastSeqNo advances before the handler runs (the handler of a last
                            // block may already request the next file, which starts again at 1)
                            // and goes back when it refuses the block, so that block can be sent
                            // again with the same number.
                            int accepted = lastSeqNo;
                            lastSeqNo = seqNo;
                            byte res = SDCardDataBlock(msg[1].ToString(), data.ToArray(), lastBlock);
                            if (res != 0)
                                lastSeqNo = accepted;
                            // The handler's result goes back as the ack, so the controller
                            // receives 0 only for blocks the handler took.
                            SDCard_Ack(fromAddress.Address.ToString(), res);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stops polling first, under the timer lock, so a tick that is sending finishes. That tick
        /// then sees the null timer and does not restart it. The shared and per-interface sockets
        /// close next, which ends their receive loops. Errors are swallowed, and the timer field is
        /// cleared again after the try so it ends up null even when a step throws.
        /// </summary>
        public void Close()
        {
            try
            {
                if (pollTimer != null)
                {
                    lock (pollTimer)
                    {
                        pollTimer.Stop();
                        pollTimer.Dispose();
                        pollTimer = null;
                    }
                }

                if (udpClient != null)
                {
                    udpClient.Close();
                    udpClient = null;
                }
                foreach (var n in udpNicMulticast) n.Close();
                udpNicMulticast.Clear();
                if (ioTrace != null)
                {
                    ioTrace.Close();
                }
            }
            catch { }
            pollTimer = null;
        }

        private void Trace(byte[] data)
        {
            if (ioTrace != null)
            {
                foreach (byte b in data)
                {
                    ioTrace.Write("{0:x2} ", b);
                }
                ioTrace.WriteLine("");
                ioTrace.Flush();
            }
        }

        public bool SendMsg(byte[] msg, string deviceId, bool applyThrottle = true)
        {
            try
            {
                // Export mode writes a record per frame: elapsed time (4 bytes), the export net id
                // byte, a 4-byte length, the device id's length byte and UTF-8 bytes, then the
                // frame. The integers come from BitConverter, so they use the machine's byte
                // order. The length counts the id length byte, the id and the frame: an
                // 8-character id with a 6-byte frame gives 15.
                if (export != null)
                {
                    // The lock keeps records written from different threads whole.
                    lock (export)
                    {
                        byte[] et = System.BitConverter.GetBytes(exportElapsedTime);
                        export.Write(et, 0, 4);
                        export.WriteByte(exportNetId);
                        // SD Card Command include the NetID because it's needed for ACK in reply
                        byte[] netid = System.Text.Encoding.UTF8.GetBytes(deviceId);
                        byte[] l = BitConverter.GetBytes(msg.Length + netid.Length+1);
                        export.Write(l, 0, 4);
                        export.WriteByte((byte)netid.Length);
                        export.Write(netid, 0, netid.Length);
                        export.Write(msg, 0, msg.Length);
                    }
                    return true;
                }

                // DoThrottling runs with the frame's byte count before each throttled unicast or
                // group send. applyThrottle false skips it, which SD card acks and blocks use so
                // they are sent without that delay.
                TransmitThrottle tt = null;
                throttle.TryGetValue(deviceId, out tt);
                if (tt == null)
                {
                    tt = new TransmitThrottle(LorvoDex.Protocols.Properties.Settings.Default.DeviceThrottleMs, LorvoDex.Protocols.Properties.Settings.Default.DeviceThrottleBytes);
                    throttle.Add(deviceId, tt);
                }
                if (deviceId == "")
                {
                    foreach (var nic in udpNicMulticast)
                    {
                        nic.Send(msg, msg.Length, muticastEndPoint);
                    }
                }
                else
                {
                    IPAddress addr;
                    if (udpClient != null && IPAddress.TryParse(deviceId, out addr))
                    {
                        // A first byte from 224 to 239 marks an IPv4 multicast group address.
                        byte b = addr.GetAddressBytes()[0];
                        if (b >= 224 && b <= 239)
                        {
                            // A separate socket joins the group, sends and is disposed when the
                            // block ends, leaving the shared socket's membership unchanged.
                            using (System.Net.Sockets.UdpClient ucm = new System.Net.Sockets.UdpClient())
                            {
                                udpClient.DontFragment = true;

                                ucm.JoinMulticastGroup(addr);
                                IPEndPoint m = new IPEndPoint(addr, 11000);
                                if(applyThrottle)
                                    tt.DoThrottling(msg.Length);
                                ucm.Send(msg, msg.Length, m);
                            }
                        }
                        else
                        {
                            IPEndPoint m = new IPEndPoint(addr, 11000);
                            if (applyThrottle)
                                tt.DoThrottling(msg.Length);
                            udpClient.Send(msg, msg.Length, m);
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            return true;
        }

        #region Protocol specific
        /// <summary>
        /// Builds a frame with no payload: start, device byte 1, type, optional checksum and end, 4
        /// or 5 bytes. Poll, ping, identify, status and checksum-reset requests use it.
        /// </summary>
        private void SendMsg(string deviceId, MessageType msgType, bool useChecksum)
        {
            byte[] msg = new byte[useChecksum ? 5 : 4];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id
            msg[i++] = (byte)(msgType);
            if (useChecksum) msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId);
        }

        /// <summary>
        /// Sums every byte from index 1 up to, but not including, the last two slots (checksum and
        /// end byte), mod 256, and returns the two's complement. The summed bytes plus the checksum
        /// then add to 0 mod 256. Callers compute it while those two slots are still zero in the
        /// new array. Bytes 0x01 and 0x03 sum to 4, and (4 ^ 0xFF) + 1 = 0xFC.
        /// </summary>
        private byte CalculateChecksum(byte[] data)
        {
            byte checksum = 0;

            for (int i = 1; i < data.Length - 2; i++)
            {
                checksum += data[i];
            }
            checksum = (byte)((checksum ^ 0xff) + 1);
            return checksum;
        }

        public delegate void IdentifyResponceRecieved(object sender, EventIdentifyResponse evt);

        public delegate void IdentifyResponceGenericRecieved(object sender, LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse evt);
        public event IdentifyResponceRecieved IdentifyResponse;
        public event IdentifyResponceGenericRecieved IdentifyResponseGeneric;

        /// <summary>
        /// Stops the timer before sending, so a slow send cannot overlap the next Elapsed. It then
        /// sends a Poll to the empty id, reaching every interface. It restarts only when polling is
        /// still enabled and Close has not cleared the timer.
        /// </summary>
        void pollTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (pollTimer == null)
                    return;

                pollTimer.Stop();
                lock (pollTimer)
                {
                    try
                    {
                        SendMsg("", MessageType.Poll, LorvoDex.Protocols.Properties.Settings.Default.SRL_UseChecksum);
                    }
                    catch { }
                }

                if (pollEnabled && pollTimer != null)
                    pollTimer.Start();
            }

            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Never checksummed. Callable only between Open and Close, because the poll timer is the
        /// lock object.
        /// </summary>
        public void PingRequest(string deviceId)
        {
            lock (pollTimer)
            {
                SendMsg(deviceId, MessageType.Ping_Request, false);
            }
        }
        /// <summary>
        /// Sends nothing unless Open has run. Replies arrive through IdentifyResponse or
        /// IdentifyResponseGeneric, and an empty id asks every controller on every interface.
        /// </summary>
        public void IdentificationRequest(string deviceId)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    SendMsg(deviceId, MessageType.Identify_Request, LorvoDex.Protocols.Properties.Settings.Default.SRL_UseChecksum);
                }
            }
        }

        /// <summary>
        /// Unlike ping and identify, the two status requests are not serialized with the poll.
        /// </summary>
        public void InputStatusRequest(string deviceId)
        {
            SendMsg(deviceId, MessageType.Input_Request, LorvoDex.Protocols.Properties.Settings.Default.SRL_UseChecksum);
        }

        public void OutputStatusRequest(string deviceId)
        {
            SendMsg(deviceId, MessageType.Output_Request, LorvoDex.Protocols.Properties.Settings.Default.SRL_UseChecksum);
        }

        /// <summary>
        /// Copies config verbatim after the type byte and always appends a checksum, so the frame
        /// is 5 bytes longer than config.
        /// </summary>
        public void Reconfigure(string deviceId, byte[] config)
        {
            int i = 0;
            byte[] msg = new byte[5 + config.Length];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.Reconfigure);
            for (int j = 0; j < config.Length; j++) msg[i++] = config[j];
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId);

        }
        /// <summary>
        /// Needs exactly 10 config bytes and throws otherwise, which gives a fixed 15-byte frame.
        /// </summary>
        public void Registered(string deviceId, byte[] config)
        {
            if (config.Length != 10)
                throw new Exception("Registered Message - Missing data");
            int i = 0;
            byte[] msg = new byte[5 + config.Length];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.DeviceRegistered);
            for (int j = 0; j < config.Length; j++) msg[i++] = config[j];
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId);
        }

        /// <summary>
        /// Fixed 7-byte frame carrying the new device byte and baud rate, always checksummed.
        /// </summary>
        public void ReconfigureBasic(string deviceId, byte newDeviceId, byte baudRate)
        {
            int i = 0;
            byte[] msg = new byte[7];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.ReconfigureBasic);
            msg[i++] = newDeviceId;
            msg[i++] = baudRate;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId);

        }


        /// <summary>
        /// Goes to the empty id, so every controller on every interface receives it. The device
        /// byte is 0, and sub-command 1 precedes the four address bytes and four mask bytes in the
        /// order passed.
        /// </summary>
        public void ForceAddressStatic(byte ip1, byte ip2, byte ip3, byte ip4,
                                        byte mask1, byte mask2, byte mask3, byte mask4)
        {
            int i = 0;
            byte[] msg = new byte[14];
            msg[i++] = SOM;
            msg[i++] = 0;
            msg[i++] = (byte)(MessageType.ForceAddress);
            msg[i++] = 0x01;
            msg[i++] = ip1;
            msg[i++] = ip2;
            msg[i++] = ip3;
            msg[i++] = ip4;
            msg[i++] = mask1;
            msg[i++] = mask2;
            msg[i++] = mask3;
            msg[i++] = mask4;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, "");

        }

        /// <summary>
        /// Sub-command 2 with no address data, sent to every interface like the static form.
        /// </summary>
        public void ForceAddressDHCP()
        {
            int i = 0;
            byte[] msg = new byte[6];
            msg[i++] = SOM;
            msg[i++] = 0;
            msg[i++] = (byte)(MessageType.ForceAddress);
            msg[i++] = 0x02;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, "");
        }


        public void ResetChecksum(string deviceId)
        {
            SendMsg(deviceId, MessageType.Reset_Checksum, LorvoDex.Protocols.Properties.Settings.Default.SRL_UseChecksum);
        }

        /// <summary>
        /// Always checksummed, in a fixed 6-byte frame.
        /// </summary>
        public void ResetController(string deviceId, byte resetType)
        {
            if (deviceId == "")
                return;     // Don't reset all actually just do nothing..

            byte[] msg = new byte[6];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id
            msg[i++] = (byte)(MessageType.Reset_Controller);
            msg[i++] = resetType;   // 0=Soft, 1=Hard, 2=Factory
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId);
        }

        /// <summary>
        /// In an update phase, calls with the same device and level share one BrightnessData keyed
        /// "device_level", and each new channel is added to its bitmask. EndUpdate turns that into
        /// one Bright_Multi per bank. Outside a phase the channel is sent at once. The channel is
        /// cast to a byte, so only 0 to 255 keep their value.
        /// </summary>
        public void Brightness(string strDeviceId, int channelId, byte brightness)
        {
            if (updatePhaseStarted)
            {
                BrightnessData existing = null;
                string key = strDeviceId + "_" + brightness.ToString();
                if (brightnessData.TryGetValue(key, out existing))
                {
                    existing.channelBitmask.AddChannel((byte)channelId);
                    return;
                }
                else
                    brightnessData.Add(key, new BrightnessData(strDeviceId, brightness, (byte)channelId));
            }
            else
                BrightnessSingle(strDeviceId, channelId, brightness);
        }

        /// <summary>
        /// The frame holds the brightness, then the channel as one byte. Any '#' suffix is dropped
        /// and the device byte stays 1.
        /// </summary>
        public void BrightnessSingle(string strDeviceId, int channelId, byte brightness)
        {
            {
                byte[] msg = new byte[SendCheckSum ? 7 : 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = 0x01;    // device id is always 1
                msg[i++] = (byte)(MessageType.Bright);
                msg[i++] = brightness;
                msg[i++] = (byte)(channelId);
                if (SendCheckSum)
                    msg[i++] = CalculateChecksum(msg);
                msg[i++] = EOM;
                SendMsg(msg, strDeviceId.Split('#')[0]);
            }
        }

        /// <summary>
        /// Sends one brightness with an 8-bit channel mask; only the low 8 bits of channelMask
        /// reach the frame.
        /// </summary>
        public void BrightnessLoByte(string strDeviceId, int channelMask, byte brightness)
        {
            byte[] msg = new byte[SendCheckSum ? 7 : 6];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_Lo);
            msg[i++] = brightness;
            msg[i++] = (byte)(channelMask);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Same frame as BrightnessLoByte with the Bright_Hi type.
        /// </summary>
        public void BrightnessHiByte(string strDeviceId, int channelMask, byte brightness)
        {
            byte[] msg = new byte[SendCheckSum ? 7 : 6];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_Hi);
            msg[i++] = brightness;
            msg[i++] = (byte)(channelMask);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Two mask bytes, low group then high group, follow the brightness.
        /// </summary>
        public void BrightnessDoubleByte(string strDeviceId, byte loChannels, byte hiChannels, byte brightness)
        {
            byte[] msg = new byte[SendCheckSum ? 8 : 7];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_Double);
            msg[i++] = brightness;
            msg[i++] = (byte)(loChannels);
            msg[i++] = (byte)(hiChannels);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Payload: bank id 1, brightness, bank offset and mask. EndUpdate calls this once per
        /// bank, with the offset taken from the bitmask key. The '#' suffix is dropped before
        /// sending.
        /// </summary>
        public void BrightnessMultiByte(string strDeviceId, byte offset, byte channels, byte brightness)
        {
            byte[] msg = new byte[SendCheckSum ? 9 : 8];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_Multi);
            msg[i++] = 1;
            msg[i++] = brightness;		// brightness;
            msg[i++] = (byte)(offset);		// Bank offset
            msg[i++] = (byte)(channels);	// Bank mask

            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);

            msg[i++] = EOM;
            SendMsg(msg, strDeviceId.Split('#')[0]);
        }

        /// <summary>
        /// One brightness for every channel, with no mask.
        /// </summary>
        public void BrightnessAll(string strDeviceId, byte brightness)
        {
            byte[] msg = new byte[SendCheckSum ? 6 : 5];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_All);
            msg[i++] = brightness;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Channel 0 means every pixel and is sent at once, even during an update phase. Otherwise,
        /// in a phase, the colour is written into the device's buffer in data and the device is
        /// marked in updated. Outside a phase it goes out as a single-pixel frame.
        /// </summary>
        public void RGBBrightness(string strDeviceId, int channelId, byte R, byte G, byte B)
        {
            if (channelId == 0)
            {
                BrightnessRGBAll(strDeviceId, R, G, B);
                return;
            }
            if (updatePhaseStarted)
            {
                byte[] dv = null;
                if (data.TryGetValue(strDeviceId, out dv))
                {
                    // Channel 300 lands at offset 897. A buffer that is too short grows to exactly
                    // offset + 3. Array.Resize makes a new array, so the dictionary entry is
                    // replaced to point at it.
                    int offset = ((channelId - 1) * 3);
                    if (offset >= dv.Length)
                    {
                        data.Remove(strDeviceId);
                        System.Array.Resize<byte>(ref dv, offset + 3);
                        data.Add(strDeviceId, dv);
                    }
                    if (offset >= 0 && offset < dv.Length - 2)
                    {
                        dv[offset] = R;
                        dv[offset + 1] = G;
                        dv[offset + 2] = B;
                    }
                }
                else
                {
                    // A new buffer holds 255 pixels (765 bytes) unless the channel lies further
                    // out. Channel 300 gives offset 897 and a 900-byte buffer.
                    int length = 255 * 3;   // Default to 255 pixels...

                    int offset = ((channelId - 1) * 3);
                    if (offset > length)
                    {
                        length = offset + 3;    // Make sure enough space for first pixel
                    }

                    byte[] d = new byte[length];
                    if (offset >= 0 && offset < d.Length - 2)
                    {
                        d[offset] = R;
                        d[offset + 1] = G;
                        d[offset + 2] = B;
                        data.Add(strDeviceId, d);
                    }
                }
                // Listed once so that EndUpdate sends each device's buffer a single time per
                // phase.
                if (!updated.Contains(strDeviceId))
                {
                    updated.Add(strDeviceId);
                }
            }
            else
            {
                BrightnessRGBSingle(strDeviceId, channelId, R, G, B);
            }
        }

        /// <summary>
        /// A '#' suffix that parses as a byte becomes the device byte; otherwise the device byte is
        /// 1. The channel goes out 0-based in two bytes, low first: channel 300 becomes 299 =
        /// 0x012B, sent as 0x2B, 0x01.
        /// </summary>
        public bool BrightnessRGBSingle(string strDeviceId, int channelId, byte red, byte green, byte blue)
        {
            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            string[] ids = strDeviceId.Split(new char[] { '#' });
            msg[i++] = SOM;
            if (ids.Length > 1)
            {
                if (!byte.TryParse(ids[1], out msg[i]))
                {
                    msg[i] = 1;    // device id is always 1
                }
                i++;
            }
            else
                msg[i++] = 1;
            msg[i++] = (byte)(MessageType.Bright_RGB);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE
            msg[i++] = (byte)((channelId - 1) & 0xff);	// Channel (lsb)
            msg[i++] = (byte)((channelId - 1) >> 8);	// Channel (msb)

            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);

            msg[i++] = EOM;
            return SendMsg(msg, ids[0]);
        }

        /// <summary>
        /// The '#' suffix goes through byte.Parse here, so a suffix that is not a number from 0 to
        /// 255 throws to the caller. BrightnessRGBSingle falls back to 1 in that case.
        /// </summary>
        public bool BrightnessRGBAll(string strDeviceId, byte red, byte green, byte blue)
        {
            string[] ids = strDeviceId.Split(new char[] { '#' });

            byte[] msg = new byte[SendCheckSum ? 8 : 7];
            int i = 0;
            msg[i++] = SOM;
            if (ids.Length > 1)
                msg[i++] = byte.Parse(ids[1]);    // device id 
            else
                msg[i++] = 1;    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_RGB_All);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE

            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);

            msg[i++] = EOM;
            return SendMsg(msg, ids[0]);
        }

        /// <summary>
        /// One colour for the channels set in bitmask, after a bank offset and the bitmask's length
        /// in one byte. The frame is 9 bytes plus the mask, or 10 with a checksum.
        /// </summary>
        public bool BrightnessRGBMulti(string strDeviceId, byte red, byte green, byte blue, byte[] bitmask, byte offset)
        {
            byte[] msg = new byte[SendCheckSum ? 10 + bitmask.Length : 9 + bitmask.Length];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;    // device id is always 1
            msg[i++] = (byte)(MessageType.Bright_RGB_Multi);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE
            msg[i++] = offset;
            msg[i++] = (byte)bitmask.Length;
            for (int j = 0; j < bitmask.Length; j++)
            {
                msg[i++] = bitmask[j];
            }

            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);

            msg[i++] = EOM;
            return SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Splits the buffer into packets of at most 900 bytes, all throttled, and returns how many
        /// SendMsg accepted. 900 is a multiple of 3, so every packet starts on a pixel boundary.
        /// With firstPixelIdx 0, 2000 bytes go as 900, 900 and 200, starting at pixels 0, 300 and
        /// 600, and the result is 3. An empty buffer sends nothing and returns 0.
        /// </summary>
        public int BrightnessRGBRaw(string strDeviceId, byte[] data, bool requestAck = false, int firstPixelIdx = 0)
        {
            int cnt = 0;
            int i = 0;
            int d = 900;    // max 900 bytes data per packet (to avoid IP fragmentation)
            while (i < data.Length)
            {
                int p = data.Length - i;
                if (p > d)
                    p = d;
                if (BrightnessRGBRaw(strDeviceId, i, p, data, requestAck, true, firstPixelIdx))
                    cnt++;
                i += p;
            }
            return cnt;
        }

        /// <summary>
        /// Sends data[startIndex, startIndex + length) as one packet. A range outside the array
        /// returns false without sending. After the device byte and type, the pixel offset and the
        /// byte count follow, each two bytes high first, then the data. The throttle parameter
        /// becomes SendMsg's applyThrottle and defaults to off for direct callers.
        /// </summary>
        public bool BrightnessRGBRaw(string strDeviceId, int startIndex, int length, byte[] data, bool requestAck = false, bool throttle = false, int firstPixelIdx = 0)
        {
            if (startIndex < 0 || startIndex > data.Length)
            {
                return false;
            }
            if (length < 0 || startIndex + length > data.Length)
            {
                return false;
            }
            string[] ids = strDeviceId.Split(new char[] { '#' });

            byte[] msg = new byte[SendCheckSum ? length + 9 : length + 8];
            int i = 0;
            msg[i++] = SOM;

            if (ids.Length > 1)
                msg[i++] = byte.Parse(ids[1]);    // device id 
            else
                msg[i++] = 1;    // device id is always 1

            // Bright_RGB_Raw_WithAck asks for a Bright_RGB_Raw_Ack reply, which ProcessMessage
            // raises as RGBRawAck.
            if (requestAck)
                msg[i++] = (byte)(MessageType.Bright_RGB_Raw_WithAck);// Raw RGB data...
            else
                msg[i++] = (byte)(MessageType.Bright_RGB_Raw);// Raw RGB data...

            // calc offset pixel idx
            int offsetPixel = (firstPixelIdx > 0 ? firstPixelIdx - 1 : 0) + (startIndex / 3);
            // firstPixelIdx is 1-based, with 0 meaning pixel 0, and startIndex adds whole pixels.
            // firstPixelIdx 1 with startIndex 900 gives 300, sent as 0x01, 0x2C, high byte first
            // unlike the channel in Bright_RGB frames.
            msg[i++] = (byte)(offsetPixel >> 8);     // pixel offset (msb)
            msg[i++] = (byte)offsetPixel;      // pixel offset (lsb)

            // calc packet size
            msg[i++] = (byte)(length >> 8);    // packet size (msb)
            msg[i++] = (byte)length;      // packet size (lsb)

            for (int d = startIndex; d < startIndex + length; d++)
            {
                msg[i++] = data[d];
            }
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            return SendMsg(msg, ids[0], throttle);
        }

        /// <summary>
        /// Batches like Brightness, keyed on device, brightness, effect type and speed. EndUpdate
        /// sends one Effects_Multi per bank.
        /// </summary>
        public void Effect(string strDeviceId, int channelId, byte brightness, byte effectType, byte effectSpeed)
        {
            if (updatePhaseStarted)
            {
                EffectData existing = null;
                string key = strDeviceId + "_" + brightness.ToString() + "_" + effectType.ToString() + "_" + effectSpeed.ToString();
                if (effectData.TryGetValue(key, out existing))
                {
                    existing.channelBitmask.AddChannel((byte)channelId);
                    return;
                }
                else
                    effectData.Add(key, new EffectData(strDeviceId, brightness, (byte)channelId, effectType, effectSpeed));
            }
            else
                EffectSingle(strDeviceId, channelId, brightness, effectType, effectSpeed);

        }

        /// <summary>
        /// The parameters are ints, but each is cast to one byte on the wire, so 256 goes out as 0.
        /// The '#' suffix is dropped.
        /// </summary>
        public void EffectSingle(string strDeviceId, int channelId, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 9 : 8];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            msg[i++] = (byte)(MessageType.Effects);
            msg[i++] = (byte)(brightness);      // brightness
            msg[i++] = (byte)(effectType);
            msg[i++] = (byte)(effectSpeed);
            msg[i++] = (byte)(channelId);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId.Split('#')[0]);
        }

        /// <summary>
        /// Mask variants send brightness, type and speed before the mask byte or bytes, and pass
        /// the device id to SendMsg unsplit.
        /// </summary>
        public void EffectLoByte(string strDeviceId, int channelMask, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 9 : 8];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Effects_Lo);
            msg[i++] = (byte)brightness;      // brightness
            msg[i++] = (byte)effectType;
            msg[i++] = (byte)effectSpeed;
            msg[i++] = (byte)(channelMask);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        public void EffectHiByte(string strDeviceId, int channelMask, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 9 : 8];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Effects_Hi);
            msg[i++] = (byte)brightness;      // brightness
            msg[i++] = (byte)effectType;
            msg[i++] = (byte)effectSpeed;
            msg[i++] = (byte)(channelMask);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        public void EffectDoubleByte(string strDeviceId, int channelMaskLo, int channelMaskHi, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Effects_Double);
            msg[i++] = (byte)brightness;      // brightness
            msg[i++] = (byte)effectType;
            msg[i++] = (byte)effectSpeed;
            msg[i++] = (byte)(channelMaskLo);
            msg[i++] = (byte)(channelMaskHi);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// The field order differs from the brightness multi frame: bank id, brightness, offset,
        /// type, speed, then mask.
        /// </summary>
        public void EffectMultiByte(string strDeviceId, int offset, int channelMask, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 11 : 10];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Effects_Multi);
            msg[i++] = 1;       //BANK ID
            msg[i++] = (byte)brightness;  // brightness;
            msg[i++] = (byte)(offset);  // Bank offset
            msg[i++] = (byte)effectType;
            msg[i++] = (byte)effectSpeed;
            msg[i++] = (byte)(channelMask); // Bank mask
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// One effect for every channel, with no mask.
        /// </summary>
        public void EffectAll(string strDeviceId, int brightness, int effectType, int effectSpeed)
        {
            byte[] msg = new byte[SendCheckSum ? 8 : 7];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Effects_All);
            msg[i++] = (byte)brightness;  // brightness;
            msg[i++] = (byte)effectType;
            msg[i++] = (byte)effectSpeed;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// EndUpdate sends one Fade_Multi per bank for each batch. Outside a phase, the duration is
        /// cut to whole milliseconds before FadeSingle, which truncates it again to 20 ms ticks.
        /// </summary>
        public void Fade(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            if (updatePhaseStarted)
            {
                FadeData existing = null;
                // The start brightness appears twice in the key.
                string key = strDeviceId + "_" + startBrightness.ToString() + "_" + endBrightness.ToString() + "_" + startBrightness.ToString() + "_" + DurationMs.ToString();
                if (fadeData.TryGetValue(key, out existing))
                {
                    existing.channelBitmask.AddChannel((byte)channelId);
                    return;
                }
                else
                    fadeData.Add(key, new FadeData(strDeviceId, startBrightness, endBrightness, DurationMs, (byte)channelId));
            }
            else
                FadeSingle(strDeviceId, channelId, startBrightness, endBrightness, (int)(DurationMs));
        }

        /// <summary>
        /// The duration goes out as 20 ms ticks, truncated, in two bytes high first: 1500 ms is 75
        /// ticks, sent as 0x00, 0x4B, and 30 ms becomes 1 tick. Only the low 16 bits are sent, so
        /// past 65535 ticks, about 1311 s, the value wraps.
        /// </summary>
        public void FadeSingle(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks

            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            msg[i++] = (byte)(MessageType.Fade);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration

            msg[i++] = (byte)(channelId);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId.Split('#')[0]);
        }

        /// <summary>
        /// Same duration encoding as FadeSingle, with one mask byte in place of the channel.
        /// FadeHiByte differs only in its type.
        /// </summary>
        public void FadeLoByte(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Fade_Lo);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration
            msg[i++] = channelMask;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        public void FadeHiByte(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Fade_Hi);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration
            msg[i++] = channelMask;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Two mask bytes, low group then high group, follow the duration.
        /// </summary>
        public void FadeDoubleByte(string strDeviceId, byte channelMaskLo, byte channelMaskHi, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 11 : 10];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Fade_Double);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration
            msg[i++] = channelMaskLo;
            msg[i++] = channelMaskHi;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Bank id 1, the two levels and the duration come first, then offset and mask. EndUpdate
        /// passes the bitmask key as the offset.
        /// </summary>
        public void FadeMultiByte(string strDeviceId, byte offset, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 12 : 11];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Fade_Multi);
            msg[i++] = 1;                        //BANK_ID
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration
            msg[i++] = offset;
            msg[i++] = channelMask;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// One fade for every channel, with no mask.
        /// </summary>
        public void FadeAll(string strDeviceId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 9 : 8];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.Fade_All);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Channel 0 sends the all-pixel fade at once. In a phase, fades are grouped on device,
        /// colour, low level, duration and direction, and EndUpdate sends one FadeRGBMulti per bank
        /// with a one-byte bitmask.
        /// </summary>
        public void RGBFade(string strDeviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            if (channelId == 0)
            {
                FadeRGBAll(strDeviceId, red, green, blue, lowColour, DurationMs, fadeUp);
                return;
            }
            if (updatePhaseStarted)
            {
                RGBFadeData existing = null;
                string key = strDeviceId + "_" + red.ToString() + "_" + green.ToString() + "_" + blue.ToString() + "_" + lowColour.ToString() + "_" + DurationMs.ToString() + "_" + fadeUp.ToString();
                if (rgbFadeData.TryGetValue(key, out existing))
                {
                    existing.channelBitmask.AddChannel((byte)channelId);
                    return;
                }
                else
                    rgbFadeData.Add(key, new RGBFadeData(strDeviceId, red, green, blue, lowColour, DurationMs, fadeUp, (byte)channelId));
            }
            else
                FadeRGBSingle(strDeviceId, channelId, red, green, blue, lowColour, DurationMs, fadeUp);
        }

        /// <summary>
        /// Turns the brightest colour and the end level into a one-byte rate. The base value is
        /// half their distance, by integer division, divided by 20 times the duration in seconds.
        /// Under 1 s it is used as is with 0xC0 ORed in, under 5 s it is multiplied by 10 with 0x80
        /// ORed in, and from 5 s up it is multiplied by 100 with no flag bits. Red 255, end 0, 2000
        /// ms: 127 / 40 = 3.175, times 10 is 31, OR 0x80 gives 0x9F.
        /// </summary>
        private byte CalculateRGBFadeRate(byte red, byte green, byte blue, byte end, double DurationMs)
        {
            double sec = DurationMs / 1000.0;
            byte rate = 0;
            int high = red;
            if (green > high)
                high = green;
            if (blue > high)
                high = blue;

            float fadeRate = (float)((Math.Abs(high - end) / 2) / (20 * sec));

            if (sec < 1.0)
            {
                rate = (byte)(fadeRate);
                rate |= 0xc0;
            }
            else if (sec < 5.0)
            {
                rate = (byte)(fadeRate * 10);
                rate |= 0x80;
            }
            else
            {
                rate = (byte)(fadeRate * 100);
            }
            return rate;
        }

        /// <summary>
        /// The direction picks the up or down type. The channel is sent 0-based in one byte, so
        /// channel 1 is 0 and channels above 256 wrap. The rate byte comes from
        /// CalculateRGBFadeRate.
        /// </summary>
        public void FadeRGBSingle(string strDeviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            byte[] msg = new byte[SendCheckSum ? 11 : 10];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            if (fadeUp)
                msg[i++] = (byte)(MessageType.Fade_RGB_Up);
            else
                msg[i++] = (byte)(MessageType.Fade_RGB_Down);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE
            msg[i++] = lowColour;
            msg[i++] = CalculateRGBFadeRate(red, green, blue, lowColour, DurationMs);
            msg[i++] = (byte)(channelId-1);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId.Split('#')[0]);
        }

        /// <summary>
        /// Same colour, low level and rate bytes as FadeRGBSingle, without a channel.
        /// </summary>
        public void FadeRGBAll(string strDeviceId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            byte[] msg = new byte[SendCheckSum ? 10 : 9];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            if (fadeUp)
                msg[i++] = (byte)(MessageType.Fade_RGB_All_Up);
            else
                msg[i++] = (byte)(MessageType.Fade_RGB_All_Down);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE
            msg[i++] = lowColour;
            msg[i++] = CalculateRGBFadeRate(red, green, blue, lowColour, DurationMs);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// A bank offset and the bitmask length precede the mask bytes. EndUpdate passes a single
        /// byte per bank.
        /// </summary>
        public void FadeRGBMulti(string strDeviceId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp, byte[] bitmask, byte offset)
        {
            byte[] msg = new byte[SendCheckSum ? 12 + bitmask.Length: 11 + bitmask.Length];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            if (fadeUp)
                msg[i++] = (byte)(MessageType.Fade_RGB_Multi_Up);
            else
                msg[i++] = (byte)(MessageType.Fade_RGB_Multi_Down);
            msg[i++] = red; // RED
            msg[i++] = green; // GREEN
            msg[i++] = blue; // BLUE
            msg[i++] = lowColour;
            msg[i++] = CalculateRGBFadeRate(red, green, blue, lowColour, DurationMs);
            msg[i++] = offset;
            msg[i++] = (byte)bitmask.Length;
            for(int j = 0; j < bitmask.Length;j++)
            {
                msg[i++] = bitmask[j];
            }
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Batches like Fade, with the effect type and speed added to the key. EndUpdate expands
        /// each bank mask back into one FadeSingleWithEffect per set bit.
        /// </summary>
        public void FadeWithEffect(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double durationMs, byte effectType, byte effectSpeed)
        {
            if (updatePhaseStarted)
            {
                FadeEffectData existing = null;
                string key = strDeviceId + "_" + startBrightness.ToString() + "_" + endBrightness.ToString() + "_" + startBrightness.ToString() + "_" + durationMs.ToString() + "_" + effectType.ToString() + "_" + effectSpeed.ToString();
                if (fadeEffectData.TryGetValue(key, out existing))
                {
                    existing.channelBitmask.AddChannel((byte)channelId);
                    return;
                }
                else
                    fadeEffectData.Add(key, new FadeEffectData(strDeviceId, startBrightness, endBrightness, durationMs, (byte)channelId, effectType, effectSpeed));
            }
            else
                FadeSingleWithEffect(strDeviceId, channelId, startBrightness, endBrightness, durationMs, effectType, effectSpeed);
        }

        /// <summary>
        /// Same duration encoding as FadeSingle, with the effect type and speed placed before the
        /// channel byte.
        /// </summary>
        public void FadeSingleWithEffect(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 12 : 11];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;        // device id is always 1
            msg[i++] = (byte)(MessageType.FadeEffects);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration

            msg[i++] = (byte)effectType;      // The effect
            msg[i++] = (byte)effectSpeed;      // Effect Speed

            msg[i++] = (byte)(channelId);
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId.Split('#')[0]);
        }

        public void FadeLoByteWithEffect(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 12 : 11];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.FadeEffects_Lo);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration

            msg[i++] = (byte)effectType;      // The effect
            msg[i++] = (byte)effectSpeed;      // Effect Speed

            msg[i++] = channelMask;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        public void FadeHiByteWithEffect(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
            byte[] msg = new byte[SendCheckSum ? 12 : 11];
            int i = 0;
            msg[i++] = SOM;
            msg[i++] = 0x01;	    // device id is always 1
            msg[i++] = (byte)(MessageType.FadeEffects_Hi);
            msg[i++] = startBrightness;      // Start brightness
            msg[i++] = endBrightness;      // End brightness
            msg[i++] = (byte)(durTicks >> 8);      // duration
            msg[i++] = (byte)(durTicks & 0xff);      // duration

            msg[i++] = (byte)effectType;      // The effect
            msg[i++] = (byte)effectSpeed;      // Effect Speed

            msg[i++] = channelMask;
            if (SendCheckSum)
                msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Sends only when the whole device id parses as an integer, so an id holding an IP address
        /// or a '#' suffix sends nothing.
        /// </summary>
        public void FadeDoubleByteWithEffect(string strDeviceId, byte channelMaskLo, byte channelMaskHi, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
                byte[] msg = new byte[SendCheckSum ? 13 : 12];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = 0x01;	    // device id is always 1
                msg[i++] = (byte)(MessageType.FadeEffects_Double);
                msg[i++] = startBrightness;      // Start brightness
                msg[i++] = endBrightness;      // End brightness
                msg[i++] = (byte)(durTicks >> 8);      // duration
                msg[i++] = (byte)(durTicks & 0xff);      // duration

                msg[i++] = (byte)effectType;      // The effect
                msg[i++] = (byte)effectSpeed;      // Effect Speed

                msg[i++] = channelMaskLo;
                msg[i++] = channelMaskHi;
                if (SendCheckSum)
                    msg[i++] = CalculateChecksum(msg);
                msg[i++] = EOM;
                SendMsg(msg, strDeviceId);
            }
        }

        public void FadeMultiByteWithEffect(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
        }

        /// <summary>
        /// Same integer test on the device id as FadeDoubleByteWithEffect; no mask follows the
        /// effect speed.
        /// </summary>
        public void FadeAllWithEffect(string strDeviceId, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int durTicks = (int)((DurationMs * 50.0) / 1000.0);     // convert from milli-seconds to 20ms ticks
                byte[] msg = new byte[SendCheckSum ? 11 : 10];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = 0x01;	    // device id is always 1
                msg[i++] = (byte)(MessageType.FadeEffects_All);
                msg[i++] = startBrightness;      // Start brightness
                msg[i++] = endBrightness;      // End brightness
                msg[i++] = (byte)(durTicks >> 8);      // duration
                msg[i++] = (byte)(durTicks & 0xff);      // duration

                msg[i++] = (byte)effectType;      // The effect
                msg[i++] = (byte)effectSpeed;      // Effect Speed
                if (SendCheckSum)
                    msg[i++] = CalculateChecksum(msg);
                msg[i++] = EOM;

                SendMsg(msg, strDeviceId);
            }
        }

        /// <summary>
        /// Starts collecting. clearAll empties the RGB buffers, so pixels not set in the new phase
        /// go out as 0 when their device is flushed. The batch dictionaries need no clearing
        /// because EndUpdate empties them.
        /// </summary>
        public void BeginUpdate(bool clearAll = false)
        {
            updatePhaseStarted = true;
            if (clearAll)
                data.Clear();
        }

        public void Stopped()
        {
        }

        /// <summary>
        /// Brightness, fade and effect calls of this phase go out per 8-channel bank; devices whose
        /// RGB buffer changed are sent as raw packets without an ack request. A failure for one
        /// device does not stop the others.
        /// </summary>
        public void EndUpdate()
        {
            // Cleared before the flush, so calls made from here on send at once again.
            updatePhaseStarted = false;
            foreach (BrightnessData d in brightnessData.Values) foreach (var m in d.channelBitmask.bitmasks) BrightnessMultiByte(d.deviceId, m.Key, m.Value, d.brightness);
            foreach (FadeData d in fadeData.Values) foreach (var m in d.channelBitmask.bitmasks) FadeMultiByte(d.deviceId, m.Key, m.Value, d.startBrightness, d.endBrightness, d.durationMS);
            foreach (EffectData d in effectData.Values) foreach (var m in d.channelBitmask.bitmasks) EffectMultiByte(d.deviceId, m.Key, m.Value, d.brightness, d.effect, d.effectSpeed);
            // Effect fades go out per channel: bank 2 with mask 0x05 gives channels 2 * 8 + 0 + 1
            // = 17 and 2 * 8 + 2 + 1 = 19.
            foreach (FadeEffectData d in fadeEffectData.Values) foreach (var m in d.channelBitmask.bitmasks) for (int b = 0; b < 8; b++) if ((m.Value & (1 << b)) != 0) FadeSingleWithEffect(d.deviceId, m.Key * 8 + b + 1, d.startBrightness, d.endBrightness, d.durationMS, d.effect, d.effectSpeed);
            foreach (RGBFadeData d in rgbFadeData.Values) foreach (var m in d.channelBitmask.bitmasks) FadeRGBMulti(d.deviceId, d.R, d.G, d.B, d.lowColour, d.durationMS, d.fadeUp, new byte[] { m.Value }, m.Key);
            // The batches are emptied so the next phase starts fresh, while the RGB buffers in
            // data are kept.
            brightnessData.Clear(); fadeData.Clear(); effectData.Clear(); fadeEffectData.Clear(); rgbFadeData.Clear();

            if (updated.Count == 0)
                return;

            foreach (string strDeviceId in updated)
            {
                try
                {
                    // Sends the whole buffer in throttled 900-byte packets with no ack request.
                    BrightnessRGBRaw(strDeviceId, data[strDeviceId], false);
                }
                catch { }
            }
            // Reset so the next phase sends only the devices it touches.
            updated.Clear();
        }
        #endregion


        #region Firmware Upgrade

        /// <summary>
        /// Firmware frames always carry a checksum, whatever SendCheckSum says. Replies of type
        /// Firmware_Ack are raised as FirmwareAck.
        /// </summary>
        public void FirmwareUpdateBegin(string strDeviceId)
        {
            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.Firmware_Begin);
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// The address goes out as three bytes, high first: 0x012345 is sent as 0x01, 0x23, 0x45,
        /// and bits above 24 are dropped. The frame is 8 bytes longer than data.
        /// </summary>
        public void FirmwareData(string strDeviceId, byte[] data, int address)
        {
            int i = 0;
            byte[] msg = new byte[8 + data.Length];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.Firmware_Data);
            msg[i++] = (byte)((address >> 16) & 0xff);
            msg[i++] = (byte)((address >> 8) & 0xff);
            msg[i++] = (byte)(address & 0xff);
            for (int j = 0; j < data.Length; j++)
                msg[i++] = data[j];
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        /// <summary>
        /// Payload-free closing frame, checksummed like Begin.
        /// </summary>
        public void FirmwareUpdateEnd(string strDeviceId)
        {
            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = 0x01;
            msg[i++] = (byte)(MessageType.Firmware_End);
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, strDeviceId);
        }

        #endregion

        #region Export Network Messages
        enum EXPORT_FORMAT
        {
            NONE = 0,
            SD_CARD = 1,
            SHOW_PLAYER = 2
        }
        /// <summary>
        /// While non-null, SendMsg writes every frame here instead of sending it, and isOpen
        /// reports true.
        /// </summary>
        System.IO.FileStream export = null;
        EXPORT_FORMAT exportType = EXPORT_FORMAT.NONE;
        /// <summary>
        /// Milliseconds stamped on each export record. ExportTime sets it, and
        /// StartExportShowPlayer resets it to 0.
        /// </summary>
        int exportElapsedTime = 0;
        /// <summary>
        /// Written into every export record as its net id byte.
        /// </summary>
        byte exportNetId = 0;
        /// <summary>
        /// Switches the instance to file output from the next frame on. The stream is closed by
        /// EndExport, not by Close.
        /// </summary>
        public void StartExportShowPlayer(System.IO.FileStream export, byte netId)
        {
            this.export = export;
            exportType = EXPORT_FORMAT.SHOW_PLAYER;
            exportNetId = netId;
            exportElapsedTime = 0;
        }
        /// <summary>
        /// Closing and clearing the stream returns SendMsg to the network.
        /// </summary>
        public void EndExport()
        {
            if (export != null)
            {
                export.Close();
                export = null;
            }
        }
        /// <summary>
        /// Each record written after this call carries the given time until the next call, so call
        /// it before the frames of each moment.
        /// </summary>
        public void ExportTime(int elapsedms)
        {
            exportElapsedTime = elapsedms;
        }


        #endregion

        /// <summary>
        /// Holds a decoded identify reply. ProcessMessage fills it from the datagram, and Export
        /// and Import move the editable settings to and from a text file.
        /// </summary>
        public  class EventIdentifyResponse : LorvoDex.Protocols.LorvoDex_v1.IEventIdentityResponse
        {
            public class DeviceOutputs
            {
                /// <summary>
                /// The colour-order byte of the identify reply is cast to this type directly.
                /// Export writes the member name, or the number when none matches, and Enum.Parse
                /// in Import accepts either.
                /// </summary>
                public enum RgbOrder
                {
                    RGB = (0x1 << 2 | 0x02),
                    RBG = (0x02 << 2 | 0x01),
                    GRB = (0x1 << 4 | 0x02),
                    BRG = (0x1 << 4 | 0x02 << 2),
                    GBR = (0x02 << 4 | 0x01),
                    BGR = (0x02 << 4 | 0x1 << 2)
                }
                public enum PixelType
                {
                    [Description("LPD 8806")]
                    IC_8806 = 0,
                    [Description("TM 1803")]
                    IC_1803 = 1,
                    [Description("WS 2801")]
                    IC_2801 = 2,
                    [Description("WS2811 or WS 2812")]
                    IC_2812 = 3,
                    [Description("UCS 1903")]
                    IC_1903 = 4,
                    [Description("LPD 6803")]
                    IC_6803 = 5,
                    [Description("LPD 1886")]
                    IC_1886 = 6,
                    [Description("UCS 2912")]
                    IC_2912 = 7,
                    [Description("WS 2811")]
                    IC_2811 = 8
                }

                public int NoOfChannels { get; set; }
                public int OutputsPerChannels { get; set; }
                public byte OutputType { get; set; }
                public RgbOrder RgbFormat { get; set; }
                public byte Source { get; set; }
            }

            public System.Net.IPEndPoint IPDetails = null;

            public class VirtualOutputs
            {
                public int VirtualOutputId { get; set; }
                public int MappedOutputId { get; set; }
                public int StartAddress { get; set; }
                public int NoOfChannels { get; set; }
                public int OutputsPerChannels { get; set; }

            }
            #region Properties & Vars
            public int ctrlId { get; set; }
            public string ControllerIdString { get;  set; }
            /// <summary>
            /// A text view of CtrlTypeNum. Text that is not an integer is ignored and leaves the
            /// number unchanged.
            /// </summary>
            public string CtrlType
            {
                get { return CtrlTypeNum.ToString(); }
                set {
                    try
                    {
                        CtrlTypeNum = int.Parse(value);
                    }
                    catch { }
                
                }
            }
            [DisplayName("Controller Name")]
            public string CtrlName { get; set; }
            [DisplayName("Controller Model")]
            public string CtrlModel { get; set; }

            [DisplayName("Controller Type")]
            public int CtrlTypeNum { get; set; }


            [DisplayName("Firmware Version")]
            public string firmwareVer { get; set; }

            [DisplayName("Outputs")]
            public int Outputs { get; set; }

            [DisplayName("Inputs")]
            public int Inputs { get; set; }

            [DisplayName("Max Pixels Per Output")]
            public int MaxLedsPerOutput { get; set; }

            [DisplayName("Licenced Pixels")]
            public int LicencedPixels { get; set; }


            /// <summary>
            /// Only type 1 has a name; every other number reads "Unknown".
            /// </summary>
            [DisplayName("Controller Type")]
            public string CtrlTypeDescription
            {
                get
                {
                    if (CtrlTypeNum == 1)
                        return "RGB Pixel Controller";
                    return "Unknown";
                }
            }
            [DisplayName("IP Address")]
            public byte[] IPAddress { get; set; }

            [DisplayName("Network Mask")]
            public byte[] NetworkMask { get; set; }

            [DisplayName("Gateway")]
            public byte[] Gateway { get; set; }

            [DisplayName("MAC Address")]
            public byte[] MacAddress { get; set; }

            [DisplayName("Multicast")]
            public byte[] Multicast { get; set; }

            public List<DeviceOutputs> OutputConfig { get; set; }
            public List<VirtualOutputs> VirtualOutputConfig { get; set; }

            public UInt32 SerialNumber { get; set; }

            // Added V1.4 message format
            public byte FrameRate { get; set; }
            public byte MinFrameRate { get; set; }
            public byte MaxFrameRate { get; set; }
            public sbyte Temperature { get; set; }
            public sbyte MinTemperature { get; set; }
            public sbyte MaxTemperature { get; set; }
            public sbyte FanTemperature { get; set; }
            public sbyte ShutdownTemperature { get; set; }
            public byte Flags { get; set; }

            #endregion Properties & Vars
            public byte[] Config = new byte[10];

            /// <summary>
            /// Writes a header line with format version 1.0, then one value per line in the order
            /// Import reads them back. Addresses are written dotted, and the MAC as six
            /// space-separated hex pairs. One comma-separated line follows per output and per
            /// virtual output. Needs the address arrays and output lists set, as ProcessMessage
            /// sets them.
            /// </summary>
            public bool Export(string filename)
            {
                using(StreamWriter o = new StreamWriter(filename))
                {
                    o.WriteLine("Lorvodex Ethernet Controller Export,1.0");
                    o.WriteLine(CtrlName);
                    o.WriteLine(CtrlModel);
                    o.WriteLine(CtrlTypeNum);
                    o.WriteLine(firmwareVer);
                    o.WriteLine(Outputs);
                    o.WriteLine(Inputs);
                    o.WriteLine(MaxLedsPerOutput);
                    o.WriteLine(LicencedPixels);
                    o.WriteLine(CtrlTypeDescription);
                    o.WriteLine(IPAddress[0].ToString() + "." + IPAddress[1].ToString() + "." + IPAddress[2].ToString() + "." + IPAddress[3].ToString());
                    o.WriteLine(NetworkMask[0].ToString()+ "." + NetworkMask[1].ToString()+ "." + NetworkMask[2].ToString()+ "." + NetworkMask[3].ToString() );
                    o.WriteLine(Gateway[0].ToString() + "." + Gateway[1].ToString() + "." + Gateway[2].ToString() + "." + Gateway[3].ToString());
                    o.WriteLine(Multicast[0].ToString() + "." + Multicast[1].ToString() + "." + Multicast[2].ToString() + "." + Multicast[3].ToString());
                    o.WriteLine(string.Format("{0:X2} {1:X2} {2:X2} {3:X2} {4:X2} {5:X2}", MacAddress[0], MacAddress[1], MacAddress[2], MacAddress[3], MacAddress[4],MacAddress[5]));
                    foreach(DeviceOutputs output in OutputConfig)
                    {
                        o.WriteLine(output.NoOfChannels.ToString() + "," + output.OutputsPerChannels.ToString() + "," + output.OutputType.ToString() + "," + output.RgbFormat.ToString() + "," + output.Source.ToString());
                    }
                    foreach (VirtualOutputs output in VirtualOutputConfig)
                    {
                        o.WriteLine(output.VirtualOutputId.ToString() + "," + output.MappedOutputId.ToString() + "," + output.StartAddress.ToString() + "," + output.NoOfChannels.ToString() + "," + output.OutputsPerChannels.ToString());
                    }
                    o.Close();
                }
                return true;
            }
            /// <summary>
            /// Reads a file written by Export into a new object, treating this instance as the
            /// controller being configured. The header must match exactly, and the file is refused
            /// only when both model and type number differ from this one. Read-only fields come
            /// from this instance, and so do the output and virtual output counts that decide how
            /// many lines are read. Any problem shows an error box and returns null.
            /// </summary>
            public EventIdentifyResponse Import(string filename)
            {
                EventIdentifyResponse result = new EventIdentifyResponse();
                try
                {
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        string[] header = reader.ReadLine().Split(new char[] { ',' });
                        if (header.Length != 2 || header[0] != "Lorvodex Ethernet Controller Export" || header[1] != "1.0")
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid format file for import", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }
                        result.CtrlName = reader.ReadLine();
                        result.CtrlModel = reader.ReadLine();
                        result.CtrlTypeNum = int.Parse(reader.ReadLine());
                        if (result.CtrlModel != CtrlModel && result.CtrlTypeNum != CtrlTypeNum)
                        {
                            System.Windows.Forms.MessageBox.Show("Import file is for a different Controller Type", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }

                        // read-only values are kept from the current controller
                        reader.ReadLine();
                        result.firmwareVer = firmwareVer;
                        reader.ReadLine();
                        result.Outputs = Outputs;
                        reader.ReadLine();
                        result.Inputs = Inputs;
                        reader.ReadLine();
                        result.MaxLedsPerOutput = MaxLedsPerOutput;
                        reader.ReadLine();
                        result.LicencedPixels = LicencedPixels;
                        // The sixth skipped line is the type description.
                        reader.ReadLine();

                        System.Net.IPAddress address;
                        if (System.Net.IPAddress.TryParse(reader.ReadLine(), out address))
                            result.IPAddress = address.GetAddressBytes();
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("IP address format is invalid", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }
                        if (System.Net.IPAddress.TryParse(reader.ReadLine(), out address))
                            result.NetworkMask = address.GetAddressBytes();
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("IP network mask is invalid", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }
                        if (System.Net.IPAddress.TryParse(reader.ReadLine(), out address))
                            result.Gateway = address.GetAddressBytes();
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("IP Gateway is invalid", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }
                        if (System.Net.IPAddress.TryParse(reader.ReadLine(), out address))
                            result.Multicast = address.GetAddressBytes();
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("IP Muticast is invalid", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }

                        // Each pair parses as hex, so "A4" gives 0xA4, and exactly six pairs are
                        // required.
                        string[] mac = reader.ReadLine().Split(new char[] { ' ' });
                        if (mac.Length != 6)
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Mac Address.", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return null;
                        }
                        result.MacAddress = new byte[6];
                        for (int j = 0; j < 6; j++)
                            result.MacAddress[j] = byte.Parse(mac[j], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);

                        result.OutputConfig = new List<DeviceOutputs>();
                        // One line per output and per virtual output follows, as Export writes
                        // them for this controller (its counts are kept, as above). A file with
                        // fewer lines fails, because ReadLine returns null and Split then throws.
                        for (int j = 0; j < Outputs; j++)
                        {
                            string[] fields = reader.ReadLine().Split(new char[] { ',' });
                            if (fields.Length != 5)
                            {
                                System.Windows.Forms.MessageBox.Show("Invalid output configuration.", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return null;
                            }
                            DeviceOutputs output = new DeviceOutputs();
                            output.NoOfChannels = int.Parse(fields[0]);
                            output.OutputsPerChannels = int.Parse(fields[1]);
                            output.OutputType = byte.Parse(fields[2]);
                            output.RgbFormat = (DeviceOutputs.RgbOrder)Enum.Parse(typeof(DeviceOutputs.RgbOrder), fields[3]);
                            output.Source = byte.Parse(fields[4]);
                            result.OutputConfig.Add(output);
                        }

                        result.VirtualOutputConfig = new List<VirtualOutputs>();
                        for (int j = 0; j < VirtualOutputConfig.Count; j++)
                        {
                            string[] fields = reader.ReadLine().Split(new char[] { ',' });
                            if (fields.Length != 5)
                            {
                                System.Windows.Forms.MessageBox.Show("Invalid virtual output configuration.", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return null;
                            }
                            VirtualOutputs output = new VirtualOutputs();
                            output.VirtualOutputId = int.Parse(fields[0]);
                            output.MappedOutputId = int.Parse(fields[1]);
                            output.StartAddress = int.Parse(fields[2]);
                            output.NoOfChannels = int.Parse(fields[3]);
                            output.OutputsPerChannels = int.Parse(fields[4]);
                            result.VirtualOutputConfig.Add(output);
                        }
                        reader.Close();
                    }
                    return result;
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Error importing settings.", "Import", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return null;
                }
            }
        }

        #region SD Card related functions

        /// <summary>
        /// Sequence number of the last SD card block accepted from a controller. SDCard_ReadFile
        /// resets it to 0, so the first block expected is 1. One counter serves every controller of
        /// this instance.
        /// </summary>
        int lastSeqNo = 0;
        /// <summary>
        /// Device byte 0. Directory and filter follow, each prefixed by its length in one byte and
        /// written one byte per character, so characters above 255 lose their high bits. Replies
        /// arrive one file per datagram through SDCard_RequestFilesResponse.
        /// </summary>
        public void SDCard_RequestFiles(string deviceId, string directory = "/", string filter = "*.*")
        {
            int i = 0;
            byte[] data = new byte[7 + directory.Length +filter.Length];
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.SDCard_RequestFiles;
            data[i++] = (byte)directory.Length;
            for (int j = 0; j < directory.Length; j++)
                data[i++] = (byte)directory[j];
            data[i++] = (byte)filter.Length;
            for (int j = 0; j < filter.Length; j++)
                data[i++] = (byte)filter[j];
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;

            SendMsg(data, deviceId);
        }

        /// <summary>
        /// Length-prefixed name, then a zero byte before the checksum, so the frame is 7 bytes
        /// longer than the name.
        /// </summary>
        public void SDCard_CreateFile(string deviceId, string filename, bool switchToHighBaud = false)
        {
            int i = 0;
            byte[] data = new byte[7 + filename.Length];
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.SDCard_CreateFile;
            data[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
                data[i++] = (byte)filename[j];
            data[i++] = 0x00;
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }

        /// <summary>
        /// The only SD frame without a checksum: start, 0, type, result, end. It is sent
        /// unthrottled. ProcessMessage uses it to answer each incoming block.
        /// </summary>
        public void SDCard_Ack(string deviceId, byte result)
        {
            int i = 0;
            byte[] data = new byte[5];
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.SDCard_Ack;
            data[i++] = (byte)result;
            data[i++] = EOM;
            SendMsg(data, deviceId, false);
        }

        public void SDCard_DeleteFile(string deviceId, string filename)
        {
            int i = 0;
            byte[] data = new byte[6 + filename.Length];
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.SDCard_DeleteFile;
            data[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
                data[i++] = (byte)filename[j];
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }

        /// <summary>
        /// A flags byte comes first (0x80 for the last block, 0x01 to request an ack), then the
        /// sequence number and the first dataLen bytes of data. data must hold at least dataLen
        /// bytes. Sent unthrottled, like the ack.
        /// </summary>
        public void SDCard_FileBlock(string deviceId, byte[] data, byte seqNo, int dataLen, bool lastBlock = false, bool requestAck = false)
        {
            int i = 0;

            byte[] msg = new byte[7 + dataLen];
            msg[i++] = SOM;
            msg[i++] = 0x00;
            msg[i++] = (byte)MessageType.SDCard_FileBlock;
            byte flags = 0;
            if (lastBlock)
                flags |= 0x80;
            if (requestAck)
                flags |= 0x01;
            msg[i++] = flags;
            msg[i++] = seqNo;
            for (int j = 0; j < dataLen; j++)
                msg[i++] = data[j];
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg, deviceId, false);
        }

        /// <summary>
        /// Resets the block counter before asking, since incoming blocks must then run 1, 2, 3 and
        /// onward. Blocks arrive through SDCardDataBlock and are acked one by one.
        /// </summary>
        public void SDCard_ReadFile(string deviceId, string filename, bool switchToHighBaud = false)
        {
            lastSeqNo = 0;
            int i = 0;
            byte[] data = new byte[7 + filename.Length];
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.SDCard_ReadFile;
            data[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
                data[i++] = (byte)filename[j];
            data[i++] = 0x00;
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }

        /// <summary>
        /// Length-prefixed filename after device byte 0, checksummed; StartAudio builds the same
        /// frame with the audio type.
        /// </summary>
        public void StartSequence(string deviceId, string filename)
        {

            byte[] data = new byte[6 + filename.Length];
            int i = 0;
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.Notification_StartSequence;
            data[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
                data[i++] = (byte)filename[j];
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }
        public void StartAudio(string deviceId, string filename)
        {
            byte[] data = new byte[6 + filename.Length];
            int i = 0;
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.Notification_Audio;
            data[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
                data[i++] = (byte)filename[j];
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }

        /// <summary>
        /// Payload-free frame with device byte 0 and a checksum.
        /// </summary>
        public void StopPlaying(string deviceId)
        {
            byte[] data = new byte[5];
            int i = 0;
            data[i++] = SOM;
            data[i++] = 0x00;
            data[i++] = (byte)MessageType.Notification_Stop;
            data[i++] = CalculateChecksum(data);
            data[i++] = EOM;
            SendMsg(data, deviceId);
        }
        #endregion


        public bool Validate() { return true; }

        /// <summary>
        /// Returns one self-closing Network element with the network type and id as attributes.
        /// </summary>
        public string toXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<Network type=\"" + this.NetworkType + "\" id=\"" + NetworkId + "\"/>");
            return sb.ToString();
        }

    }
}
