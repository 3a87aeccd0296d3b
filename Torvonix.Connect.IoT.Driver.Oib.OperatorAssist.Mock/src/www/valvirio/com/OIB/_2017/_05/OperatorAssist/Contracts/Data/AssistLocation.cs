namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssistLocation", Namespace="http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Data")]
    public partial class AssistLocation : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<int> CountOfDivisionsOnFeederField;
        
        private System.Nullable<int> CountOfLevelsInTowerField;
        
        private System.Nullable<int> CountOfLocationsInStationField;
        
        private System.Nullable<int> CountOfTowersInLocationField;
        
        private System.Nullable<int> CountOfTracksOnTableField;
        
        private System.Nullable<int> DivisionNumberField;
        
        private string FactoryLocationPathField;
        
        private System.Nullable<int> LevelInTowerField;
        
        private System.Nullable<int> LocationNumberInStationField;
        
        private int SideOfLineField;
        
        private string SiplaceProDatabaseIdField;
        
        private string SiplaceProDevicePathField;
        
        private string SiplaceProDeviceTypeField;
        
        private string SiplaceProLinePathField;
        
        private System.Nullable<int> StationInLinePositionField;
        
        private System.Nullable<int> TowerField;
        
        private System.Nullable<int> TrackNumberField;

        private System.Nullable<int> DeviceInLinePositionField;

        private System.Nullable<int> DeviceVerticalPositionInLineField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CountOfDivisionsOnFeeder {
            get {
                return this.CountOfDivisionsOnFeederField;
            }
            set {
                this.CountOfDivisionsOnFeederField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CountOfLevelsInTower {
            get {
                return this.CountOfLevelsInTowerField;
            }
            set {
                this.CountOfLevelsInTowerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CountOfLocationsInStation {
            get {
                return this.CountOfLocationsInStationField;
            }
            set {
                this.CountOfLocationsInStationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CountOfTowersInLocation {
            get {
                return this.CountOfTowersInLocationField;
            }
            set {
                this.CountOfTowersInLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CountOfTracksOnTable {
            get {
                return this.CountOfTracksOnTableField;
            }
            set {
                this.CountOfTracksOnTableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DivisionNumber {
            get {
                return this.DivisionNumberField;
            }
            set {
                this.DivisionNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FactoryLocationPath {
            get {
                return this.FactoryLocationPathField;
            }
            set {
                this.FactoryLocationPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LevelInTower {
            get {
                return this.LevelInTowerField;
            }
            set {
                this.LevelInTowerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LocationNumberInStation {
            get {
                return this.LocationNumberInStationField;
            }
            set {
                this.LocationNumberInStationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SideOfLine {
            get {
                return this.SideOfLineField;
            }
            set {
                this.SideOfLineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiplaceProDatabaseId {
            get {
                return this.SiplaceProDatabaseIdField;
            }
            set {
                this.SiplaceProDatabaseIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiplaceProDevicePath {
            get {
                return this.SiplaceProDevicePathField;
            }
            set {
                this.SiplaceProDevicePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiplaceProDeviceType {
            get {
                return this.SiplaceProDeviceTypeField;
            }
            set {
                this.SiplaceProDeviceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiplaceProLinePath {
            get {
                return this.SiplaceProLinePathField;
            }
            set {
                this.SiplaceProLinePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StationInLinePosition {
            get {
                return this.StationInLinePositionField;
            }
            set {
                this.StationInLinePositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Tower {
            get {
                return this.TowerField;
            }
            set {
                this.TowerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TrackNumber {
            get {
                return this.TrackNumberField;
            }
            set {
                this.TrackNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public System.Nullable<int> DeviceInLinePosition {
            get {
                return this.DeviceInLinePositionField;
            }
            set {
                this.DeviceInLinePositionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.Nullable<int> DeviceVerticalPositionInLine {
            get {
                return this.DeviceVerticalPositionInLineField;
            }
            set {
                this.DeviceVerticalPositionInLineField = value;
            }
        }
    }
}
