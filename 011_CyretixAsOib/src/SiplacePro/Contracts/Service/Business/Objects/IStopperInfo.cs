/*
 * Declares a session-bound WCF contract for StopperInfo objects: creating one blank, from an
 * optional X position and active flag, or from a supplied StopperInfo; reloading by nOid,
 * nParentId and nServerId; and setting PositionX, IsActive and ReverseStopper. Only setters are
 * declared for these properties, so reading them back goes through Reload. Every operation
 * declares SiplaceProInterfaceFault as its fault contract.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IStopperInfo", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface IStopperInfo
    {
        
        /// <summary>
        /// Both arguments are nullable, so a client may send either, both or neither; the
        /// implementing service must handle each null.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo CreateInitialized(System.Nullable<double> dPositionX, System.Nullable<bool> bIsActive);
        
        /// <summary>
        /// Returns a new StopperInfo data object for the given three-int address. A client that
        /// changed values with the setters calls this to see them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form with an AssociationId argument; the _Int twin below sends the same value
        /// as int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo Create();
        
        /// <summary>
        /// Takes a whole StopperInfo data object as input and returns a StopperInfo.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo dcInitializeData);
        
        /// <summary>
        /// Writes PositionX on the stopper addressed by the three ints; the matching argument of
        /// CreateInitialized is dPositionX.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_PositionX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PositionX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Writes IsActive on the addressed stopper.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_IsActive")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsActive(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// CreateInitialized has no ReverseStopper argument, so a client using that path sets it
        /// here afterwards.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ReverseStopper")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReverseStopper(int nOid, int nParentId, int nServerId, bool value);
    }
    
}

#pragma warning restore 1591
