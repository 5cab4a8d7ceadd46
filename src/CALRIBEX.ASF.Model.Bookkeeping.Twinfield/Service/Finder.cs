using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace CALRIBEX.ASF.Model.Twinfield.Service.Finder
{
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public class MessageOfErrorCodes : object, System.ComponentModel.INotifyPropertyChanged
    {
        private MessageType typeField;
        
        private string textField;
        
        private ErrorCodes codeField;
        
        private string[] parametersField;

        [XmlElement(Order=0)]
        public MessageType Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        [XmlElement(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }
        
        [XmlElement(Order=2)]
        public ErrorCodes Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }
        
        [XmlArray(Order=3)]
        public string[] Parameters
        {
            get
            {
                return this.parametersField;
            }
            set
            {
                this.parametersField = value;
                this.RaisePropertyChanged("Parameters");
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
    [MessageContract(WrapperName="Search", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SearchRequest
    {
        [MessageHeader(Namespace="http://www.twinfield.com/")]
        public Header Header;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public string type;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=1)]
        public string pattern;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=2)]
        public int field;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=3)]
        public int firstRow;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=4)]
        public int maxRows;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=5)]
        [XmlArrayItem("ArrayOfString")]
        [XmlArrayItem(NestingLevel=1)]
        public string[][] options;
        
        public SearchRequest()
        {
        }
        
        public SearchRequest(Header Header, string type, string pattern, int field, int firstRow, int maxRows, string[][] options)
        {
            this.Header = Header;
            this.type = type;
            this.pattern = pattern;
            this.field = field;
            this.firstRow = firstRow;
            this.maxRows = maxRows;
            this.options = options;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="SearchResponse", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class SearchResponse
    {
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        public MessageOfErrorCodes[] SearchResult;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=1)]
        public FinderData data;
        
        public SearchResponse()
        {
        }
        
        public SearchResponse(MessageOfErrorCodes[] SearchResult, FinderData data)
        {
            this.SearchResult = SearchResult;
            this.data = data;
        }
    }
    
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class FinderSoapClient : ClientBase<FinderSoap>, FinderSoap
    {
        public FinderSoapClient()
        {
        }
        
        public FinderSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public FinderSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FinderSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public FinderSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SearchResponse FinderSoap.Search(SearchRequest request)
        {
            return base.Channel.Search(request);
        }
        
        public MessageOfErrorCodes[] Search(Header Header, string type, string pattern, int field, int firstRow, int maxRows, string[][] options, out FinderData data)
        {
            SearchRequest inValue = new SearchRequest();
            inValue.Header = Header;
            inValue.type = type;
            inValue.pattern = pattern;
            inValue.field = field;
            inValue.firstRow = firstRow;
            inValue.maxRows = maxRows;
            inValue.options = options;
            SearchResponse retVal = ((FinderSoap)(this)).Search(inValue);
            data = retVal.data;
            return retVal.SearchResult;
        }
    }
    
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [Serializable]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public enum ErrorCodes
    {
        NoAccessToOffice = 0,
        OptionNotAllowed = 1,
        InvalidBooleanOptionValue = 2,
        InvalidIntegerOptionValue = 3,
        InvalidDecimalOptionValue = 4,
        InvalidEnumerationOptionValue = 5,
        OptionValueOutOfRange = 6,
        ParameterOutOfRange = 7,
        InvalidFinderType = 8,
        ParameterTooSmall = 9,
        OptionLevelMandatoryForSectionTEQ = 10,
        OptionICIncompatableWithOptionHidden = 11,
        InvalidDateTimeOptionLength = 12,
        InvalidDateTimeOptionValue = 13,
        InvalidDateTimeOptionOutOfRange = 14,
        OptionMandatory = 15,
        DisableAccessRulesNotAllowed = 16,
        Option1MandatoryIfOption2IsUsed = 17,
    }
    
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://www.twinfield.com/", ConfigurationName="Service.Finder.FinderSoap")]
    public interface FinderSoap
    {
        [OperationContract(Action="http://www.twinfield.com/Search", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        SearchResponse Search(SearchRequest request);
    }
    
    [GeneratedCode("System.Xml", "4.7.3056.0")]
    [Serializable]
    [XmlType(Namespace="http://www.twinfield.com/")]
    public enum MessageType
    {
        Error = 0,
        Warning = 1,
        Informational = 2,
    }
}

namespace CALRIBEX.ASF.Model.Twinfield.Service.ProcessXml
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="ProcessXmlCompressed", WrapperNamespace="http://www.twinfield.com/", IsWrapped=true)]
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class ProcessXmlCompressedRequest
    {
        [MessageHeader(Namespace="http://www.twinfield.com/")]
        public Header Header;
        
        [MessageBodyMember(Namespace="http://www.twinfield.com/", Order=0)]
        [XmlElement(DataType="base64Binary")]
        public byte[] xmlRequest;
        
        public ProcessXmlCompressedRequest()
        {
        }
        
        public ProcessXmlCompressedRequest(Header Header, byte[] xmlRequest)
        {
            this.Header = Header;
            this.xmlRequest = xmlRequest;
        }
    }
}
