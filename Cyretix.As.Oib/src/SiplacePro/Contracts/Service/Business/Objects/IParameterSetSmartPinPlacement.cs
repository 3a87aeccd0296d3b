/*
 * Declares a session-bound WCF service contract for a smart pin placement parameter set. Beside
 * the shared reload, association-change and create operations, it edits three list-valued members:
 * Pins, HighPriorityZones and BoardExclusionZones. Each list gets the same five long-id operations
 * (Add, Remove, Clear, Swap and Move). Each operation names the owning object by nOid, nParentId
 * and nServerId and addresses entries by int position or key. A change to one list is a separate
 * call from changes to the others, so reshaping several lists means several calls on the same
 * session.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the endpoint binding must support sessions, or WCF refuses it.
    /// The contract also inherits the IChannelPing operations.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IP" +
        "arameterSetSmartPinPlacement")]
    public interface IParameterSetSmartPinPlacement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// The int ids cap object numbers at 2,147,483,647, so larger ones must use Reload_Long.
        /// Obsolete only warns, so existing callers still compile.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This form takes the AssociationId type and is marked Obsolete with no message. The two
        /// forms below pass aid as a plain int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// No Name is set on this or AssociationChanged_Int, so their wire names follow the method
        /// names and change if a method is renamed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and CreateWithInitialData take no id triple and return a data object of this
        /// contract's parameter-set type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement Create();
        
        /// <summary>
        /// The dcInitializeData argument is a full data object of the same type the operation
        /// returns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetSmartPinPlacement dcInitializeData);
        
        /// <summary>
        /// Add carries a Nullable&lt;long&gt;, so the signature lets a client send null as well as
        /// a number. The call returns nothing, unlike UserDefinedFieldsAdd2_Long on the
        /// traceability contract, so no position or value comes back to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PinsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PinsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Remove names one entry by an int nIndex. The owner's ids are long, but entry positions
        /// stay within Int32 range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PinsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PinsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Clear takes no entry argument and so acts on the whole Pins list of the addressed
        /// object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PinsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PinsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Swap takes two int keys, and Move below takes a source nKeyFrom and a target nKeyTo.
        /// Neither returns a result, so a failure comes back only as the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PinsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PinsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="PinsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PinsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// HighPriorityZones repeats the five-operation pattern of Pins with the same parameter
        /// shapes, so a null value is again allowed on Add.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="HighPriorityZonesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HighPriorityZonesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// As with Pins, the entry is chosen by int position while the owning object is named by
        /// the long triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="HighPriorityZonesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HighPriorityZonesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="HighPriorityZonesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HighPriorityZonesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Swap and Move use the same key parameters as their Pins counterparts, so client code can
        /// treat the three lists alike.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="HighPriorityZonesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HighPriorityZonesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="HighPriorityZonesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HighPriorityZonesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// BoardExclusionZones is the third list with the identical pattern. Each operation name is
        /// pinned by Name, so the wire strings stay fixed even if a method is renamed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardExclusionZonesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardExclusionZonesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="BoardExclusionZonesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardExclusionZonesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Clear empties only BoardExclusionZones, leaving the other two lists as they were.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardExclusionZonesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardExclusionZonesClear_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="BoardExclusionZonesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardExclusionZonesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Move is the last list operation, and like the rest it returns void and signals failure
        /// through the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardExclusionZonesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardExclusionZonesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
