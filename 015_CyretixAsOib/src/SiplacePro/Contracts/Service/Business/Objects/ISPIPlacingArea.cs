namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Service contract hast getters/setters for object "SPIPlacingArea".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISPIPla" +
        "cingArea")]
    public interface ISPIPlacingArea : IChannelPing
    {
        /// <summary>
        /// Creates a new initialized SPIPlacingArea.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        SPIPlacingArea CreateInitialized(System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode> objPlacementMode);
        /// <summary>
        /// Reload SPIPlacingArea.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SPIPlacingArea Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Reload SPIPlacingArea.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        SPIPlacingArea Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Creates a new SPIPlacingArea.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        SPIPlacingArea Create();
        /// <summary>
        /// Creates a new initialized SPIPlacingArea.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        SPIPlacingArea CreateWithInitialData(SPIPlacingArea dcInitializeData);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementMode_Int(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PlacementMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PlacementMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementAreaPlacementMode value);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CustomPlacementRangeLimit")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomPlacementRangeLimit(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CustomPlacementRangeLimit_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CustomPlacementRangeLimit_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        /// <summary>
        /// Add ConveyorLaneVacuumToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);
        /// <summary>
        /// Remove ConveyorLaneVacuumToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupRemove(int nOid, int nParentId, int nServerId, int key1);
        /// <summary>
        /// Clear the ConveyorLaneVacuumToolSetup dictionary.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Add ConveyorLaneVacuumToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);
        /// <summary>
        /// Remove ConveyorLaneVacuumToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        /// <summary>
        /// Clear the ConveyorLaneVacuumToolSetup dictionary.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneVacuumToolSetupClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Add ConveyorLaneSupportToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);
        /// <summary>
        /// Remove ConveyorLaneSupportToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupRemove(int nOid, int nParentId, int nServerId, int key1);
        /// <summary>
        /// Clear the ConveyorLaneSupportToolSetup dictionary.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Add ConveyorLaneSupportToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);
        /// <summary>
        /// Remove ConveyorLaneSupportToolSetup value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        /// <summary>
        /// Clear the ConveyorLaneSupportToolSetup dictionary.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ConveyorLaneSupportToolSetupClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupClear_Long(long nOid, long nParentId, long nServerId);
    }
}
