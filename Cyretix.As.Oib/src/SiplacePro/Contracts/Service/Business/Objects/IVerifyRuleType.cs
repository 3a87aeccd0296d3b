/*
 * Declares a session-bound WCF service contract for a rule type object on a server, addressed by
 * the object, parent and server id triple. It offers the same reload, create and
 * association-change operations as the other business contracts here, plus accessors for one
 * BarcodeRule reference. The get_ and set_ names stand in for a property, since WCF contracts
 * expose only methods. Every operation declares SiplaceProInterfaceFault as its typed fault.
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
    ///Interface to the Business Object Definition: VerifyRuleType
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerifyRule" +
        "Type", SessionMode=SessionMode.Required)]
    public interface IVerifyRuleType : IChannelPing
    {
            
        /// <summary>
        /// Contract namespaces are fixed strings split across lines; both parts must stay as they
        /// are or clients no longer match.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VerifyRuleType Reload(int nOid, int nParentId, int nServerId);
            
        /// <summary>
        /// Long-id reload; its separate wire name lets it sit beside the obsolete int overload in
        /// one contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerifyRuleType Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete without a message; AssociationChanged_Int_Long is the variant here that is not
        /// marked obsolete.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
            
        /// <summary>
        /// No Name is set, so the method name itself becomes the operation name.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Mixes long object ids with an int association id.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
            
        /// <summary>
        /// Makes a new rule type without any id triple or seed data.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerifyRuleType Create();
            
        /// <summary>
        /// Seeds the new object from the argument; read the returned instance for the server's
        /// values.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerifyRuleType CreateWithInitialData(VerifyRuleType dcInitializeData);
            
        /// <summary>
        /// Same pattern as VerificationItem: a getter with the Ni suffix, a plain getter, a setter
        /// by value, and a setter and getter by reference.
        /// </summary>
        [OperationContract(Name="get_BarcodeRuleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBarcodeRule get_BarcodeRuleNi_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// Returns the referenced barcode rule as a full PrinterBarcodeRule data object rather than
        /// as an id.
        /// </summary>
        [OperationContract(Name="get_BarcodeRule_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterBarcodeRule get_BarcodeRule_Long(long nOid, long nParentId, long nServerId);
            
        /// <summary>
        /// The setter takes an id, not a PrinterBarcodeRule, so setting and getting this value use
        /// different types.
        /// </summary>
        [OperationContract(Name="set_BarcodeRule_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeRule_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
            
        /// <summary>
        /// Null is allowed by the signature for the coupler identifier.
        /// </summary>
        [OperationContract(Name="set_BarcodeRuleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeRuleRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
            
        /// <summary>
        /// Pairs with set_BarcodeRuleRef_Long, but the non-nullable return type has no way to
        /// express the null that setter accepts.
        /// </summary>
        [OperationContract(Name="get_BarcodeRuleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BarcodeRuleRef_Long(long nOid, long nParentId, long nServerId);
    }
}

#pragma warning restore 1591
