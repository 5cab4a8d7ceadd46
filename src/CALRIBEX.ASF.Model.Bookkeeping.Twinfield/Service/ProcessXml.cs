using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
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
}
