namespace ralvoNorWCFClient {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="wsresult", Namespace="http://schemas.datacontract.org/2004/07/ralvoNorWCFCore")]
    public class wsresult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string detailField;
        
        private string messageField;
        
        private bool retryAbleField;
        
        private byte[] signedDataAsByteArrayField;
        
        private bool successField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string detail {
            get {
                return this.detailField;
            }
            set {
                this.detailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool retryAble {
            get {
                return this.retryAbleField;
            }
            set {
                this.retryAbleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public byte[] signedDataAsByteArray {
            get {
                return this.signedDataAsByteArrayField;
            }
            set {
                this.signedDataAsByteArrayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
}


namespace ralvoNorWCFClient {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ralvoNorWCFInterfaceClient : System.ServiceModel.ClientBase<ralvoNorWCFInterface>, ralvoNorWCFInterface
    {
        
        public ralvoNorWCFInterfaceClient()
        {
        }
        
        public ralvoNorWCFInterfaceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ralvoNorWCFInterfaceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ralvoNorWCFInterfaceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ralvoNorWCFInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public wsresult getInitializeResult() {
            return base.Channel.getInitializeResult();
        }
        
        public wsresult loadCertificateInfos() {
            return base.Channel.loadCertificateInfos();
        }
        
        public wsresult listCertificates(string vkn) {
            return base.Channel.listCertificates(vkn);
        }
        
        public wsresult XADesSign(byte[] xmlContent, string hashKey, string path) {
            return base.Channel.XADesSign(xmlContent, hashKey, path);
        }
        
        public wsresult verifySignedXML(byte[] xmlContent) {
            return base.Channel.verifySignedXML(xmlContent);
        }
        
        public wsresult signXmlSerial(byte[] xmlContent, string hashKey) {
            return base.Channel.signXmlSerial(xmlContent, hashKey);
        }
        
        public wsresult signXmlArchive(out System.Nullable<System.DateTime> timestamp, byte[] xmlContent, string hashKey, string path) {
            return base.Channel.signXmlArchive(out timestamp, xmlContent, hashKey, path);
        }
        
        public int heartBeat() {
            return base.Channel.heartBeat();
        }
        
        public wsresult getCertOwnerVknTcknInfo(string hashKey) {
            return base.Channel.getCertOwnerVknTcknInfo(hashKey);
        }
        
        public wsresult getSignCertSerial(string hashKey) {
            return base.Channel.getSignCertSerial(hashKey);
        }
        
        public wsresult havePinInfo(string hashKey) {
            return base.Channel.havePinInfo(hashKey);
        }
        
        public wsresult setPinInfo(string hashKey, string pinInfo) {
            return base.Channel.setPinInfo(hashKey, pinInfo);
        }
        
        public wsresult checkCertificate(string hashKey) {
            return base.Channel.checkCertificate(hashKey);
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ralvoNorWCFInterface")]
    public interface ralvoNorWCFInterface
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/getInitializeResult", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/getInitializeResultResponse")]
        wsresult getInitializeResult();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/loadCertificateInfos", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/loadCertificateInfosResponse")]
        wsresult loadCertificateInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/listCertificates", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/listCertificatesResponse")]
        wsresult listCertificates(string vkn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/XADesSign", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/XADesSignResponse")]
        wsresult XADesSign(byte[] xmlContent, string hashKey, string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/verifySignedXML", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/verifySignedXMLResponse")]
        wsresult verifySignedXML(byte[] xmlContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/signXmlSerial", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/signXmlSerialResponse")]
        wsresult signXmlSerial(byte[] xmlContent, string hashKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/signXmlArchive", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/signXmlArchiveResponse")]
        wsresult signXmlArchive(out System.Nullable<System.DateTime> timestamp, byte[] xmlContent, string hashKey, string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/heartBeat", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/heartBeatResponse")]
        int heartBeat();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/getCertOwnerVknTcknInfo", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/getCertOwnerVknTcknInfoResponse")]
        wsresult getCertOwnerVknTcknInfo(string hashKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/getSignCertSerial", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/getSignCertSerialResponse")]
        wsresult getSignCertSerial(string hashKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/havePinInfo", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/havePinInfoResponse")]
        wsresult havePinInfo(string hashKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/setPinInfo", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/setPinInfoResponse")]
        wsresult setPinInfo(string hashKey, string pinInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ralvoNorWCFInterface/checkCertificate", ReplyAction="http://tempuri.org/ralvoNorWCFInterface/checkCertificateResponse")]
        wsresult checkCertificate(string hashKey);
    }
}
