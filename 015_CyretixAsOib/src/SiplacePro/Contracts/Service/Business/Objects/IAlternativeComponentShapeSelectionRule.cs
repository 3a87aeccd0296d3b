/*
 * Declares the WCF service contract for a single alternative-component-shape selection rule, the
 * kind of object the definitions contract's AddSelectionRule operations return. Beyond the shared
 * Reload, AssociationChanged and Create pattern, it sets the rule's int tag and string value and
 * reads a tag translation back as a string. As in the other contracts, each id-based call has an
 * obsolete int-id version and a long-id version with its own wire name. Failures surface as
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Defines the operations for the siplace proxy class <c>AlternativeComponentShapeSelectionRule</c>.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeCo" +
        "mponentShapeSelectionRule")]
    public partial interface IAlternativeComponentShapeSelectionRule : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Obsolete int-id reload; ids above Int32.MaxValue need Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Explicit Name fixes the wire name, so renaming the method does not change what clients
        /// send.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message; aid is sent as the AssociationId type here.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Wire name comes from the method name, since no Name is given.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long-id counterpart; aid stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Needs no identifiers, so it can be called before any id-based operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule Create();
        
        /// <summary>
        /// dcInitializeData is serialized into the request, so later changes to the caller's
        /// instance do not reach the service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule dcInitializeData);
        
        /// <summary>
        /// Sends the tag as an int; the tag translation is read separately with
        /// get_TagTranslation_Long, not returned by this setter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Tag_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Tag_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id counterpart; value stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Tag_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Tag_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// value is a string and may be null on the wire; the same int tag and string value pair is
        /// what the definitions contract sends in AddSelectionRule and
        /// CheckIfNewSelectionRuleIsUnique.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Value")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_Value(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id counterpart of set_Value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Value_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Value_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// No setter for the translation is declared, so this string can only be read; it takes
        /// only the three identifiers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TagTranslation")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        string get_TagTranslation(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart; returns the same string type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TagTranslation_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_TagTranslation_Long(long nOid, long nParentId, long nServerId);
    }
}
