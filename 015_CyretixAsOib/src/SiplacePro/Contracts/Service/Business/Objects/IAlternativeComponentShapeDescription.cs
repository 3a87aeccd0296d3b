/*
 * Declares the WCF service contract for an alternative-component-shape-description object,
 * following the same Reload, AssociationChanged, Create and CreateWithInitialData pattern as the
 * definitions contract. Its other operations manage a list of selection rules: add by value, and
 * remove, swap and move by int position, plus clear. Each list operation has an obsolete int-id
 * form and a long-id form with a _Long wire name, and only the identifiers and the added value
 * widen; index and key arguments stay int in both forms. SessionMode.Required means the contract
 * can only be used over a binding that supports sessions.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Defines the operations for the siplace proxy class <c>AlternativeComponentShapeDescription</c>.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeCo" +
        "mponentShapeDescription")]
    public partial interface IAlternativeComponentShapeDescription : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Obsolete int-id reload; ids above Int32.MaxValue need Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Explicit Name fixes the wire name, so it must stay "Reload_Long" for existing clients to
        /// keep working.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete with no message; aid is sent as the AssociationId type, unlike the int aid of
        /// the two variants below.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Takes its wire name from the method name, since no Name is given.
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription Create();
        
        /// <summary>
        /// dcInitializeData is serialized into the request, so the returned object is a separate
        /// instance.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription dcInitializeData);
        
        /// <summary>
        /// value is int?, so a null entry can be sent; the rule is passed by value here, while the
        /// remove, swap and move operations address rules by position.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesAdd(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// Addressed by nIndex, an int position, not by the value passed to SelectionRulesAdd.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Takes no argument beyond the three identifiers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// nKey1 and nKey2 are two positions to exchange; compare SelectionRulesMove, which takes a
        /// source and a target position.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesSwap")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom and nKeyTo are int positions in the same list as the other operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesMove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SelectionRulesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long-id counterpart; value widens to long?.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesAdd_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// nIndex stays int although the ids are long, so positions are limited to the Int32 range.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesRemove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Long-id counterpart of SelectionRulesClear.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesClear_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart; nKey1 and nKey2 stay int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesSwap_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-id counterpart; nKeyFrom and nKeyTo stay int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="SelectionRulesMove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SelectionRulesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
