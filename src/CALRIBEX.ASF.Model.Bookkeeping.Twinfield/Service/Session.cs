using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Service.Session
{
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [Serializable]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public enum LogonAction
    {
        None = 0,

        SMSLogon = 1,

        ChangePassword = 2,
    }
    
    
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [Serializable]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public enum LogonResult
    {
        Ok = 0,
        Blocked = 1,
        Untrusted = 2,
        Invalid = 3,
        Deleted = 4,
        Disabled = 5,
        OrganisationInactive = 6,
        ClientInvalid = 7,
    }
    
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://www.twinfield.com/", ConfigurationName="Service.Session.SessionSoap")]
    public interface SessionSoap
    {
        [OperationContract(Action="http://www.twinfield.com/Logon", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        LogonResponse Logon(LogonRequest request);
        
        [OperationContract(Action="http://www.twinfield.com/OAuthLogon", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        OAuthLogonResponse OAuthLogon(OAuthLogonRequest request);
    }
}
