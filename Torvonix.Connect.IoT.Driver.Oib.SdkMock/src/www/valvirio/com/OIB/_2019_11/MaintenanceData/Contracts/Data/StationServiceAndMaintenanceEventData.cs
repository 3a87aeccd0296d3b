namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StationServiceAndMaintenanceEventData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class StationServiceAndMaintenanceEventData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte[] StampField;
        
        private StationIdentification StationIdentificationField;
        
        private StationServiceAndMaintenanceData StationServiceAndMaintenanceDataField;
        
        private string StationServiceAndMaintenanceDataEncryptedField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StationServiceAndMaintenanceData StationServiceAndMaintenanceData {
            get {
                return this.StationServiceAndMaintenanceDataField;
            }
            set {
                this.StationServiceAndMaintenanceDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationServiceAndMaintenanceDataEncrypted {
            get {
                return this.StationServiceAndMaintenanceDataEncryptedField;
            }
            set {
                this.StationServiceAndMaintenanceDataEncryptedField = value;
            }
        }
    }
}
