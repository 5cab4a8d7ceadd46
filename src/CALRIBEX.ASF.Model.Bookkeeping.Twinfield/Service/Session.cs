using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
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
    
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public class Header : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string sessionIDField;

        [XmlElement(Order=0)]
        public string SessionID
        {
            get
            {
                return this.sessionIDField;
            }
            set
            {
                this.sessionIDField = value;
                this.RaisePropertyChanged("SessionID");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="Logon", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class LogonRequest
    {
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public string user;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=1)]
        public string password;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=2)]
        public string organisation;
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="LogonResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class LogonResponse
    {
        [MessageHeader(Namespace="http://www.twinfield.com/")]
        public Header Header;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public LogonResult LogonResult;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=1)]
        public LogonAction nextAction;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=2)]
        public string cluster;
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="OAuthLogon", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class OAuthLogonRequest
    {
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="OAuthLogonResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class OAuthLogonResponse
    {
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class SessionSoapClient : ClientBase<SessionSoap>, SessionSoap
    {
        private ReplyHeaderInspector replyHeaderInspector = new ReplyHeaderInspector();
        
        public SessionSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
            this.Endpoint.Behaviors.Add(this.replyHeaderInspector);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        LogonResponse SessionSoap.Logon(LogonRequest request)
        {
            return base.Channel.Logon(request);
        }
        
        public Header Logon(string user, string password, string organisation, out LogonResult LogonResult, out LogonAction nextAction, out string cluster)
        {
            LogonRequest inValue = new LogonRequest();
            inValue.user = user;
            inValue.password = password;
            inValue.organisation = organisation;
            LogonResponse retVal = ((SessionSoap)(this)).Logon(inValue);
            LogonResult = retVal.LogonResult;
            nextAction = retVal.nextAction;
            cluster = retVal.cluster;
            // Mono's WCF client leaves the reply's [MessageHeader] member null, so the Header is read from the reply itself.
            return retVal.Header ?? this.replyHeaderInspector.Header;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        OAuthLogonResponse SessionSoap.OAuthLogon(OAuthLogonRequest request)
        {
            return base.Channel.OAuthLogon(request);
        }
    }
    
    public class ReplyHeaderInspector : IEndpointBehavior, IClientMessageInspector
    {
        public Header Header { get; private set; }
        
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            int index = reply.Headers.FindHeader("Header", "http://www.twinfield.com/");
            this.Header = index < 0 ? null : (Header)new XmlSerializer(typeof(Header), new XmlRootAttribute("Header") { Namespace = "http://www.twinfield.com/" })
                .Deserialize(reply.Headers.GetReaderAtHeader(index));
        }
        
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            return null;
        }
        
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }
        
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }
        
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }
        
        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
