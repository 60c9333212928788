// Stand-in for M2Mqtt uPLibrary.Networking.M2Mqtt.Messages.MqttMsgPublishEventArgs (library not served for .NET Framework): one PUBLISH received from the broker.
using System;

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public class MqttMsgPublishEventArgs : EventArgs
    {
        public string Topic { get; private set; }
        public byte[] Message { get; private set; }
        public bool DupFlag { get; private set; }
        public byte QosLevel { get; private set; }
        public bool Retain { get; private set; }

        public MqttMsgPublishEventArgs(string topic, byte[] message, bool dupFlag, byte qosLevel, bool retain)
        {
            Topic = topic;
            Message = message;
            DupFlag = dupFlag;
            QosLevel = qosLevel;
            Retain = retain;
        }
    }
}
