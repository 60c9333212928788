namespace LorvoDex.ShowBuilderClient.ShowBuilderWebService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://lorvodex.example/", ConfigurationName="ShowBuilderWebService.BuilderServiceSoap")]
    public interface BuilderServiceSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/CreateAccount", ReplyAction="*")]
        ResponseCode CreateAccount(string email, string password, string firstname, string lastname, string clientVersion, string securityKey);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/AcceptedTerms", ReplyAction="*")]
        ResponseCode AcceptedTerms(string clientVersion, System.Guid tokenID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/Connect", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ConnectResponse Connect(ConnectRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/Disconnect", ReplyAction="*")]
        bool Disconnect(System.Guid sessionID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/GetAvailableShows", ReplyAction="*")]
        GetShowsResponse GetAvailableShows(System.Guid sessionID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/GetDefinition", ReplyAction="*")]
        DefinitionResponse GetDefinition(System.Guid sessionID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/UploadDefinition", ReplyAction="*")]
        ResponseCode UploadDefinition(System.Guid sessionID, string filename, string definition);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/BuildRequest", ReplyAction="*")]
        ResponseCode BuildRequest(System.Guid sessionID, System.Guid showID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/Checkout", ReplyAction="*")]
        CheckoutResponse Checkout(System.Guid sessionID, System.Guid[] shows);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/ResetPassword", ReplyAction="*")]
        ResponseCode ResetPassword(string value1, string value2);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://lorvodex.example/ChangePassword", ReplyAction="*")]
        ResponseCode ChangePassword(System.Guid sessionID, string oldPassword, string newPassword);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lorvodex.example/")]
    public enum ResponseCode {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        FAIL,
        
        /// <remarks/>
        BadUsername,
        
        /// <remarks/>
        BadSecurityToken,
        
        /// <remarks/>
        BadVersion,
        
        /// <remarks/>
        BadPassword,
        
        /// <remarks/>
        BadEmail,
        
        /// <remarks/>
        BadShowOrFile,
        
        /// <remarks/>
        BadPermission,
        
        /// <remarks/>
        BadTerms,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lorvodex.example/")]
    public partial class ConnectRequest {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string username;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string password;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientVersion;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectResponse {
        
        /// <remarks/>
        public ResponseCode ConnectResult;
        
        /// <remarks/>
        public System.Nullable<System.Guid> sessionID;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://lorvodex.example/")]
    public partial class ShowInterface {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Guid id;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string title;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filename;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int build;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime builtOn;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime updated;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool checkedOut;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int version;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetShowsResponse {
        
        /// <remarks/>
        public ResponseCode GetAvailableShowsResult;
        
        /// <remarks/>
        public ShowInterface[] shows;
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [DebuggerStepThroughAttribute()]
    public partial class DefinitionResponse {
        
        /// <remarks/>
        public ResponseCode GetDefinitionResult;
        
        /// <remarks/>
        public string definition;
        
        /// <remarks/>
        public byte[] signature;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1038.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckoutResponse {
        
        /// <remarks/>
        public ResponseCode CheckoutResult;
        
        /// <remarks/>
        public string[] files;
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface BuilderServiceSoapChannel : ShowBuilderWebService.BuilderServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BuilderServiceSoapClient : System.ServiceModel.ClientBase<ShowBuilderWebService.BuilderServiceSoap>, ShowBuilderWebService.BuilderServiceSoap {
        
        /// <remarks/>
        public BuilderServiceSoapClient() {
        }
        
        /// <remarks/>
        public BuilderServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public BuilderServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public BuilderServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public BuilderServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode CreateAccount(string email, string password, string firstname, string lastname, string clientVersion, string securityKey) {
            return base.Channel.CreateAccount(email, password, firstname, lastname, clientVersion, securityKey);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode AcceptedTerms(string clientVersion, System.Guid tokenID) {
            return base.Channel.AcceptedTerms(clientVersion, tokenID);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShowBuilderWebService.ConnectResponse BuilderServiceSoap.Connect(ShowBuilderWebService.ConnectRequest request) {
            return base.Channel.Connect(request);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode Connect(string username, string password, string clientVersion, out System.Nullable<System.Guid> sessionID) {
            ShowBuilderWebService.ConnectRequest inValue = new ShowBuilderWebService.ConnectRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.clientVersion = clientVersion;
            ShowBuilderWebService.ConnectResponse retVal = ((ShowBuilderWebService.BuilderServiceSoap)(this)).Connect(inValue);
            sessionID = retVal.sessionID;
            return retVal.ConnectResult;
        }
        
        /// <remarks/>
        public bool Disconnect(System.Guid sessionID) {
            return base.Channel.Disconnect(sessionID);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.GetShowsResponse GetAvailableShows(System.Guid sessionID) {
            return base.Channel.GetAvailableShows(sessionID);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.DefinitionResponse GetDefinition(System.Guid sessionID) {
            return base.Channel.GetDefinition(sessionID);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode UploadDefinition(System.Guid sessionID, string filename, string definition) {
            return base.Channel.UploadDefinition(sessionID, filename, definition);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode BuildRequest(System.Guid sessionID, System.Guid showID) {
            return base.Channel.BuildRequest(sessionID, showID);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.CheckoutResponse Checkout(System.Guid sessionID, System.Guid[] shows) {
            return base.Channel.Checkout(sessionID, shows);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode ResetPassword(string value1, string value2) {
            return base.Channel.ResetPassword(value1, value2);
        }
        
        /// <remarks/>
        public ShowBuilderWebService.ResponseCode ChangePassword(System.Guid sessionID, string oldPassword, string newPassword) {
            return base.Channel.ChangePassword(sessionID, oldPassword, newPassword);
        }
    }
}
