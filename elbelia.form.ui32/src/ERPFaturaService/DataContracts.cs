namespace elbelia.form.ui32.ERPFaturaService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="companyinforesult", Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService")]
    public partial class companyinforesult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string vknField;
        
        private string GIBnameField;
        
        private string GIBcompanytypeField;
        
        private string GIBaliasField;
        
        private string GIBaliastypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vkn {
            get {
                return this.vknField;
            }
            set {
                this.vknField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GIBname {
            get {
                return this.GIBnameField;
            }
            set {
                this.GIBnameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GIBcompanytype {
            get {
                return this.GIBcompanytypeField;
            }
            set {
                this.GIBcompanytypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GIBalias {
            get {
                return this.GIBaliasField;
            }
            set {
                this.GIBaliasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GIBaliastype {
            get {
                return this.GIBaliastypeField;
            }
            set {
                this.GIBaliastypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ERPGIBRelation", Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService")]
    public partial class ERPGIBRelation : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    }
}
