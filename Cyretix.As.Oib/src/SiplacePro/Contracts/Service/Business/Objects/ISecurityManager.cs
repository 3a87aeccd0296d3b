/*
 * Declares the WCF service contract through which a client works with the security manager object.
 * It covers reading and setting a database security flag, loading the manager by id, logging a
 * user on, creating a user group and checking privileges. It also covers reading the current user
 * and editing the user group and privilege lists. The contract requires a session, so a proxy's
 * calls all go over one sessionful channel. Most operations come in pairs: an int-id form marked
 * Obsolete and a _Long form that takes 64-bit ids.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required lets the contract be hosted only on a binding that supports sessions,
    /// and WCF rejects the endpoint otherwise. The Namespace and each operation's name together
    /// form the action a client sends, so changing either breaks clients built against the current
    /// values. Operations inherited from IChannelPing are part of this contract too.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISecurityManager")]
    public interface ISecurityManager : IChannelPing {
        
        // Get/Set property accessors
        [OperationContract(Name="get_DBCheckSecurity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_DBCheckSecurity();
        
        /// <summary>
        /// OperationContract cannot be put on a property, so the flag is split into get_ and set_
        /// operations. The explicit Name keeps the wire name fixed even if the C# method is
        /// renamed.
        /// </summary>
        [OperationContract(Name="set_DBCheckSecurity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DBCheckSecurity(bool value);
        
        /// <summary>
        /// Callers over the wire invoke LoadFromId, not Load, because Name replaces the method name
        /// as the operation name. Obsolete only raises a compiler warning at call sites, and the
        /// operation stays in the contract and callable.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SecurityManager Load(int nOid);
        
        /// <summary>
        /// Only this form can carry ids above int.MaxValue, since the int overload cannot express
        /// them.
        /// </summary>
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SecurityManager Load_Long(long nOid);
        
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SecurityManager LoadNi(int nOid);
        
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SecurityManager LoadNi_Long(long nOid);
        
        // Methods and functions
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword);
        
        /// <summary>
        /// Takes all of its parameters as one string and returns the new group as a data object.
        /// Because SiplaceProInterfaceFault is declared as a fault, a failure reaches the client as
        /// a FaultException carrying that type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        UserGroup CreateUserGroup(string bstrParams);
        
        /// <summary>
        /// There are three variants that differ only in argument types. This one takes
        /// PrivilegeType and AccessRights values with an int folder id. The _Int form takes raw
        /// ints, and the _Int_Long form takes raw ints with a 64-bit folder id. None of them sets
        /// Name, so each is published under its C# method name, which is why the names must differ.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGranted(PrivilegeType nPrivilege, AccessRights nAccess, System.Nullable<int> spFolder);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGranted_Int(int nPrivilege, int nAccess, System.Nullable<int> spFolder);
        
        /// <summary>
        /// This is the only one of the three variants without Obsolete. spFolder is nullable, so a
        /// caller can send no folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPrivilegeGranted_Int_Long(int nPrivilege, int nAccess, System.Nullable<long> spFolder);
        
        /// <summary>
        /// Uses the same three-way split as IsPrivilegeGranted, but it also sends a user id and
        /// password, so these travel inside each call's message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGrantedForUser(PrivilegeType nPrivilege, AccessRights nAccess, System.Nullable<int> spFolder, string bstrUserID, string bstrPassword);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsPrivilegeGrantedForUser_Int(int nPrivilege, int nAccess, System.Nullable<int> spFolder, string bstrUserID, string bstrPassword);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPrivilegeGrantedForUser_Int_Long(int nPrivilege, int nAccess, System.Nullable<long> spFolder, string bstrUserID, string bstrPassword);
        
        // Partner properties
        [OperationContract(Name="get_CurrentUserNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        User get_CurrentUserNi();
        
        [OperationContract(Name="get_CurrentUser")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        User get_CurrentUser();
        
        /// <summary>
        /// Returns a plain number instead of a User object. The int form cannot return values above
        /// int.MaxValue; the _Long form below can.
        /// </summary>
        [OperationContract(Name="get_CurrentUserRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CurrentUserRef();
        
        [OperationContract(Name="get_CurrentUserRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_CurrentUserRef_Long();
        
        // List handling
        [OperationContract(Name="UserGroupsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsAdd(System.Nullable<int> value);
        
        /// <summary>
        /// The user group list is edited through these operations. Add takes a nullable id, while
        /// Remove, Swap and Move take int arguments.
        /// </summary>
        [OperationContract(Name="UserGroupsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsAdd_Long(System.Nullable<long> value);
        
        [OperationContract(Name="UserGroupsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsRemove(int nIndex);
        
        /// <summary>
        /// The _Long suffix widens nothing here: nIndex stays int, so this matches UserGroupsRemove
        /// apart from its name and the Obsolete mark.
        /// </summary>
        [OperationContract(Name="UserGroupsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsRemove_Long(int nIndex);
        
        [OperationContract(Name="UserGroupsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsClear();
        
        /// <summary>
        /// Takes no arguments, so it differs from UserGroupsClear only in its wire name and in
        /// carrying no Obsolete mark.
        /// </summary>
        [OperationContract(Name="UserGroupsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsClear_Long();
        
        [OperationContract(Name="UserGroupsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsSwap(int nKey1, int nKey2);
        
        /// <summary>
        /// Both keys stay int, just as in UserGroupsSwap.
        /// </summary>
        [OperationContract(Name="UserGroupsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsSwap_Long(int nKey1, int nKey2);
        
        [OperationContract(Name="UserGroupsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void UserGroupsMove(int nKeyFrom, int nKeyTo);
        
        [OperationContract(Name="UserGroupsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsMove_Long(int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// The privilege list operations mirror the user group ones one for one: Add widens its
        /// nullable id to long in the _Long form.
        /// </summary>
        [OperationContract(Name="PrivilegesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesAdd(System.Nullable<int> value);
        
        [OperationContract(Name="PrivilegesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesAdd_Long(System.Nullable<long> value);
        
        [OperationContract(Name="PrivilegesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesRemove(int nIndex);
        
        /// <summary>
        /// As with UserGroupsRemove_Long, nIndex stays int in the _Long form.
        /// </summary>
        [OperationContract(Name="PrivilegesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesRemove_Long(int nIndex);
        
        [OperationContract(Name="PrivilegesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesClear();
        
        [OperationContract(Name="PrivilegesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesClear_Long();
        
        [OperationContract(Name="PrivilegesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesSwap(int nKey1, int nKey2);
        
        [OperationContract(Name="PrivilegesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesSwap_Long(int nKey1, int nKey2);
        
        [OperationContract(Name="PrivilegesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PrivilegesMove(int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Move takes a source key and a target key, and both remain int in the _Long form as well.
        /// </summary>
        [OperationContract(Name="PrivilegesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesMove_Long(int nKeyFrom, int nKeyTo);
    }
}
