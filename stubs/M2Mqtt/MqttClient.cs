// Stand-in for M2Mqtt uPLibrary.Networking.M2Mqtt.MqttClient (library not served for .NET Framework): a real MQTT 3.1.1 client over TcpClient, and SslStream when secure.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    public class MqttClient
    {
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);
        public delegate void ConnectionClosedEventHandler(object sender, EventArgs e);

        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;
        public event ConnectionClosedEventHandler ConnectionClosed;

        const byte CONNECT = 1, CONNACK = 2, PUBLISH = 3, PUBACK = 4, PUBREC = 5, PUBREL = 6, PUBCOMP = 7,
                   SUBSCRIBE = 8, SUBACK = 9, PINGREQ = 12, PINGRESP = 13, DISCONNECT = 14;

        /// <summary>
        /// How long Connect waits for the broker's CONNACK.
        /// </summary>
        public int ConnectTimeoutMs = 10000;

        readonly string brokerHostName;
        readonly int brokerPort;
        readonly bool secure;
        readonly MqttSslProtocols sslProtocol;
        readonly RemoteCertificateValidationCallback userCertificateValidationCallback;
        readonly LocalCertificateSelectionCallback userCertificateSelectionCallback;

        TcpClient tcp;
        Stream stream;
        Thread receiveThread;
        Timer keepAliveTimer;
        readonly object sendLock = new object();
        int messageId;
        byte connAckCode = 0xFF;
        readonly ManualResetEvent connAck = new ManualResetEvent(false);
        volatile bool isRunning;
        bool closedRaised;

        public bool IsConnected { get; private set; }
        public string ClientId { get; private set; }

        public MqttClient(string brokerHostName) : this(brokerHostName, 1883, false, MqttSslProtocols.None, null, null)
        {
        }

        public MqttClient(string brokerHostName, int brokerPort, bool secure, MqttSslProtocols sslProtocol,
                          RemoteCertificateValidationCallback userCertificateValidationCallback,
                          LocalCertificateSelectionCallback userCertificateSelectionCallback)
        {
            this.brokerHostName = brokerHostName;
            this.brokerPort = brokerPort;
            this.secure = secure;
            this.sslProtocol = sslProtocol;
            this.userCertificateValidationCallback = userCertificateValidationCallback;
            this.userCertificateSelectionCallback = userCertificateSelectionCallback;
        }

        public byte Connect(string clientId)
        {
            return Connect(clientId, null, null, false, 0, false, null, null, true, 60);
        }

        /// <summary>
        /// Opens the link, sends CONNECT and returns the CONNACK return code (0 = accepted). Throws
        /// when the broker can't be reached or gives no CONNACK in time.
        /// </summary>
        public byte Connect(string clientId, string username, string password, bool willRetain, byte willQosLevel,
                            bool willFlag, string willTopic, string willMessage, bool cleanSession, ushort keepAlivePeriod)
        {
            // Connect lets the socket or TLS exception escape as is, and a missing CONNACK gives
            // IOException, whereas M2Mqtt wraps these failures in MqttConnectionException and
            // MqttCommunicationException.
            tcp = new TcpClient();
            tcp.Connect(brokerHostName, brokerPort);
            stream = tcp.GetStream();
            if (secure)
            {
                SslStream ssl = new SslStream(stream, false, userCertificateValidationCallback, userCertificateSelectionCallback);
                ssl.AuthenticateAsClient(brokerHostName, null, ToSslProtocols(sslProtocol), false);
                stream = ssl;
            }

            MemoryStream body = new MemoryStream();
            WriteString(body, "MQTT");
            body.WriteByte(4);  // protocol level 3.1.1
            byte flags = 0;
            if (username != null) flags |= 0x80;
            if (password != null) flags |= 0x40;
            if (willFlag)
            {
                flags |= 0x04;
                flags |= (byte)((willQosLevel & 0x03) << 3);
                if (willRetain) flags |= 0x20;
            }
            if (cleanSession) flags |= 0x02;
            body.WriteByte(flags);
            body.WriteByte((byte)(keepAlivePeriod >> 8));
            body.WriteByte((byte)(keepAlivePeriod & 0xFF));
            WriteString(body, clientId);
            if (willFlag)
            {
                WriteString(body, willTopic);
                WriteString(body, willMessage ?? "");
            }
            if (username != null) WriteString(body, username);
            if (password != null) WriteString(body, password);

            ClientId = clientId;
            closedRaised = false;
            connAck.Reset();
            connAckCode = 0xFF;
            isRunning = true;
            receiveThread = new Thread(ReceiveThread) { IsBackground = true, Name = "MqttReceive" };
            receiveThread.Start();

            Send((byte)(CONNECT << 4), body.ToArray());

            if (!connAck.WaitOne(ConnectTimeoutMs) || connAckCode == 0xFF)
            {
                Close();
                throw new IOException("No CONNACK from broker");
            }

            if (connAckCode == 0)
            {
                IsConnected = true;
                if (keepAlivePeriod > 0)
                {
                    int period = keepAlivePeriod * 1000 / 2;
                    keepAliveTimer = new Timer(o => { try { Send((byte)(PINGREQ << 4), new byte[0]); } catch { } }, null, period, period);
                }
            }
            else
                Close();
            return connAckCode;
        }

        /// <summary>
        /// Subscribe returns as soon as the packet is written, and the broker's SUBACK is later
        /// dropped in HandlePacket. This stub has no MqttMsgSubscribed event, which M2Mqtt raises
        /// when the SUBACK arrives.
        /// </summary>
        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            ushort id = NextId();
            MemoryStream body = new MemoryStream();
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)(id & 0xFF));
            for (int i = 0; i < topics.Length; i++)
            {
                WriteString(body, topics[i]);
                body.WriteByte(qosLevels[i]);
            }
            Send((byte)((SUBSCRIBE << 4) | 0x02), body.ToArray());
            return id;
        }

        public ushort Publish(string topic, byte[] message)
        {
            return Publish(topic, message, 0, false);
        }

        /// <summary>
        /// A QoS 1 or 2 message is written once and never kept or resent, and its PUBACK or PUBCOMP
        /// is dropped without any event. M2Mqtt instead keeps such messages in flight and retries
        /// them until acknowledged, then raises MqttMsgPublished.
        /// </summary>
        public ushort Publish(string topic, byte[] message, byte qosLevel, bool retain)
        {
            ushort id = 0;
            MemoryStream body = new MemoryStream();
            WriteString(body, topic);
            if (qosLevel > 0)
            {
                id = NextId();
                body.WriteByte((byte)(id >> 8));
                body.WriteByte((byte)(id & 0xFF));
            }
            body.Write(message, 0, message.Length);
            Send((byte)((PUBLISH << 4) | ((qosLevel & 0x03) << 1) | (retain ? 1 : 0)), body.ToArray());
            return id;
        }

        public void Disconnect()
        {
            try
            {
                Send((byte)(DISCONNECT << 4), new byte[0]);
            }
            catch { }
            Close();
        }

        //-------------------------------------------------------------
        ushort NextId()
        {
            int id = Interlocked.Increment(ref messageId) & 0xFFFF;
            if (id == 0)
                id = Interlocked.Increment(ref messageId) & 0xFFFF;
            return (ushort)id;
        }

        static SslProtocols ToSslProtocols(MqttSslProtocols p)
        {
            switch (p)
            {
                case MqttSslProtocols.TLSv1_0: return SslProtocols.Tls;
                case MqttSslProtocols.TLSv1_1: return SslProtocols.Tls11;
                case MqttSslProtocols.TLSv1_2: return SslProtocols.Tls12;
                default: return SslProtocols.Tls12;
            }
        }

        static void WriteString(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.WriteByte((byte)(b.Length >> 8));
            s.WriteByte((byte)(b.Length & 0xFF));
            s.Write(b, 0, b.Length);
        }

        void Send(byte fixedHeader, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte(fixedHeader);
            int len = body.Length;
            do
            {
                byte digit = (byte)(len % 128);
                len /= 128;
                if (len > 0) digit |= 0x80;
                packet.WriteByte(digit);
            } while (len > 0);
            packet.Write(body, 0, body.Length);
            byte[] bytes = packet.ToArray();
            lock (sendLock)
            {
                if (stream == null)
                    throw new IOException("Not connected");
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }
        }

        void ReadFully(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buf, got, count - got);
                if (n <= 0)
                    throw new IOException("Connection closed");
                got += n;
            }
        }

        void ReceiveThread()
        {
            try
            {
                byte[] one = new byte[1];
                while (isRunning)
                {
                    ReadFully(one, 1);
                    byte header = one[0];
                    int len = 0, multiplier = 1;
                    do
                    {
                        ReadFully(one, 1);
                        len += (one[0] & 0x7F) * multiplier;
                        multiplier *= 128;
                    } while ((one[0] & 0x80) != 0);
                    byte[] body = new byte[len];
                    ReadFully(body, len);
                    HandlePacket(header, body);
                }
            }
            catch { }
            bool wasRunning = isRunning;
            Close();
            connAck.Set();
            if (wasRunning)
                RaiseClosed();
        }

        void HandlePacket(byte header, byte[] body)
        {
            switch (header >> 4)
            {
                case CONNACK:
                    connAckCode = body.Length > 1 ? body[1] : (byte)0xFE;
                    connAck.Set();
                    break;
                case PUBLISH:
                    {
                        int qos = (header >> 1) & 0x03;
                        int topicLen = (body[0] << 8) | body[1];
                        string topic = Encoding.UTF8.GetString(body, 2, topicLen);
                        int pos = 2 + topicLen;
                        ushort id = 0;
                        if (qos > 0)
                        {
                            id = (ushort)((body[pos] << 8) | body[pos + 1]);
                            pos += 2;
                        }
                        byte[] message = new byte[body.Length - pos];
                        Array.Copy(body, pos, message, 0, message.Length);
                        if (qos == 1)
                            Send((byte)(PUBACK << 4), new byte[] { (byte)(id >> 8), (byte)id });
                        else if (qos == 2)
                            Send((byte)(PUBREC << 4), new byte[] { (byte)(id >> 8), (byte)id });
                        MqttMsgPublishEventHandler handler = MqttMsgPublishReceived;
                        if (handler != null)
                            handler(this, new MqttMsgPublishEventArgs(topic, message, (header & 0x08) != 0, (byte)qos, (header & 0x01) != 0));
                    }
                    break;
                case PUBREC:
                    Send((byte)((PUBREL << 4) | 0x02), new byte[] { body[0], body[1] });
                    break;
                case PUBREL:
                    Send((byte)(PUBCOMP << 4), new byte[] { body[0], body[1] });
                    break;
                default:
                    // PUBACK, PUBCOMP, SUBACK, PINGRESP need no answer.
                    break;
            }
        }

        void Close()
        {
            isRunning = false;
            IsConnected = false;
            if (keepAliveTimer != null)
            {
                keepAliveTimer.Dispose();
                keepAliveTimer = null;
            }
            lock (sendLock)
            {
                try { if (stream != null) stream.Close(); } catch { }
                try { if (tcp != null) tcp.Close(); } catch { }
                stream = null;
            }
        }

        void RaiseClosed()
        {
            if (closedRaised)
                return;
            closedRaised = true;
            ConnectionClosedEventHandler handler = ConnectionClosed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
