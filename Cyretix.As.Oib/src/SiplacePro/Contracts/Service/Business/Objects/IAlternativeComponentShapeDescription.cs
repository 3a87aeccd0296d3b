/*
 * Declares the session-bound WCF service contract for an alternative component shape description
 * object. Its operations reload the object, report association changes, create it, and add, remove
 * by index, clear, swap and move entries of its SelectionRules collection. Apart from the two
 * create operations, every call is aimed by the nOid, nParentId, nServerId triple. Each collection
 * operation comes as an Obsolete int-identifier version paired with a long-identifier version
 * under its own wire name.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using BOContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Because of SessionMode.Required, only a session-capable binding can host or call this
    /// contract.
    /// </summary>
    [ServiceContract(Namespace="http://placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects" +
        "/IAlternativeComponentShapeDescription", SessionMode=SessionMode.Required)]
    public interface IAlternativeComponentShapeDescription : IChannelPing
    {
        /// <summary>
        /// Reload and Reload_Long need their explicit names, since WCF does not allow two
        /// operations of one contract to share a name.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BOContracts.AlternativeComponentShapeDescription Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDescription Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This typed-association variant is Obsolete without a message. The _Int and _Int_Long
        /// variants below send the association as a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and CreateWithInitialData are the only operations here without the identifier
        /// triple, and neither has a long variant.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDescription Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDescription CreateWithInitialData(BOContracts.AlternativeComponentShapeDescription dcInitializeData);
        
        /// <summary>
        /// The entry to add is sent as a nullable number rather than as a data contract, so null
        /// may be passed. It is a nullable long in the _Long form.
        /// </summary>
        [OperationContract(Name="SelectionRulesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="SelectionRulesAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SelectionRulesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// The removal is addressed by nIndex, which stays int even in the _Long form; only the
        /// identifier triple widens to long.
        /// </summary>
        [OperationContract(Name="SelectionRulesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContract(Name="SelectionRulesRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SelectionRulesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// This takes nothing beyond the identifier triple and returns nothing.
        /// </summary>
        [OperationContract(Name="SelectionRulesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="SelectionRulesClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SelectionRulesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// nKey1 and nKey2 identify the two entries to exchange. Like nIndex, they remain int in
        /// the _Long overload.
        /// </summary>
        [OperationContract(Name="SelectionRulesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContract(Name="SelectionRulesSwap_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SelectionRulesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom gives the entry to move and nKeyTo its destination; both are int in either
        /// form.
        /// </summary>
        [OperationContract(Name="SelectionRulesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        [OperationContract(Name="SelectionRulesMove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void SelectionRulesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
