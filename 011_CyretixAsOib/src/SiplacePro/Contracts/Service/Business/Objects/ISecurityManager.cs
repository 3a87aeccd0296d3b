namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;

    /// <summary>Service interface for the SecurityManager business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISecurityManager")]
    public interface ISecurityManager
    {
        /// <summary>Gets a flag controlling whether the security should be checked against database side foreign keys or against the application server.
        /// During the upgrade the foreign keys have to be used.</summary>
        /// <returns>The business object flag.</returns>
        [OperationContract(Name = "get_DBCheckSecurity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_DBCheckSecurity();

        /// <summary>Sets a flag controlling whether the security should be checked against database side foreign keys or against the application server.
        /// During the upgrade the foreign keys have to be used.</summary>
        /// <param name="value">The business object flag.</param>
        [OperationContract(Name = "set_DBCheckSecurity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DBCheckSecurity(bool value);

        /// <summary>Load 'SecurityManager' object from database.</summary>
        /// <param name="nOid">The database identifier of the object to be loaded.</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SecurityManager Load(int nOid);

        /// <summary>Load non data integrity secured 'SecurityManager' object from database.</summary>
        /// <param name="nOid">The database identifier of the object to be loaded.</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SecurityManager LoadNi(int nOid);

        /// <summary>Execute a logon request.</summary>
        /// <param name="bstrUserID">The user name.</param>
        /// <param name="bstrPassword">The password.</param>
        /// <param name="bJustCheckPassword">Controls whether the password is to be ignored by the security manager.</param>
        /// <returns>True if logon was successfull.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword);

        /// <summary>Create a new user group.</summary>
        /// <param name="bstrParams">The user group data.</param>
        /// <returns>The user group created.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        UserGroup CreateUserGroup(string bstrParams);

        /// <summary>Lets the business object check whether a priviledge was granted or not for the currently logged in user. The object itself may return different
        /// results due to inheritance. If the current user's access exceeds the stated access flags the objects returns TRUE. This means that even if the user's
        /// access is 'ALL' and the check whether 'READ' was granted the result will be positive.</summary>
        /// <param name="nPrivilege">The privilege to be checked.</param>
        /// <param name="nAccess">The access to be checked.</param>
        /// <param name="spFolder">The business object on which the check should be performed.</param>
        /// <returns>True if access was granted.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        bool IsPrivilegeGranted(PrivilegeType nPrivilege, AccessRights nAccess, Nullable<int> spFolder);

        /// <summary>Lets the business object check whether a priviledge was granted or not for the currently logged in user. The object itself may return different
        /// results due to inheritance. If the current user's access exceeds the stated access flags the objects returns TRUE. This means that even if the user's
        /// access is 'ALL' and the check whether 'READ' was granted the result will be positive.</summary>
        /// <param name="nPrivilege">The privilege to be checked.</param>
        /// <param name="nAccess">The access to be checked.</param>
        /// <param name="spFolder">The business object on which the check should be performed.</param>
        /// <returns>True if access was granted.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPrivilegeGranted_Int(int nPrivilege, int nAccess, Nullable<int> spFolder);

        /// <summary>See comment for IsPrivilegeGranted. In addition provides a user name and password. This allows calling the method without previously logging in
        /// the user, which is helpful for building closed, transient communication channels.</summary>
        /// <param name="nPrivilege">The privilege to be checked.</param>
        /// <param name="nAccess">The access to be checked.</param>
        /// <param name="spFolder">The business object on which the check should be performed.</param>
        /// <param name="bstrUserID">The user name of the user to be checked.</param>
        /// <param name="bstrPassword">The password.</param>
        /// <returns>True if access is granted.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        bool IsPrivilegeGrantedForUser(PrivilegeType nPrivilege, AccessRights nAccess, Nullable<int> spFolder, string bstrUserID, string bstrPassword);

        /// <summary>See comment for IsPrivilegeGranted. In addition provides a user name and password. This allows calling the method without previously logging in
        /// the user, which is helpful for building closed, transient communication channels.</summary>
        /// <param name="nPrivilege">The privilege to be checked.</param>
        /// <param name="nAccess">The access to be checked.</param>
        /// <param name="spFolder">The business object on which the check should be performed.</param>
        /// <param name="bstrUserID">The user name of the user to be checked.</param>
        /// <param name="bstrPassword">The password.</param>
        /// <returns>True if access is granted.</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPrivilegeGrantedForUser_Int(int nPrivilege, int nAccess, Nullable<int> spFolder, string bstrUserID, string bstrPassword);

        /// <summary>Gets the currently logged in user's object.</summary>
        /// <returns>The business object.</returns>
        [OperationContract(Name = "get_CurrentUserNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        User get_CurrentUserNi();

        /// <summary>Gets the currently logged in user's object.</summary>
        /// <returns>The business object.</returns>
        [OperationContract(Name = "get_CurrentUser")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        User get_CurrentUser();

        /// <summary>Gets The currently logged in user's object, the reference is only filled if the object is referenced inside a shared object context.</summary>
        /// <returns>The reference to the business object.</returns>
        [OperationContract(Name = "get_CurrentUserRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CurrentUserRef();

        #region Grouping Collection Maintenance

        /// <summary>Method to add an object reference to the end of the Grouping Collection.</summary>
        /// <param name="value">The Oid of the object to be added.</param>
        [OperationContract(Name = "UserGroupsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsAdd(Nullable<int> value);

        /// <summary>Method to remove an object reference at 'nIndex' from the Grouping Collection.</summary>
        /// <param name="nIndex">The Index in the Grouping Collection.</param>
        [OperationContract(Name = "UserGroupsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsRemove(int nIndex);

        /// <summary>Method to clear all object references from the Grouping Collection.</summary>
        [OperationContract(Name = "UserGroupsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsClear();

        /// <summary>Method to swap two object references in the Grouping Collection, but only the Keys.</summary>
        /// <param name="nKey1">The Key of the first item to be swapped.</param>
        /// <param name="nKey2">The Key of the first item to be swapped.</param>
        [OperationContract(Name = "UserGroupsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsSwap(int nKey1, int nKey2);

        /// <summary>Method to swap two object references in the Grouping Collection.</summary>
        /// <param name="nKeyFrom">The Key of the item to be moved.</param>
        /// <param name="nKeyTo">The Key where to the item to be moved.</param>
        [OperationContract(Name = "UserGroupsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void UserGroupsMove(int nKeyFrom, int nKeyTo);
        #endregion //Grouping Collection Maintenance

        #region Grouping Collection Maintenance

        /// <summary>Method to add an object reference to the end of the Grouping Collection.</summary>
        /// <param name="value">The Oid of the object to be added.</param>
        [OperationContract(Name = "PrivilegesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesAdd(Nullable<int> value);

        /// <summary>Method to remove an object reference at 'nIndex' from the Grouping Collection.</summary>
        /// <param name="nIndex">The Index in the Grouping Collection.</param>
        [OperationContract(Name = "PrivilegesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesRemove(int nIndex);

        /// <summary>Method to clear all object references from the Grouping Collection.</summary>
        [OperationContract(Name = "PrivilegesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesClear();

        /// <summary>Method to swap two object references in the Grouping Collection, but only the Keys.</summary>
        /// <param name="nKey1">The Key of the first item to be swapped.</param>
        /// <param name="nKey2">The Key of the first item to be swapped.</param>
        [OperationContract(Name = "PrivilegesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesSwap(int nKey1, int nKey2);

        /// <summary>Method to swap two object references in the Grouping Collection.</summary>
        /// <param name="nKeyFrom">The Key of the item to be moved.</param>
        /// <param name="nKeyTo">The Key where to the item to be moved.</param>
        [OperationContract(Name = "PrivilegesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PrivilegesMove(int nKeyFrom, int nKeyTo);
        #endregion //Grouping Collection Maintenance
    }
}
