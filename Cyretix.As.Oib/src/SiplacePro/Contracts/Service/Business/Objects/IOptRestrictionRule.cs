/*
 * Declares the WCF service contract a client uses to work with optimization restriction rules on a
 * SiplacePro service: creating a rule, reloading it, reporting association changes, and reading or
 * writing single properties. Each per-object operation names its rule by the triple of object id,
 * parent id and server id, and the caller must pass that triple on every call. Most operations
 * come as an obsolete form with int ids and a current _Long form with long ids. Several also split
 * into a raw int form and an enum-typed form, and every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the channel or host is opened, any binding that
    /// cannot carry a session, so all calls through one proxy run in one session. The Namespace is
    /// one constant built from two joined literals. It forms part of each operation's default SOAP
    /// action, so changing it changes every action and breaks clients built against the current
    /// value. Inheriting IChannelPing adds that interface's operations to this same contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOptRestrictionRul" +
        "e")]
    public interface IOptRestrictionRule : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete with no message and with no long-id counterpart in this contract. Create or
        /// CreateWithInitialData are the non-obsolete ways to make a rule here. Object and target
        /// references travel as plain int, while action, sub-target and rule number are nullable,
        /// so a caller can send null for any of those three.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule CreateInitialized(int objOptRestrictionObject, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleAction> objActionBind, int objOptRestrictionTarget, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleSubTarget> objSubTarget, System.Nullable<int> nRuleNoRef, int objRestrictionTargetExt, int objRestrictionObjectExt);
        
        /// <summary>
        /// Takes int ids, so it cannot address an OID above int.MaxValue (2,147,483,647). A rule
        /// with OID 3,000,000,000 can only be reached through Reload_Long. Marking a member
        /// Obsolete only raises a compiler warning at each call site; the call still builds and
        /// runs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the rule as an OptRestrictionRule data contract rebuilt from the identity
        /// triple. The Name attribute fixes the operation name on the wire, so renaming the C#
        /// method alone leaves clients compatible, while changing Name breaks them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The association is passed as the AssociationId type. AssociationChanged_Int and
        /// AssociationChanged_Int_Long carry the same argument as a plain int instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// This operation has no Name argument, so its wire name is taken from the method name
        /// itself. Renaming this C# method therefore changes the contract and breaks existing
        /// clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the current form of AssociationChanged. Only the ids are widened to long; the
        /// association stays an int. Like the operation above, it takes its wire name from the
        /// method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a new rule as a data contract. The caller can then read
        /// the identity triple from it to use with the per-property operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule Create();
        
        /// <summary>
        /// Sends a whole OptRestrictionRule data contract as the starting values and returns the
        /// created rule. The returned object, not dcInitializeData, reflects what the service
        /// stored.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule dcInitializeData);
        
        /// <summary>
        /// The value is a nullable int reference, so null can be sent. The _Long form widens both
        /// the ids and this reference to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptRestrictionObject(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Both the identity triple and the referenced object are long here. A reference such as
        /// 3,000,000,000 fits only in this form, not in the int one above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionObject_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptRestrictionObject_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Takes the action as a raw int rather than as OptRestrictionRuleAction. A caller can send
        /// a number without the enum type, and the contract places no range check on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionBind_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ActionBind_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Current form for setting the action by number. The contract has no long-id variant that
        /// takes the OptRestrictionRuleAction enum, so enum-typed callers on long ids must convert
        /// to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionBind_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ActionBind_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Enum-typed action setter, obsolete like the other int-id forms. Its value crosses the
        /// wire as an enum member, so it must be a value the enum defines.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ActionBind")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ActionBind(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleAction value);
        
        /// <summary>
        /// Nullable int reference to the restriction target, mirroring set_OptRestrictionObject for
        /// the target side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionTarget")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptRestrictionTarget(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Long-id form of the target setter; the target reference itself is also widened to a
        /// nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OptRestrictionTarget_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OptRestrictionTarget_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Sets the sub-target from a raw int instead of OptRestrictionRuleSubTarget. It follows
        /// the same int and enum split as the action setters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTarget_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubTarget_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Current numeric sub-target setter. As with the action, no long-id enum-typed sub-target
        /// setter exists in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTarget_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubTarget_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Enum-typed sub-target setter, only available with int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTarget")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubTarget(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleSubTarget value);
        
        /// <summary>
        /// Returns the status as a plain int, the numeric twin of get_Status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Status_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Status_Long is marked obsolete, so this int-returning long-id form is the
        /// non-obsolete way to read the status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Status_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the status as a raw int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Status_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// get_Status_Long and set_Status_Long are both obsolete, so this is the non-obsolete
        /// status writer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Status_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns the status as an OptRestrictionRuleStatus enum for an int-id rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_Status(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete without a message, although it already uses long ids. Callers get a compiler
        /// warning and can switch to get_Status_Int_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Status_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_Status_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Enum-typed status writer for int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Status(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus value);
        
        /// <summary>
        /// Obsolete without a message, like get_Status_Long. set_Status_Int_Long carries the same
        /// status as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Status_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_Status_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus value);
        
        /// <summary>
        /// Unlike nRuleNoRef in CreateInitialized, this value is a non-nullable int, so it cannot
        /// send null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RuleNoRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RuleNoRef(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long-id form of the rule-number setter; the rule number itself stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RuleNoRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RuleNoRef_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns the extended status as a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StatusExt_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Non-obsolete reader for the extended status, returning an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StatusExt_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The return type is the same OptRestrictionRuleStatus enum used by get_Status.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_StatusExt(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete without a message, so get_StatusExt_Int_Long is the unmarked long-id reader for
        /// this value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StatusExt_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OptRestrictionRuleStatus get_StatusExt_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the restriction object's type as a plain int instead of ObjectServerType. This
        /// contract has no setter for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionObjectType_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Non-obsolete int-returning reader for the restriction object's type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RestrictionObjectType_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the restriction object's type as ObjectServerType, for int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionObjectType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete without a message; get_RestrictionObjectType_Int_Long reads the same value as
        /// an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionObjectType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionObjectType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Target-side counterpart of get_RestrictionObjectType_Int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RestrictionTargetType_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Non-obsolete int-returning reader for the restriction target's type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RestrictionTargetType_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the restriction target's type as ObjectServerType, for int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionTargetType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete without a message, like the other enum-returning _Long readers in this
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RestrictionTargetType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_RestrictionTargetType_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Read-only in this contract; no matching setter is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RowNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RowNumber(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_RowNumber; the row number itself is an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RowNumber_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RowNumber_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the conflict number as a string, not as a numeric type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConflictNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_ConflictNumber(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_ConflictNumber, also read-only here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConflictNumber_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_ConflictNumber_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The extended sub-target is text, unlike the enum or int sub-target set by set_SubTarget.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_SubTargetExt(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reads the extended sub-target text for a long-id rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetExt_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_SubTargetExt_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the extended sub-target as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubTargetExt(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Long-id writer paired with get_SubTargetExt_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubTargetExt_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubTargetExt_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Returns the sub-targets as a string array. The contract has no setter for the list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string[] get_SubTargetList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_SubTargetList.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SubTargetList_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string[] get_SubTargetList_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Nullable int reference, so null can be sent. It is the extended target also passed as
        /// objRestrictionTargetExt to CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionTargetExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionTargetExt(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Widens both the ids and the extended target reference to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionTargetExt_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionTargetExt_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Extended-object counterpart of set_RestrictionTargetExt, matching
        /// objRestrictionObjectExt in CreateInitialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionObjectExt")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RestrictionObjectExt(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Long-id form; the extended object reference becomes a nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RestrictionObjectExt_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RestrictionObjectExt_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    }
}
