using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Service.ProcessXml
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://www.twinfield.com/", ConfigurationName="Service.ProcessXml.ProcessXmlSoap")]
    public interface ProcessXmlSoap
    {
        [OperationContract(Action="http://www.twinfield.com/ProcessXmlString", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        ProcessXmlStringResponse ProcessXmlString(ProcessXmlStringRequest request);
        
        [OperationContract(Action="http://www.twinfield.com/ProcessXmlDocument", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        ProcessXmlDocumentResponse ProcessXmlDocument(ProcessXmlDocumentRequest request);
        
        [OperationContract(Action="http://www.twinfield.com/ProcessXmlCompressed", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        ProcessXmlCompressedResponse ProcessXmlCompressed(ProcessXmlCompressedRequest request);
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
    [MessageContract(WrapperName="ProcessXmlString", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlStringRequest
    {
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="ProcessXmlStringResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlStringResponse
    {
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="ProcessXmlDocument", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlDocumentRequest
    {
        [MessageHeader(Namespace="http://www.twinfield.com/")]
        public Header Header;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public XmlNode xmlRequest;
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="ProcessXmlDocumentResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlDocumentResponse
    {
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public XmlNode ProcessXmlDocumentResult;
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="ProcessXmlCompressedResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlCompressedResponse
    {
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class ProcessXmlSoapClient : ClientBase<ProcessXmlSoap>, ProcessXmlSoap
    {
        public ProcessXmlSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ProcessXmlStringResponse ProcessXmlSoap.ProcessXmlString(ProcessXmlStringRequest request)
        {
            return base.Channel.ProcessXmlString(request);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ProcessXmlDocumentResponse ProcessXmlSoap.ProcessXmlDocument(ProcessXmlDocumentRequest request)
        {
            return base.Channel.ProcessXmlDocument(request);
        }
        
        public XmlNode ProcessXmlDocument(Header Header, XmlNode xmlRequest)
        {
            ProcessXmlDocumentRequest inValue = new ProcessXmlDocumentRequest();
            inValue.Header = Header;
            inValue.xmlRequest = xmlRequest;
            ProcessXmlDocumentResponse retVal = ((ProcessXmlSoap)(this)).ProcessXmlDocument(inValue);
            return retVal.ProcessXmlDocumentResult;
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        ProcessXmlCompressedResponse ProcessXmlSoap.ProcessXmlCompressed(ProcessXmlCompressedRequest request)
        {
            return base.Channel.ProcessXmlCompressed(request);
        }
    }
}
