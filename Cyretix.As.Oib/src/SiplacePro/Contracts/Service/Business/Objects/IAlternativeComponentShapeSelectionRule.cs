/*
 * Declares the session-bound WCF service contract for one alternative component shape selection
 * rule. Its operations reload or create the rule, report association changes, set its tag and
 * string value, and read a tag translation string. Each call on an existing rule takes the nOid,
 * nParentId, nServerId triple and has an Obsolete int-identifier form next to a long-identifier
 * form.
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
    /// SessionMode.Required means a binding without sessions cannot carry this contract.
    /// </summary>
    [ServiceContract(Namespace="http://placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects" +
        "/IAlternativeComponentShapeSelectionRule", SessionMode=SessionMode.Required)]
    public interface IAlternativeComponentShapeSelectionRule : IChannelPing
    {
        /// <summary>
        /// Reload returns the rule's data contract for the given triple, and the explicit names
        /// keep it distinct from Reload_Long.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BOContracts.AlternativeComponentShapeSelectionRule Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeSelectionRule Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// As on the other object contracts, this variant takes the typed AssociationId and is
        /// Obsolete without a message.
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
        /// The two create operations take no identifier triple, and CreateWithInitialData sends a
        /// caller-filled rule data contract.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeSelectionRule Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeSelectionRule CreateWithInitialData(BOContracts.AlternativeComponentShapeSelectionRule dcInitializeData);
        
        /// <summary>
        /// The tag is an int in both forms; set_Tag_Int and set_Tag_Int_Long differ only in the
        /// width of the identifier triple.
        /// </summary>
        [OperationContract(Name="set_Tag_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Tag_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContract(Name="set_Tag_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Tag_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// value is a string, and the contract itself sets no length or null rule on it.
        /// </summary>
        [OperationContract(Name="set_Value")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Value(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_Value_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Value_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// This is a read-only call that takes nothing but the identifier triple and returns a
        /// string.
        /// </summary>
        [OperationContract(Name="get_TagTranslation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_TagTranslation(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// This is the long-identifier form, needed for any rule whose identifiers exceed
        /// int.MaxValue.
        /// </summary>
        [OperationContract(Name="get_TagTranslation_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_TagTranslation_Long(long nOid, long nParentId, long nServerId);
    }
}
