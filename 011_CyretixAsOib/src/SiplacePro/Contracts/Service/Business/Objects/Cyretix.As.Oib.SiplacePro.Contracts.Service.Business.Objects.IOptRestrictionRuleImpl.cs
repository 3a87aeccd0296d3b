/*
 * Declares the WCF service contract through which a client reads and writes the fields of one
 * OptRestrictionRule object part held by the service. Apart from the three create operations,
 * every operation names its target by the ids nOid, nParentId and nServerId, so the client passes
 * only these ids, and each get or set is a separate service call. Create, CreateWithInitialData
 * and CreateInitialized return an OptRestrictionRule data contract, and Reload fetches one again
 * by its ids. Every operation declares SiplaceProInterfaceFault as its typed fault, so service
 * errors reach WCF clients as FaultException of that type. Several members come in pairs: an
 * obsolete form typed with an enum and a current _Int form that passes the same argument as a
 * plain int.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// Because SessionMode is Required, WCF refuses to open a host or channel for this contract
    /// over a binding without session support, such as BasicHttpBinding, and all calls made through
    /// one channel share one session. The Namespace value becomes part of every action and message
    /// name, so changing it breaks clients built against the current value. Each OperationContract
    /// Name must also stay unique within the contract, because WCF rejects duplicate operation
    /// names when it builds the contract description.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptRestrictionRule")]
    public interface IOptRestrictionRule {
        
        /// <summary>
        ///Create a new OptRestrictionRule object part instance and set the initial value
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule CreateInitialized(
                    int objOptRestrictionObject, 
                    Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleAction> objActionBind, 
                    int objOptRestrictionTarget, 
                    Nullable<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleSubTarget> objSubTarget, 
                    Nullable<int> nRuleNoRef, 
                    int objRestrictionTargetExt, 
                    int objRestrictionObjectExt) ;
        
        /// <summary>
        ///Reload action discarding all local changes and set new object identifier
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        ///Called after all associations are changed (can be used for complex business logic)
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid) ;
        
        /// <summary>
        /// Declared without a Name, so WCF takes the operation name from the method name
        /// AssociationChanged_Int, and renaming the method changes the wire contract. It passes aid
        /// as an int, where the obsolete AssociationChanged passes an AssociationId value. Like
        /// that form, it addresses the object by the same three ids as the getters and setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        
        /// <summary>
        ///Create a new OptRestrictionRule object part instance.
        ///The service is responsible for assigning an object identifier for the new instance.
        ///Create is only called on root objects. Create does not call Reload.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule Create();
        
        /// <summary>
        ///Create a new OptRestrictionRule object part instance with the given initialization data and copy this data to the object.
        ///The service is responsible for assigning an object identifier for the new instance.
        ///Create is only called on root objects. Create does not call Reload.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule CreateWithInitialData(
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule dcInitializeData);
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptRestrictionObject(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> value) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionBind_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ActionBind_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionBind")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_ActionBind(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleAction value);
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionTarget")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptRestrictionTarget(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> value) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTarget_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubTarget_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTarget")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_SubTarget(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleSubTarget value);
        
        /// <summary>
        /// Reads the status as a plain int. Together with set_Status_Int below, this is the status
        /// pair without the Obsolete attribute. The get_Status and set_Status forms use
        /// OptRestrictionRuleStatus instead, and any call to them draws a compiler warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Status_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Status_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value) ;
        
        /// <summary>
        /// Enum-typed counterpart of get_Status_Int. System.Obsolete without arguments only raises
        /// a warning, not an error, so existing callers still build and the operation stays exposed
        /// under its own Name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_Status(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_Status(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus value);
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_RuleNoRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RuleNoRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value) ;
        
        /// <summary>
        /// StatusExt has only getters in this contract, this int form and the obsolete enum form
        /// below. Clients can therefore read it but not write it through this interface. Its enum
        /// form returns the same OptRestrictionRuleStatus type as get_Status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StatusExt_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        /// Obsolete enum-typed form of get_StatusExt_Int. Because it keeps its own operation Name,
        /// removing it would also remove that operation from the wire contract for any client still
        /// calling it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_StatusExt(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// The restriction object type is read-only here, like the target type below, since neither
        /// has a setter in this contract. Both obsolete forms return ObjectServerType from the
        /// Data.Types namespace, not the Business.Types namespace that holds the rule's own enums.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RestrictionObjectType_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        /// Obsolete enum form of get_RestrictionObjectType_Int, returning ObjectServerType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionObjectType(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Int form of the restriction target type, with the same read-only shape as
        /// get_RestrictionObjectType_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RestrictionTargetType_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        /// Obsolete enum form of get_RestrictionTargetType_Int, also returning ObjectServerType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionTargetType(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Returns a plain int with no _Int twin, no enum form and no setter, so row numbers can
        /// only be read through this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RowNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RowNumber(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        /// Returns a string, not an int, so callers must not assume it parses as a number. As a
        /// reference-typed result it can also arrive as null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConflictNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_ConflictNumber(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <summary>
        /// SubTargetExt is the only string property here with both a getter and a setter
        /// (set_SubTargetExt). The enum-typed SubTarget can be written through set_SubTarget_Int or
        /// set_SubTarget, but this contract offers no getter for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_SubTargetExt(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubTargetExt(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value) ;
        
        /// <summary>
        /// Returns a string array, and the contract has no setter or add and remove operations for
        /// it, so clients can only read this list. An array result can arrive as null as well as
        /// empty, so callers should handle both.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetList")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string[] get_SubTargetList(
                    int nOid, 
                    int nParentId, 
                    int nServerId) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionTargetExt(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> value) ;
        
        /// <remarks>
        /// Set {@link Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleFlags} flag only if changed.
        /// </remarks>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionObjectExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionObjectExt(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Nullable<int> value) ;
    }
}
