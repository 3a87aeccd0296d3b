namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlacementEquipmentConfiguration", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class PlacementEquipmentConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Camera[] CamerasField;
        
        private Conveyor[] ConveyorsField;
        
        private Gantry[] GantriesField;
        
        private NozzleChangerCarrier[] NozzleChangerCarrierField;
        
        private PlaceHead[] PlaceHeadsField;
        
        private TapeCutter[] TapeCuttersField;
        
        private string UniqueIdField;
        
        private VacuumPump[] VacuumPumpsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Camera[] Cameras {
            get {
                return this.CamerasField;
            }
            set {
                this.CamerasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Conveyor[] Conveyors {
            get {
                return this.ConveyorsField;
            }
            set {
                this.ConveyorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Gantry[] Gantries {
            get {
                return this.GantriesField;
            }
            set {
                this.GantriesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NozzleChangerCarrier[] NozzleChangerCarrier {
            get {
                return this.NozzleChangerCarrierField;
            }
            set {
                this.NozzleChangerCarrierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PlaceHead[] PlaceHeads {
            get {
                return this.PlaceHeadsField;
            }
            set {
                this.PlaceHeadsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TapeCutter[] TapeCutters {
            get {
                return this.TapeCuttersField;
            }
            set {
                this.TapeCuttersField = value;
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
        public VacuumPump[] VacuumPumps {
            get {
                return this.VacuumPumpsField;
            }
            set {
                this.VacuumPumpsField = value;
            }
        }
    }
}
