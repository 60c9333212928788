using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;

namespace LorvoDex.DeviceManager.LicenceWebService
{
    /// <summary>
    /// Reply of the device licence service to Validate: the licence key for the device, or the
    /// reason the registration was refused in responseText (empty when it was accepted).
    /// </summary>
    [DataContract(Namespace = DeviceSoapNames.Namespace)]
    public class LicenceResponse
    {
        [DataMember]
        public string licenceKey { get; set; }
        [DataMember]
        public string responseText { get; set; }
    }

    /// <summary>
    /// The device licence web service (Device.asmx, SOAP 1.1 document/literal).
    /// </summary>
    [ServiceContract(Namespace = DeviceSoapNames.Namespace, ConfigurationName = "LicenceWebService.DeviceSoap")]
    public interface DeviceSoap
    {
        [OperationContract(Action = DeviceSoapNames.Namespace + "Validate", ReplyAction = "*")]
        [return: MessageParameter(Name = "ValidateResult")]
        LicenceResponse Validate(string args);

        [OperationContract(Action = DeviceSoapNames.Namespace + "Activated", ReplyAction = "*")]
        void Activated(string args);
    }

    /// <summary>The contract namespace shared by the contract and its data types.</summary>
    internal static class DeviceSoapNames
    {
        public const string Namespace = "http://lorvodex.co.uk/licencing/webservice/";
    }

    public partial class DeviceSoapClient : ClientBase<DeviceSoap>, DeviceSoap
    {
        public DeviceSoapClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public LicenceResponse Validate(string args)
        {
            return Channel.Validate(args);
        }

        public void Activated(string args)
        {
            Channel.Activated(args);
        }
    }
}
