using System;
using System.Xml.Serialization;

namespace LorvoDex.ShowBuilderClient.ShowBuilderWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2634.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://lorvodex.co.uk/showbuilder/webservice")]
    public enum ResponseCode
    {
        OK,

        FAILED,

        ACCOUNT_EXISTS,

        BAD_PARAMETERS,

        ACCOUNT_DISABLED,

        ACCOUNT_NOT_VALIDATED,

        BUILD_IN_PROGRESS,

        BAD_SESSION,

        BAD_REQUEST,

        LIMIT_REACHED,

        DEFINITION_NOT_VALID,

        TERMS_NOT_ACCEPTED,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://lorvodex.co.uk/showbuilder/webservice", ConfigurationName="ShowBuilderWebService.BuilderServiceSoap")]
    public interface BuilderServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/CreateAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode CreateAccount(string email, string password, string firstname, string lastname, string clientVersion, string securityKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/AcceptedTerms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode AcceptedTerms(string clientVersion, System.Guid tokenID);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/Connect", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectResponse Connect(ConnectRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/Disconnect", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Disconnect(System.Guid sessionID);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/GetAvailableShows", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetShowsResponse GetAvailableShows(System.Guid sessionID);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/GetDefinition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DefinitionResponse GetDefinition(System.Guid sessionID);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/UploadDefinition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode UploadDefinition(System.Guid sessionID, string filename, string definition);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/BuildRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode BuildRequest(System.Guid sessionID, System.Guid showID);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/Checkout", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CheckoutResponse Checkout(System.Guid sessionID, System.Guid[] shows);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/ResetPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode ResetPassword(string value1, string value2);

        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.co.uk/showbuilder/webservice/ChangePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ResponseCode ChangePassword(System.Guid sessionID, string oldPassword, string newPassword);
    }
}
