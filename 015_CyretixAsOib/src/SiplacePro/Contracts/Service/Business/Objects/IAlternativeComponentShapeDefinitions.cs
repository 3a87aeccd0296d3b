/*
 * Declares the WCF service contract through which a client reads and changes an
 * alternative-component-shape-definitions object held by the service. Every operation declared
 * here except Create and CreateWithInitialData first takes nOid, nParentId and nServerId to
 * address the target object. Most operations come in pairs: an int-id version marked obsolete and
 * a long-id version with its own wire name, because a WCF contract cannot publish two operations
 * under one name. Create, CreateWithInitialData and Reload return the data object; the other calls
 * change or query it and return at most a bool, a selection rule or nothing. Any operation may
 * fail with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>
    /// Defines the operations for the siplace proxy class <c>AlternativeComponentShapeDefinitions</c>.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(SessionMode=global::System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeCo" +
        "mponentShapeDefinitions")]
    public partial interface IAlternativeComponentShapeDefinitions : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The obsolete attribute only makes the compiler warn callers built against this
        /// interface; the operation stays in the contract and is still dispatched, so removing it
        /// would break clients that still send the "Reload" operation. Ids above Int32.MaxValue
        /// (2,147,483,647) cannot be passed here and need Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The explicit Name fixes the operation's wire name: renaming the C# method leaves what
        /// clients send unchanged, but changing Name breaks existing clients.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Marked obsolete with no message, so the compiler warning offers callers no replacement;
        /// aid is sent here as the AssociationId type, whereas the _Int variants below send it as a
        /// plain int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so WCF uses the method name AssociationChanged_Int on the wire; the
        /// suffix keeps it distinct from AssociationChanged above, since two operations in one
        /// contract cannot share a name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long-id counterpart; only the three identifiers widen to long, and aid stays int as in
        /// the obsolete version.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// One of only two operations in this contract that take no identifiers, so a data object
        /// can be obtained here before any id-based call is made.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions Create();
        
        /// <summary>
        /// Like every WCF argument, dcInitializeData is serialized into the request message, so
        /// later changes to the caller's instance do not reach the service, and the returned object
        /// is a separate instance read from the reply.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions dcInitializeData);
        
        /// <summary>
        /// shapeToAdd is int?, so a null shape can be put on the wire; the bool comes back in the
        /// reply, while failures arrive as a SiplaceProInterfaceFault instead of a false result.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool AddAlternative(int nOid, int nParentId, int nServerId, int? shapeToAdd);
        
        /// <summary>
        /// Long-id counterpart; shapeToAdd widens to long? along with the identifiers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddAlternative_Long(long nOid, long nParentId, long nServerId, long? shapeToAdd);
        
        /// <summary>
        /// Variant of AddAlternative that also sends an int tag and a string value; the _Int suffix
        /// keeps its wire name distinct from the other add operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool AddAlternative2_Int(int nOid, int nParentId, int nServerId, int? shapeToAdd, int tag, string value);
        
        /// <summary>
        /// Only the ids and shapeToAdd widen to long; tag stays int and value stays string, in the
        /// same argument order as the obsolete version, so callers can switch by changing only the
        /// id types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddAlternative2_Int_Long(long nOid, long nParentId, long nServerId, long? shapeToAdd, int tag, string value);
        
        /// <summary>
        /// Mirrors AddAlternative with a nullable shape to remove, and has the same int-id limit as
        /// the other obsolete operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool RemoveAlternative(int nOid, int nParentId, int nServerId, int? shapeToRemove);
        
        /// <summary>
        /// Long-id counterpart; shapeToRemove widens to long?.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveAlternative_Long(long nOid, long nParentId, long nServerId, long? shapeToRemove);
        
        /// <summary>
        /// The only operations in this contract that return an
        /// AlternativeComponentShapeSelectionRule data object; that rule's own setters are on the
        /// separate IAlternativeComponentShapeSelectionRule contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule AddSelectionRule_Int(int nOid, int nParentId, int nServerId, int? shapeTarget, int tag, string value);
        
        /// <summary>
        /// Long-id counterpart; shapeTarget widens to long?, while tag stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule AddSelectionRule_Int_Long(long nOid, long nParentId, long nServerId, long? shapeTarget, int tag, string value);
        
        /// <summary>
        /// Identifies the rule to remove by a shape and a tag, not by position, unlike
        /// SelectionRulesRemove on the description contract, which takes nIndex.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool RemoveSelectionRule_Int(int nOid, int nParentId, int nServerId, int? shape, int tag);
        
        /// <summary>
        /// Long-id counterpart; shape widens to long?, tag stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveSelectionRule_Int_Long(long nOid, long nParentId, long nServerId, long? shape, int tag);
        
        /// <summary>
        /// compShape is an out parameter, so WCF carries it back in the reply together with the
        /// bool result: the caller gets both in one round trip, and nothing is sent for it in the
        /// request.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool CheckIfNewSelectionRuleIsUnique_Int(int nOid, int nParentId, int nServerId, int tag, string value, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape compShape);
        
        /// <summary>
        /// Long-id counterpart; unlike AddSelectionRule, no shape argument is sent, only tag and
        /// value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool CheckIfNewSelectionRuleIsUnique_Int_Long(long nOid, long nParentId, long nServerId, int tag, string value, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape compShape);
        
        /// <summary>
        /// Named like a property setter but declared as an ordinary operation, so it can carry the
        /// three identifiers; value travels as a plain int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_AlternativeSelectionMode_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_AlternativeSelectionMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id counterpart; value stays int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_AlternativeSelectionMode_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AlternativeSelectionMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sends value as a bool and returns nothing, so the new state has to be read back with
        /// Reload_Long.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_UseAlternatives")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_UseAlternatives(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id counterpart of set_UseAlternatives.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_UseAlternatives_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseAlternatives_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Takes a key1 and a value1, both nullable; together with the Remove and Clear operations
        /// after it, this group is repeated below with long ids.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);
        
        /// <summary>
        /// Takes only key1, so the entry is addressed by its key, not by its value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesRemove(int nOid, int nParentId, int nServerId, int? key1);
        
        /// <summary>
        /// Takes no argument beyond the three identifiers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart; key1 and value1 widen to long?.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesAdd_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);
        
        /// <summary>
        /// Long-id counterpart; key1 widens to long?.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesRemove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesRemove_Long(long nOid, long nParentId, long nServerId, long? key1);
        
        /// <summary>
        /// Long-id counterpart of AlternativeComponentShapesClear.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="AlternativeComponentShapesClear_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AlternativeComponentShapesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
