/*
 * Declares a session-bound WCF contract for StopEdge objects: creating one blank, from a nullable
 * sub ID, or from a supplied StopEdge; reloading one; setting SubID; reading and writing
 * DefaultPositionX; and editing its StopperInfos list. An existing stop edge is addressed by three
 * ints, nOid, nParentId and nServerId, which every per-object operation takes in that order. All
 * setters and list edits return nothing, so a caller that needs the resulting state reads it back,
 * for example through Reload. Every operation declares SiplaceProInterfaceFault as its fault
 * contract.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Session mode and namespace work as on the other object contracts here: a binding without
    /// sessions is refused, and the namespace string fixes the contract's wire identity.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IStopEdge", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface IStopEdge
    {
        
        /// <summary>
        /// nSubID is Nullable&lt;int&gt;, so null is a legal value on the wire and the implementing
        /// service has to accept it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateInitialized(System.Nullable<int> nSubID);
        
        /// <summary>
        /// Reload takes the full three-int address and returns a fresh StopEdge data object rather
        /// than updating one the client already holds.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form taking an AssociationId; AssociationChanged_Int below takes the same value
        /// as int. Both return nothing.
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
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Create();
        
        /// <summary>
        /// Takes a whole StopEdge data object as input and returns a StopEdge.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge dcInitializeData);
        
        /// <summary>
        /// This contract has no matching get_SubID; DefaultPositionX, by contrast, has both getter
        /// and setter below.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_SubID")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubID(int nOid, int nParentId, int nServerId, int value);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="get_DefaultPositionX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultPositionX(int nOid, int nParentId, int nServerId);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="set_DefaultPositionX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultPositionX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Entries of StopperInfos are passed here as a nullable int, not as StopperInfo objects,
        /// so null can be sent as an entry.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="StopperInfosAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by position nIndex, while Swap and Move name their positions nKey1/nKey2 and
        /// nKeyFrom/nKeyTo. None of these operations checks ranges in the contract itself.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="StopperInfosRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [global::System.ServiceModel.OperationContractAttribute(Name="StopperInfosClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Exchanges the entries at nKey1 and nKey2 of StopperInfos.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="StopperInfosSwap")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo, changing the order of StopperInfos.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="StopperInfosMove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
    
}

#pragma warning restore 1591
