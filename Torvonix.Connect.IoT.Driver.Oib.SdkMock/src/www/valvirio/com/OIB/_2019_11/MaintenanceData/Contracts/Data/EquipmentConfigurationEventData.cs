using System.Runtime.Serialization;
#pragma warning disable 1591

namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data
{
    
    
    /// <summary>
    /// Container for the payload of the event data message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentConfigurationEventData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class EquipmentConfigurationEventData : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private EquipmentConfigurationData EquipmentConfigurationField;
        
        private string EquipmentConfigurationEncryptedField;
        
        private byte[] StampField;
        
        private StationIdentification StationIdentificationField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentConfigurationData EquipmentConfiguration
        {
            get
            {
                return this.EquipmentConfigurationField;
            }
            set
            {
                this.EquipmentConfigurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentConfigurationEncrypted
        {
            get
            {
                return this.EquipmentConfigurationEncryptedField;
            }
            set
            {
                this.EquipmentConfigurationEncryptedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Stamp
        {
            get
            {
                return this.StampField;
            }
            set
            {
                this.StampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StationIdentification StationIdentification
        {
            get
            {
                return this.StationIdentificationField;
            }
            set
            {
                this.StationIdentificationField = value;
            }
        }
    }
    
    /// <summary>
    /// Contains the equipment configuration of a machine.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentConfigurationData", Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Data")]
    public class EquipmentConfigurationData : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private PlacementEquipmentConfiguration PlacementMachineDetailsField;
        
        private string StationSoftwareVersionField;
        
        private string StationTypeNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PlacementEquipmentConfiguration PlacementMachineDetails
        {
            get
            {
                return this.PlacementMachineDetailsField;
            }
            set
            {
                this.PlacementMachineDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationSoftwareVersion
        {
            get
            {
                return this.StationSoftwareVersionField;
            }
            set
            {
                this.StationSoftwareVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StationTypeName
        {
            get
            {
                return this.StationTypeNameField;
            }
            set
            {
                this.StationTypeNameField = value;
            }
        }
    }
}
#pragma warning restore 1591
