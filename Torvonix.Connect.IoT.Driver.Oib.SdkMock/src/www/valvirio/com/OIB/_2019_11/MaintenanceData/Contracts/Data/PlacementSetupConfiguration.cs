namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlacementSetupConfiguration", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class PlacementSetupConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private NozzleInGarage[] GaragesField;
        
        private TableDevice[] TableDevicesField;
        
        private TapeFeeder[] TapeFeedersField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NozzleInGarage[] Garages {
            get {
                return this.GaragesField;
            }
            set {
                this.GaragesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TableDevice[] TableDevices {
            get {
                return this.TableDevicesField;
            }
            set {
                this.TableDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TapeFeeder[] TapeFeeders {
            get {
                return this.TapeFeedersField;
            }
            set {
                this.TapeFeedersField = value;
            }
        }
    }
}
