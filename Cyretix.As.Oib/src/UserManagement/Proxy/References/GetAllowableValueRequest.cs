namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAllowableValueRequest", Namespace="http://www.placement.example/OIB/2009/12/UserManager/Contracts/Service")]
    internal class GetAllowableValueRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AllowableValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string AllowableValue {
            get {
                return this.AllowableValueField;
            }
            set {
                this.AllowableValueField = value;
            }
        }
    }
}
