/*
 * Defines the data contracts exchanged with the ERPFaturaService endpoint: a fault detail with an
 * error code and text, a general method result, a per-invoice result and a line-level return
 * record. Each class keeps its values in private backing fields behind public properties, which
 * DataContractSerializer reads and writes under the contract namespace and names given in the
 * attributes. Each class also carries an ExtensionData bag, so members this client does not know
 * survive a read followed by a rewrite. Every data property setter raises PropertyChanged only
 * when the stored value actually changes.
 */
namespace elbelia.form.ui32.ERPFaturaService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService", Name="ERPFaturaFaultType")]
    public partial class ERPFaturaFaultType : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds incoming XML members that match no property here. DataContractSerializer fills it
        /// on read and writes it back on serialization, so fields added to the contract later are
        /// not dropped on a round trip. NonSerialized keeps it out of the SerializableAttribute
        /// formatter path.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// The wire element is named after the property errorcode, not this field, because the
        /// DataMember attribute sits on the property.
        /// </summary>
        private EnumResultCodes errorcodeField;

        private string errordescField;

        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumResultCodes errorcode {
            get {
                return this.errorcodeField;
            }
            set {
                // Enum values compare by value, so assigning the code that is already stored
                // raises nothing.
                if ((this.errorcodeField.Equals(value) != true)) {
                    this.errorcodeField = value;
                    // This literal must match the property name exactly for bound views to
                    // refresh. Renaming the property without updating the string silently stops
                    // notifications.
                    this.RaisePropertyChanged("errorcode");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string errordesc {
            // IsRequired means the element must be present on read or deserialization throws. It
            // may still carry a nil value and leave this property null.
            get {
                return this.errordescField;
            }
            set {
                // Strings are compared by reference, not content. Assigning a separate string
                // equal to the current one, such as a freshly parsed "x" over an existing "x",
                // still replaces the field and raises PropertyChanged.
                if ((object.ReferenceEquals(this.errordescField, value) != true)) {
                    this.errordescField = value;
                    this.RaisePropertyChanged("errordesc");
                }
            }
        }
        
        /// <summary>
        /// Handlers run synchronously on whatever thread calls a setter.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copies the handler to a local first, so a subscriber that removes itself on another
            // thread between the null check and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService", Name="methodresult")]
    public partial class methodresult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// All three members of this result are IsRequired, so a reply that lacks any of message,
        /// resultcode or resultdesc fails to deserialize.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// With no Order on the DataMember attributes, members are written and expected in
        /// alphabetical order of their names: message, resultcode, resultdesc. Renaming a property
        /// can move its element, and elements arriving in another order are not matched.
        /// </summary>
        private string messageField;

        private EnumResultCodes resultcodeField;

        private string resultdescField;

        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                if ((object.ReferenceEquals(this.messageField, value) != true)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("message");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumResultCodes resultcode {
            get {
                return this.resultcodeField;
            }
            set {
                // Compares by value like the fault code. Setting the same code twice notifies only
                // once.
                if ((this.resultcodeField.Equals(value) != true)) {
                    this.resultcodeField = value;
                    this.RaisePropertyChanged("resultcode");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string resultdesc {
            get {
                return this.resultdescField;
            }
            set {
                if ((object.ReferenceEquals(this.resultdescField, value) != true)) {
                    this.resultdescField = value;
                    this.RaisePropertyChanged("resultdesc");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService", Name="invoiceresult")]
    public partial class invoiceresult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Only erpinvoiceid and invoicestatus are required. The other four members use plain
        /// DataMember, so a reply may omit them and those properties stay null.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// OptionalField lets SerializableAttribute formatters accept older streams that lack this
        /// field. Whether the XML element may be absent is decided by the property's DataMember
        /// instead.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customermessageField;

        private string erpinvoiceidField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gibinvoiceidField;

        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string gibinvoiceuuidField;

        /// <summary>
        /// Required, so every reply must carry a status element even when the optional identifiers
        /// are absent.
        /// </summary>
        private EnumInvoiceStatus invoicestatusField;

        /// <summary>
        /// Raw bytes as sent by the service. DataContractSerializer carries a byte array as base64
        /// text inside the XML element.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ublinvoiceField;

        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string customermessage {
            get {
                return this.customermessageField;
            }
            set {
                if ((object.ReferenceEquals(this.customermessageField, value) != true)) {
                    this.customermessageField = value;
                    this.RaisePropertyChanged("customermessage");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string erpinvoiceid {
            get {
                return this.erpinvoiceidField;
            }
            set {
                // Reference comparison again: the notification fires whenever a different string
                // instance is assigned, even one with the same characters.
                if ((object.ReferenceEquals(this.erpinvoiceidField, value) != true)) {
                    this.erpinvoiceidField = value;
                    this.RaisePropertyChanged("erpinvoiceid");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string gibinvoiceid {
            get {
                return this.gibinvoiceidField;
            }
            set {
                if ((object.ReferenceEquals(this.gibinvoiceidField, value) != true)) {
                    this.gibinvoiceidField = value;
                    this.RaisePropertyChanged("gibinvoiceid");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string gibinvoiceuuid {
            get {
                return this.gibinvoiceuuidField;
            }
            set {
                if ((object.ReferenceEquals(this.gibinvoiceuuidField, value) != true)) {
                    this.gibinvoiceuuidField = value;
                    this.RaisePropertyChanged("gibinvoiceuuid");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumInvoiceStatus invoicestatus {
            get {
                return this.invoicestatusField;
            }
            set {
                if ((this.invoicestatusField.Equals(value) != true)) {
                    this.invoicestatusField = value;
                    this.RaisePropertyChanged("invoicestatus");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ublinvoice {
            get {
                return this.ublinvoiceField;
            }
            set {
                // The array is compared by reference. A new array with identical bytes still
                // raises PropertyChanged, while changing bytes inside the current array raises
                // nothing.
                if ((object.ReferenceEquals(this.ublinvoiceField, value) != true)) {
                    this.ublinvoiceField = value;
                    this.RaisePropertyChanged("ublinvoice");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ERPFaturaService", Name="returnDetails")]
    public partial class returnDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Describes one line with an amount, a line number and free text. All three members are
        /// required on read.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// Single precision keeps about seven significant digits. For example, 1234567.89 is stored
        /// as 1234567.875, because floats near that size are spaced 0.125 apart.
        /// </summary>
        private float amountField;

        private int linenumberField;

        private string remarksField;

        /// <remarks/>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public float amount {
            get {
                return this.amountField;
            }
            set {
                // float.Equals treats NaN as equal to NaN, unlike the == operator, so assigning
                // NaN over NaN raises nothing. 0.0f and -0.0f also compare equal, so switching to
                // negative zero is not stored.
                if ((this.amountField.Equals(value) != true)) {
                    this.amountField = value;
                    this.RaisePropertyChanged("amount");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int linenumber {
            get {
                return this.linenumberField;
            }
            set {
                // Integer compare by value. Reassigning the same line number is a no-op.
                if ((this.linenumberField.Equals(value) != true)) {
                    this.linenumberField = value;
                    this.RaisePropertyChanged("linenumber");
                }
            }
        }

        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                // Same reference check as the other strings: any new string instance triggers a
                // notification.
                if ((object.ReferenceEquals(this.remarksField, value) != true)) {
                    this.remarksField = value;
                    this.RaisePropertyChanged("remarks");
                }
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
