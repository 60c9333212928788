// Stand-in for M2Mqtt uPLibrary.Networking.M2Mqtt.MqttSslProtocols (library not served for .NET Framework): the TLS versions a secure client may ask for.
namespace uPLibrary.Networking.M2Mqtt
{
    public enum MqttSslProtocols
    {
        None,
        SSLv3,
        TLSv1_0,
        TLSv1_1,
        TLSv1_2
    }
}
