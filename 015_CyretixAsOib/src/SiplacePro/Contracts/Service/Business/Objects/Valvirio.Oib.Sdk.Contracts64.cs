/*
 * Declares two session-bound WCF service contracts that clients reach through generated proxies,
 * both extending IChannelPing. ISecurityManager's operations mostly act without any object id,
 * while nearly every ISegment operation names its target by three ids (nOid, nParentId, nServerId)
 * passed on each call. Every operation declares SiplaceProInterfaceFault as its typed fault, so
 * the service may throw FaultException<SiplaceProInterfaceFault> and clients can catch it typed.
 * Most operations come in pairs: an obsolete form with int ids and a form with long ids, and both
 * stay exposed on the wire. Property accessors appear as get_ and set_ methods because WCF
 * operation contracts can only be methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the
    /// channel or host opens. The two string pieces join at compile time into one contract
    /// namespace, which becomes part of every operation's action name, so changing it breaks
    /// clients built against the current value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISecurityM" +
        "anager", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISecurityManager : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Each Name value fixes the operation's wire name separately from the C# method name.
        /// Renaming the C# method is therefore harmless, but editing a Name breaks existing
        /// clients. This getter and the setter below are the two halves of one property, split into
        /// separate calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DBCheckSecurity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_DBCheckSecurity();
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DBCheckSecurity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DBCheckSecurity(bool value);
        
        /// <summary>
        /// Load is published on the wire as LoadFromId and its long twin as LoadFromId_Long.
        /// Obsolete only raises a compiler warning for C# callers and leaves the operation exposed
        /// to clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager Load(int nOid);
        
        /// <summary>
        /// Preferred form of Load, taking a long object id. A caller holding an id above
        /// Int32.MaxValue (2147483647) can only use this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager Load_Long(long nOid);
        
        /// <summary>
        /// LoadNi follows the same int/long split as Load, under its own wire names LoadFromIdNi
        /// and LoadFromIdNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager LoadNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is given, so WCF uses the method name LogonUser as the wire name. The same holds
        /// for every other operation here whose attribute has no Name, which makes those C# names
        /// part of the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword);
        
        /// <summary>
        /// Takes all its input as one string parameter and returns a UserGroup data contract. The
        /// contract itself puts no format on that string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup CreateUserGroup(string bstrParams);
        
        /// <summary>
        /// The privilege check has three forms: this one with the PrivilegeType and AccessRights
        /// types, one taking both as plain int, and one with int values and a long folder id.
        /// spFolder is nullable in all three, so a caller may pass no folder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGranted(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrivilegeType nPrivilege, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.AccessRights nAccess, System.Nullable<int> spFolder);
        
        /// <summary>
        /// Int form of the check above. These operations have no Name, so their distinct C# method
        /// names are what keeps their wire names apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGranted_Int(int nPrivilege, int nAccess, System.Nullable<int> spFolder);
        
        /// <summary>
        /// The only privilege check not marked obsolete. It keeps nPrivilege and nAccess as int and
        /// widens only the folder id to long, so a caller holding PrivilegeType or AccessRights
        /// values must cast them to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsPrivilegeGranted_Int_Long(int nPrivilege, int nAccess, System.Nullable<long> spFolder);
        
        /// <summary>
        /// The ForUser forms take the same privilege, access and folder arguments plus a user id
        /// and password. They split into the same three forms as IsPrivilegeGranted.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGrantedForUser(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrivilegeType nPrivilege, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.AccessRights nAccess, System.Nullable<int> spFolder, string bstrUserID, string bstrPassword);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGrantedForUser_Int(int nPrivilege, int nAccess, System.Nullable<int> spFolder, string bstrUserID, string bstrPassword);
        
        /// <summary>
        /// The only ForUser form not marked obsolete; as with IsPrivilegeGranted_Int_Long, only the
        /// folder id is long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsPrivilegeGrantedForUser_Int_Long(int nPrivilege, int nAccess, System.Nullable<long> spFolder, string bstrUserID, string bstrPassword);
        
        /// <summary>
        /// Neither user getter takes an argument, so the User they return is chosen entirely on the
        /// service side. The two differ only in C# name and wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentUserNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User get_CurrentUserNi();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentUser")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User get_CurrentUser();
        
        /// <summary>
        /// The long twin below has the same empty parameter list and returns long. It is the form
        /// to use in new code, since this one raises an obsolete warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentUserRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CurrentUserRef();
        
        [System.ServiceModel.OperationContractAttribute(Name="get_CurrentUserRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_CurrentUserRef_Long();
        
        /// <summary>
        /// The UserGroups operations take differing parameters: Add takes a nullable int value,
        /// Remove an int index, and Swap and Move two int keys each. Clear takes nothing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsAdd(System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsRemove(int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsClear();
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsSwap(int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsMove(int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// In the _Long forms only the value passed to Add is widened to a nullable long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserGroupsAdd_Long(System.Nullable<long> value);
        
        /// <summary>
        /// Remove, Swap and Move keep int parameters in their _Long forms because they take indexes
        /// and keys rather than object ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserGroupsRemove_Long(int nIndex);
        
        /// <summary>
        /// UserGroupsClear_Long has the same empty signature as UserGroupsClear. The pair differ
        /// only in name and wire name, so choosing this one only avoids the obsolete warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserGroupsClear_Long();
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserGroupsSwap_Long(int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="UserGroupsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void UserGroupsMove_Long(int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// The Privileges operations mirror the UserGroups set one for one: the same parameter
        /// shapes, the same obsolete int forms and the same _Long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesAdd(System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesRemove(int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesClear();
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesSwap(int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesMove(int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// As with UserGroups, only the Add value becomes a nullable long here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrivilegesAdd_Long(System.Nullable<long> value);
        
        /// <summary>
        /// The index and key parameters of Remove, Swap and Move stay int in the _Long forms.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrivilegesRemove_Long(int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrivilegesClear_Long();
        
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrivilegesSwap_Long(int nKey1, int nKey2);
        
        /// <summary>
        /// Any operation added to this interface needs its own OperationContract attribute, or WCF
        /// leaves it out of the contract. It also needs a FaultContract attribute, or it cannot
        /// send the typed fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="PrivilegesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PrivilegesMove_Long(int nKeyFrom, int nKeyTo);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Has the same session requirement and fault type as ISecurityManager. The trailing empty
    /// string adds nothing to the namespace. Targets are named by the nOid, nParentId and nServerId
    /// ids on each call, and setters take the new value as the last parameter.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISegment" +
        "", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ISegment : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Obsolete with no message, so the compiler warning names no replacement.
        /// Nullable&lt;SegmentInfo&gt; shows by the language rules that SegmentInfo is a value
        /// type, so null here means no value rather than a default one.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment CreateInitialized(System.Nullable<int> nSegmentIndex, int objNozzleType, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo> objSegmentInfo);
        
        /// <summary>
        /// Obsolete here precedes FaultContract; attribute order has no effect, so this operation
        /// is exposed and faults like the rest. It takes the int id triple with the new value last.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentPosition")]
        [System.Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OI" +
            "B")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SegmentPosition(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Returns a Segment data contract for the given int id triple. The _Long twin below widens
        /// all three ids, not only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Preferred Reload form; all three ids are long, so a caller must widen every one of them,
        /// not only nOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// AssociationChanged has three forms: this one with the AssociationId type, an int form
        /// and a form with long ids. Across all three, only the object ids widen; the association
        /// id stays AssociationId or int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The only AssociationChanged form not marked obsolete. aid stays int while the three
        /// object ids are long, so a caller holding an AssociationId value must cast it to int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Neither create operation takes an id triple. Create takes nothing, while
        /// CreateWithInitialData takes a whole Segment data contract; both return a Segment.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment dcInitializeData);
        
        /// <summary>
        /// The SegmentIndex setter keeps an int value in both forms; only the three ids become long
        /// in the _Long twin.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentIndex")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentIndex(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentIndex_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SegmentIndex_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Each id width has five NozzleType accessors. Two getters return a NozzleType data
        /// contract, set_NozzleType takes a nullable id, and set_NozzleTypeRef and
        /// get_NozzleTypeRef work with a bare id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The value here is nullable, while get_NozzleTypeRef returns a plain int, so the getter's
        /// result can never be null even after null is passed here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// NozzleType accessors with long ids. In this set, set_NozzleType_Long and
        /// set_NozzleTypeRef_Long take nullable long values, and get_NozzleTypeRef_Long returns
        /// long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// SegmentInfo is offered both as an int and as the SegmentInfo type. The int pair keeps an
        /// int value even in its _Long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SegmentInfo_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SegmentInfo_Int(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentInfo_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentInfo_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This pair and the setter below are the only SegmentInfo accessors not marked obsolete,
        /// because the typed _Long pair further down also carries Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SegmentInfo_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SegmentInfo_Int_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentInfo_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SegmentInfo_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Typed SegmentInfo accessors with int ids. The typed forms for int and for long ids are
        /// both obsolete, so a caller wanting the SegmentInfo type gets a compiler warning either
        /// way.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SegmentInfo")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo get_SegmentInfo(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentInfo")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SegmentInfo(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo value);
        
        /// <summary>
        /// Obsolete with no message, so the warning names no replacement. The route not marked
        /// obsolete is the _Int_Long pair above, which carries the value as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SegmentInfo_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo get_SegmentInfo_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Setter half of the typed long pair. It takes SegmentInfo directly, not nullable as in
        /// CreateInitialized, so a caller must always supply a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SegmentInfo_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_SegmentInfo_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo value);
    }
}
