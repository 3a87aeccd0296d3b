namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentServiceAndMaintenanceData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class EquipmentServiceAndMaintenanceData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CalibrationData[] CalibrationDetailsField;
        
        private ErrorData[] ErrorDetailsField;
        
        private MaintenanceData[] MaintenanceDetailsField;
        
        private SensorData[] SensorDetailsField;
        
        private string UniqueIdField;
        
        private VerificationData[] VerificationDetailsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CalibrationData[] CalibrationDetails {
            get {
                return this.CalibrationDetailsField;
            }
            set {
                this.CalibrationDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorData[] ErrorDetails {
            get {
                return this.ErrorDetailsField;
            }
            set {
                this.ErrorDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MaintenanceData[] MaintenanceDetails {
            get {
                return this.MaintenanceDetailsField;
            }
            set {
                this.MaintenanceDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SensorData[] SensorDetails {
            get {
                return this.SensorDetailsField;
            }
            set {
                this.SensorDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                this.UniqueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VerificationData[] VerificationDetails {
            get {
                return this.VerificationDetailsField;
            }
            set {
                this.VerificationDetailsField = value;
            }
        }
    }
}
