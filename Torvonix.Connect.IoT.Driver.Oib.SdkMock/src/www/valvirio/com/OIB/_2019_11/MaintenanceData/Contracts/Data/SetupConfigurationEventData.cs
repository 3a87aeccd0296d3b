namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetupConfigurationEventData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class SetupConfigurationEventData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private SetupConfigurationData SetupConfigurationField;
        
        private string SetupConfigurationEncryptedField;
        
        private byte[] StampField;
        
        private StationIdentification StationIdentificationField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SetupConfigurationData SetupConfiguration {
            get {
                return this.SetupConfigurationField;
            }
            set {
                this.SetupConfigurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SetupConfigurationEncrypted {
            get {
                return this.SetupConfigurationEncryptedField;
            }
            set {
                this.SetupConfigurationEncryptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Stamp {
            get {
                return this.StampField;
            }
            set {
                this.StampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StationIdentification StationIdentification {
            get {
                return this.StationIdentificationField;
            }
            set {
                this.StationIdentificationField = value;
            }
        }
    }
}
