namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateClaimTypeRequest", Namespace="http://www.placement.example/OIB/2009/12/UserManager/Contracts/Service")]
    internal class CreateClaimTypeRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private string DescriptionField;
        
        private string DisplayNameField;
        
        private Product ProductField;
        
        private int ScopeIntField;
        
        private int ValueTypeIntField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Product Product {
            get {
                return this.ProductField;
            }
            set {
                this.ProductField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ScopeInt {
            get {
                return this.ScopeIntField;
            }
            set {
                this.ScopeIntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int ValueTypeInt {
            get {
                return this.ValueTypeIntField;
            }
            set {
                this.ValueTypeIntField = value;
            }
        }
    }
}
