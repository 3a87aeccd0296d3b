/*
 * Declares a session-bound WCF service contract for a verification rules object held on a server,
 * which every per-object call addresses through the triple of object id, parent id and server id.
 * Clients reload or create the object, report association changes, and edit two ordered rule
 * lists, VerifyRules and UnVerifyRules, each through the same add, remove, clear, swap and move
 * operations. Every operation declares SiplaceProInterfaceFault, so a server-side failure reaches
 * the client as a typed FaultException of that type. The int-identifier overloads are marked
 * obsolete in favour of long ones, and the contract also inherits the ping operations of
 * IChannelPing.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    ///Interface to the Business Object Definition: VerificationRules
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerificat" +
        "ionRules", SessionMode=SessionMode.Required)]
    public interface IVerificationRules : IChannelPing
    {
            
        /// <summary>
        /// Each service contract requires a session, so a binding without session support fails
        /// when the channel is opened.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VerificationRules Reload(int nOid, int nParentId, int nServerId);
            
        /// <summary>
        /// Returns the object's current data for the long id triple; the distinct wire name keeps
        /// it apart from the int overload, because operation names within one WCF contract must be
        /// unique even when C# allows overloads.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationRules Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message, so callers get a warning but no pointer to a replacement; the
        /// _Int variants below carry the association id as a plain int instead.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
            
        /// <summary>
        /// With no Name given, WCF uses the method name itself as the operation name on the wire.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the only association notification here that is not obsolete; its object ids are
        /// long but the association id stays an int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
            
        /// <summary>
        /// Takes no identifiers, so the new object is not tied to any existing id triple when the
        /// call is made.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationRules Create();
            
        /// <summary>
        /// The argument seeds the new object; the returned instance is what the server sends back,
        /// so its values can differ from the argument's.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationRules CreateWithInitialData(VerificationRules dcInitializeData);

        /// <summary>
        /// Adds the rule by its identifier; the signature allows null.
        /// </summary>
        [OperationContract(Name="VerifyRulesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerifyRulesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
            
        /// <summary>
        /// Removes by position in the list, not by rule identifier.
        /// </summary>
        [OperationContract(Name="VerifyRulesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerifyRulesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
            
        /// <summary>
        /// Empties the whole VerifyRules list in one call, with no index or key arguments.
        /// </summary>
        [OperationContract(Name="VerifyRulesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerifyRulesClear_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// Swap and move take int keys, while the list owner is addressed by long identifiers.
        /// </summary>
        [OperationContract(Name="VerifyRulesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerifyRulesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
            
        /// <summary>
        /// The arguments are ordered from and to, so swapping them changes the result, unlike a
        /// swap of two keys.
        /// </summary>
        [OperationContract(Name="VerifyRulesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VerifyRulesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
            
        /// <summary>
        /// The UnVerifyRules operations mirror the VerifyRules ones but act on a second, separate
        /// list.
        /// </summary>
        [OperationContract(Name="UnVerifyRulesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnVerifyRulesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
            
        /// <summary>
        /// Removes from the UnVerifyRules list by position, as VerifyRulesRemove_Long does for its
        /// own list.
        /// </summary>
        [OperationContract(Name="UnVerifyRulesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnVerifyRulesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
            
        /// <summary>
        /// Clears only UnVerifyRules; VerifyRules is left as it was.
        /// </summary>
        [OperationContract(Name="UnVerifyRulesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnVerifyRulesClear_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// Exchanges two entries of UnVerifyRules, using int keys as the VerifyRules swap does.
        /// </summary>
        [OperationContract(Name="UnVerifyRulesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnVerifyRulesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
            
        /// <summary>
        /// Moves an UnVerifyRules entry from nKeyFrom to nKeyTo; as with VerifyRules, the argument
        /// order sets the direction.
        /// </summary>
        [OperationContract(Name="UnVerifyRulesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UnVerifyRulesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}

#pragma warning restore 1591
