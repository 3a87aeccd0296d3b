/*
 * Declares a session-bound WCF service contract for a traceability parameter set. It has the
 * shared reload, association-change and create operations, three bool switches, and a list of
 * strings edited through add, remove, clear, swap and move calls. Each operation after the create
 * pair takes long ids nOid, nParentId and nServerId, and list entries are addressed by int index
 * or key. Two add forms exist, one returning a long and one returning nothing, so callers pick by
 * whether they need that value.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the binding must support sessions, and the contract also inherits
    /// IChannelPing's operations.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IP" +
        "arameterSetTraceability")]
    public interface IParameterSetTraceability : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Int ids limit this form to objects numbered up to 2,147,483,647. Reload_Long covers the
        /// full long range.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message, so the compiler warns without naming a replacement. It is the
        /// only form here taking AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is set here or on the next operation, so both wire names come from the method
        /// names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Ids are long but aid stays int, matching AssociationChanged_Int rather than the
        /// AssociationId form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability Create();
        
        /// <summary>
        /// Takes a full data object as dcInitializeData and returns one of the same type, like
        /// Create does without input.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetTraceability dcInitializeData);
        
        /// <summary>
        /// Each output switch takes one bool, so turning all three on costs three calls, and none
        /// returns the resulting state.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ProcessDataOutput_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ProcessDataOutput_Long(long nOid, long nParentId, long nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SPCDataOutput_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SPCDataOutput_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// The last of the three bool setters, with the same long-id triple and void result as the
        /// other two.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VerificationDataOutput_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VerificationDataOutput_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Add2 is the only operation in this contract that returns a scalar, a long. It is the
        /// only add form here that hands a value back to the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long UserDefinedFieldsAdd2_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Takes the same string as Add2 but returns void. Because string is a reference type, a
        /// null value can be sent as well.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserDefinedFieldsAdd_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Remove picks an entry by int nIndex, while the owning object is named by the long
        /// triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserDefinedFieldsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Clear takes no entry argument and so acts on the whole UserDefinedFields list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserDefinedFieldsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Swap takes two int keys, nKey1 and nKey2, and returns nothing, so a failure comes back
        /// only as the declared fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserDefinedFieldsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Move names a source nKeyFrom and a target nKeyTo and, like every list call here, has a
        /// wire name pinned by Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserDefinedFieldsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserDefinedFieldsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
