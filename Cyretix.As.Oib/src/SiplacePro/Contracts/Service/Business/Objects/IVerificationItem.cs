/*
 * Declares the WCF service contract for a VerificationItem, using the same pattern as the
 * attribute contract: reload, create and association-change calls, with each existing object
 * addressed by object id, parent id and server id. It adds get and set operations for two linked
 * objects, a PrinterVerificationItemDefinition and a PrinterVerificationItemRuleSet, and a setter
 * for Mode. SessionMode.Required means the binding must support sessions, and every operation can
 * fail with a SiplaceProInterfaceFault. Of the old int-id operations, only the Obsolete ones
 * remain, and no new int-only accessors exist.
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
    ///Interface to the Business Object Definition: VerificationItem
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerificat" +
        "ionItem", SessionMode=SessionMode.Required)]
    public interface IVerificationItem : IChannelPing
    {
            
        /// <summary>
        /// This is the int-id form, kept only under the Obsolete mark. New callers should use
        /// Reload_Long, which takes the same three ids as long.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VerificationItem Reload(int nOid, int nParentId, int nServerId);
            
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationItem Reload_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
            
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the current association-change call. The ids are long, but the association id
        /// stays an int, and WCF takes the operation name from the method because no Name is given.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
            
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationItem Create();
            
        /// <summary>
        /// Takes a whole VerificationItem as its starting data and returns the resulting object,
        /// where Create starts with no input at all.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationItem CreateWithInitialData(VerificationItem dcInitializeData);
            
        /// <summary>
        /// The Ni and plain getters share a signature and return type, so a caller can tell them
        /// apart only by the operation name. Each returns the whole linked definition object,
        /// whereas get_VerificationItemDefinitionRef_Long returns a long.
        /// </summary>
        [OperationContract(Name="get_VerificationItemDefinitionNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterVerificationItemDefinition get_VerificationItemDefinitionNi_Long(long nOid, long nParentId, long nServerId);
            
        [OperationContract(Name="get_VerificationItemDefinition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterVerificationItemDefinition get_VerificationItemDefinition_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// Both the value setter and the Ref setter take a nullable long as the linked object's id.
        /// Null is allowed by the signature, but what it does is decided by the service.
        /// </summary>
        [OperationContract(Name="set_VerificationItemDefinition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerificationItemDefinition_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
            
        [OperationContract(Name="set_VerificationItemDefinitionRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerificationItemDefinitionRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
            
        /// <summary>
        /// Returns the linked definition's reference as a plain long, not nullable, so the contract
        /// offers no null result for a missing link.
        /// </summary>
        [OperationContract(Name="get_VerificationItemDefinitionRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_VerificationItemDefinitionRef_Long(long nOid, long nParentId, long nServerId);
            
        [OperationContract(Name="get_VerificationItemRuleSetNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet get_VerificationItemRuleSetNi_Long(long nOid, long nParentId, long nServerId);
            
        [OperationContract(Name="get_VerificationItemRuleSet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterVerificationItemRuleSet get_VerificationItemRuleSet_Long(long nOid, long nParentId, long nServerId);
            
        [OperationContract(Name="set_VerificationItemRuleSet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerificationItemRuleSet_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
            
        /// <summary>
        /// This setter mirrors the definition setters but acts on the rule-set link. It names its
        /// parameter nCouplerOid, and the Ref getter below reads the same link back as a long.
        /// </summary>
        [OperationContract(Name="set_VerificationItemRuleSetRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VerificationItemRuleSetRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
            
        [OperationContract(Name="get_VerificationItemRuleSetRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_VerificationItemRuleSetRef_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// Mode travels as a plain int, and no getter for it is declared in this contract. A caller
        /// must use Reload_Long to see the stored value.
        /// </summary>
        [OperationContract(Name="set_Mode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Mode_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}

#pragma warning restore 1591
