namespace LorvoDex.Licence.WebService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateLicenceResponceCode", Namespace="http://lorvodex.co.uk/licencing/webservice")]
    internal enum ValidateLicenceResponceCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_IGNORE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_WARN = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_EXIT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERROR = 4,
    }
}
