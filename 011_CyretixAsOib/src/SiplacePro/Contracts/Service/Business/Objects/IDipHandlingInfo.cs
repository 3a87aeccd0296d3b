namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The service interface for a SiplacePro.DipHandlingInfo business object instance.
    /// 
    /// <para>
    /// The service interface for a DipHandlingInfo business object instance. 
    /// </para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipHandli" +
        "ngInfo", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDipHandlingInfo
    {
        
        /// <summary>
        /// The service operation for DipHandlingInfo.CreateInitialized
        /// </summary>
        /// <param name="objMode">The value to use or null.</param>
        /// <param name="nDwellTime">The value to use or null.</param>
        /// <param name="bInspectAfterDipping">The value to use or null.</param>
        /// <returns>A correctly initialized DataContract with client initialized-data.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo CreateInitialized(System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DippingMode> objMode, System.Nullable<int> nDwellTime, System.Nullable<bool> bInspectAfterDipping);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.Reload.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.AssociationChanged.
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of DipHandlingInfo.</param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// The generated version of AssociationChanged
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="aid">AssociationId of DipHandlingInfo.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.Create.
        /// </summary>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo Create();
        
        /// <summary>
        /// The service operation for DipHandlingInfo.CreateWithInitialData.
        /// </summary>
        /// <param name="dcInitializeData">An intialized DataContract which contains client initialize-data.</param>
        /// <returns>The specified business object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo dcInitializeData);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_Mode_Int
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Mode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Mode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_Mode
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Mode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_Mode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.DippingMode value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_DwellTime
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_DwellTime")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DwellTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_InspectAfterDipping
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_InspectAfterDipping")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_InspectAfterDipping(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_FluxThickness
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_FluxThickness")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.get_AssignedFluxMaterialNi
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedFluxMaterialNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_AssignedFluxMaterialNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.get_AssignedFluxMaterial
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedFluxMaterial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial get_AssignedFluxMaterial(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_AssignedFluxMaterial
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedFluxMaterial")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AssignedFluxMaterial(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_AssignedFluxMaterialRef
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="nCouplerOid">The new coupler OID or null.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AssignedFluxMaterialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AssignedFluxMaterialRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.get_AssignedFluxMaterialRef
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Identifier of the coupler.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AssignedFluxMaterialRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_AssignedFluxMaterialRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_CustomDippingCreepDistanceSettings
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CustomDippingCreepDistanceSettings")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CustomDippingCreepDistanceSettings(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_CreepDistanceZ
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_CreepDistanceZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CreepDistanceZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_DippingForceSetting_Int
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_DippingForceSetting_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DippingForceSetting_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.get_UseLowForce
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_UseLowForce")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_UseLowForce(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_UseLowForce
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseLowForce")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseLowForce(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_Force
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_Force")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Force(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_AxisTravelSpeedDownPercentage
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AxisTravelSpeedDownPercentage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AxisTravelSpeedDownPercentage(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_AxisTravelSpeedUpPercentage
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AxisTravelSpeedUpPercentage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AxisTravelSpeedUpPercentage(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.get_UseStandardForce
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <returns>Requested value.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_UseStandardForce")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_UseStandardForce(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The service operation for DipHandlingInfo.set_UseStandardForce
        /// </summary>
        /// <param name="nOid">Referenced instance OID.</param>
        /// <param name="nParentId">Parent node ID of instance to reload.</param>
        /// <param name="nServerId">Settings container adat base ID.</param>
        /// <param name="value">Value to set.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseStandardForce")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseStandardForce(int nOid, int nParentId, int nServerId, bool value);
    }
}
