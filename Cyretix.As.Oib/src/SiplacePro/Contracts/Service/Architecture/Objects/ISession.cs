using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
	/// This is the interface class for the Server Session object
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/ISession")]
	public interface ISession : ICheckAlive, IChannelPing
	{
		/// <summary>
		/// locally, for backwards compatibility in local scenario only.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Session LoadData();
		/// <summary>
		/// Loads the session data as LoadData does, and names the endpoint (and its certificate) where the
		/// client takes the transaction notifications.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Session LoadDataEnhanced(LoadDataRequest request);
		/// <summary>
		/// Set the client version, so that the Adapter interface can be downgrade for this client.
		/// Calls need to be modified in Session.cs.
		/// </summary>
		/// <remarks>
		/// We need it for backwards compatibility in IDM clients.
		/// They will be notified by the Error Handler that a new adapter version is available.<br/>
		/// </remarks>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetProxyVersion(Int32[] arrVersionNumbers);
		/// <summary>
		/// This method returns the next unique number
		/// </summary>
		[OperationContract(Name = "GetNextUniqueNumber")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int32 GetNextUniqueNumber();
        /// <summary>
        /// Each unique-number generator is a separate operation with its own wire name. Returning
        /// Int32 limits the range of values a client can receive.
        /// </summary>
        [OperationContract(Name = "GetNextUniqueLRUNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 GetNextUniqueLRUNumber();

        /// <summary>
        /// This works like GetNextUniqueLRUNumber but is a separate operation.
        /// </summary>
        [OperationContract(Name = "GetNextUniqueMCNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 GetNextUniqueMCNumber();

		/// <summary>
		/// The wire name differs from the method name, so clients bound to
		/// "ReloadProductionDataManager" reach this one-argument overload. Renaming either the
		/// method or the Name value breaks those clients in different ways.
		/// </summary>
		[OperationContract(Name = "ReloadProductionDataManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ReloadManagers(Boolean bReloadProduction);

		/// <summary>
		/// This overload keeps the default wire name "ReloadManagers". That only works because the
		/// other overload carries an explicit Name, since WCF rejects two operations with the same
		/// name in one contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ReloadManagers(Boolean bReloadVDM, Boolean bReloadSetupVerification, Boolean bReloadComments, Boolean bReloadProduction);

        /// <summary>
        /// This is the Int32 form of ReloadObject. The result list uses the same id type as
        /// listCachedIds.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<Int32> ReloadObject(Int32 oid, List<Int32> listCachedIds);

        /// <summary>
        /// This is the Int64 form. The ids in listCachedIds and in the result are Int64.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Int64> ReloadObject_Long(Int64 oid, List<Int64> listCachedIds);

        /// <summary>
        /// This is the Int32 folder id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DeleteFolder(Int32 folderId);

        /// <summary>
        /// This is the Int64 folder id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DeleteFolder_Long(Int64 folderId);

		/// <summary>
		/// This method starts a transaction
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void StartTransaction();
		/// <summary>
		/// This method starts a bulk transaction
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void StartBulkTransaction(BulkTransactionType type, Boolean bKeepObjectsOpen);
		/// <summary>
		/// This method Commits a transaction
		/// </summary>
		/// <returns> The identities changed from oid persistent storage to oid local storage</returns>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<Int32, Int32> Commit();

        /// <summary>
        /// This method Commits a transaction
        /// </summary>
        /// <returns> The identities changed from oid persistent storage to oid local storage</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<Int64, Int64> Commit_Long();

		/// <summary>
		/// This method Rollbacks a transaction
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Rollback();
		/// <summary>
		/// This method returns a root folder based the folder type given
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Folder GetRootFolder(FolderType folderType);
		/// <summary>
		/// This method returns a temporary folder based the folder type given
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Folder GetTempFolder(FolderType folderType);
		/// <summary>
		/// This method returns a temporary folder based the object type given
		/// </summary>
		[OperationContract(Name = "GetTempFolderFromObjectType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Folder GetTempFolder(ObjectServerType ost);
        /// <summary>
        /// This method creates a folder based on the name, parent, and folder type strings
        /// </summary>
        [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder CreateFolder(String strName, Int32 parent);

        /// <summary>
        /// This method creates a folder based on the name, parent, and folder type strings
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder CreateFolder_Long(String strName, Int64 parent);

        /// <summary>
        /// This method creates a folder based on the type string
        /// </summary>
        [OperationContract(Name = "CreateFolderParameterized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Folder CreateFolder(String strParams);
		/// <summary>
		/// This method returns a list of objects that are currently in use
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<Identity> GetObjectsInUse(Int32 identity, Boolean bCascade);
		/// <summary>
		/// This method returns a list of objects that are currently in use
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<Identity> GetObjectsInUse_Long(Int64 identity, Boolean bCascade);
		/// <summary>
		/// This method returns a list of objects that are currently in use CURRENTLY WORKS ONLY FOR FEEDERSETUP
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<Identity> GetUsedObjects(Int64 identity, Boolean bCascade);
		/// <summary>
		/// This method determines if a privilege is granted on the server for this user.
		/// <returns>True if the privilege is enabled</returns>
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Boolean IsPrivilegeGranted(PrivilegeType privilegeType, AccessRights accessRights);
		/// <summary>
		/// This method creates a user group based on name, privileges, cyretix role, member list
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		UserGroup CreateUserGroup(String strParams);
		/// <summary>
		/// This method enables or disables the server setting
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void EnableSetting(ServerSetting serverSetting, Boolean bEnable);
		/// <summary>
		/// This method determines if a server setting is enabled
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
		Boolean IsSettingEnabled(ServerSetting serverSetting);
		/// <summary>
		/// This method retrieves a folder based on a string param list
		/// </summary>
		[OperationContract(Name = "GetFolderParameterized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Folder GetFolder(String strParams);
		/// <summary>
		/// This method retrieves a folder based on an oid
		/// </summary>
		[OperationContract(Name = "GetFolderFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder GetFolder(Int32 nFolderId);
		/// <summary>
		/// This method retrieves a folder based on an oid.
        /// This calls the GetObject and does not use the DataRetry logic.
		/// </summary>
		[OperationContract(Name = "GetFolderFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Folder GetFolder_Long(Int64 nFolderId);
        /// <summary>
        /// This method does NOT use the DataRetry logic and therefore should only be used if it is okay for the call to fail immediatly.
        /// </summary>
        [OperationContract(Name = "GetFolderFromIdNoRetry")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder GetFolderNoRetry(Int32 nFolderId);

        /// <summary>
        /// This method does NOT use the DataRetry logic and therefore should only be used if it is okay for the call to fail immediatly.
        /// </summary>
        [OperationContract(Name = "GetFolderFromIdNoRetry_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetFolderNoRetry_Long(Int64 nFolderId);

		/// <summary>
		/// The result travels as a normal reply, so a broken channel surfaces as a communication
		/// failure rather than as false.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean IsConnected();
		/// <summary>
		/// This method checks if the passed license module is licensed.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean IsLicensed(String licenseModule, out DateTime expireDate, out Boolean bLicenseDoesNotExist);
		/// <summary>
		/// This method is used when someone has wiped out their user name, but still need to logon
		/// This will get the user named
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RevertToDefaultUser();
		/// <summary>
		/// WCF needs a unique operation name for each DeleteObject overload. These Name values are
		/// what clients are bound to, so changing one breaks existing proxies even if the C#
		/// signature stays the same.
		/// </summary>
		[OperationContract(Name = "DeleteObject")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void DeleteObject(NamedObjectBase serverObj);
		/// <summary>
		/// This is the wire name for deleting by Identity. It must stay distinct from the other
		/// DeleteObject names.
		/// </summary>
		[OperationContract(Name = "DeleteObjectFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void DeleteObject(Identity serverIdentity);
		/// <summary>
		/// This is the Int32 variant, kept for clients that still send 32-bit ids. Its wire name
		/// must not be reused by the Int64 variant below.
		/// </summary>
		[OperationContract(Name = "DeleteObjectFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DeleteObject(Int32 nServerObjectId);

        /// <summary>
        /// This is the Int64 variant under its own wire name. Int32 clients keep calling
        /// "DeleteObjectFromId" unchanged.
        /// </summary>
        [OperationContract(Name = "DeleteObjectFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DeleteObject_Long(Int64 nServerObjectId);

		/// <summary>
		/// Ids are passed as Int64 only. The returned list is a separate list of Int64 values, not
		/// the input list.
		/// </summary>
		[OperationContract(Name = "DeleteObjects")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<Int64> DeleteObjects(List<Int64> serverObjectIds);
		/// <summary>
		/// Gets the Time Stamp Manager
		/// </summary>
		[OperationContract(Name = "GetTimeStampManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TimeStampManager GetTimeStampManager();
		/// <summary>
		/// Gets the Production Data Manager
		/// </summary>
		[OperationContract(Name = "GetProductionDataManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProductionDataManager GetProductionDataManager();

		/// <summary>
		/// Gets the Vision Manager
		/// </summary>
		[OperationContract(Name = "GetVisionDataManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		VisionDataManager GetVisionDataManager();

		/// <summary>
		/// Gets the Comment Manager
		/// </summary>
		[OperationContract(Name = "GetCommentManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		CommentManager GetCommentManager();
		/// <summary>
		/// Gets the Security Manager
		/// </summary>
		[OperationContract(Name = "GetSecurityManager")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SecurityManager GetSecurityManager();
		/// <summary>
		/// The result is a name-to-value string Dictionary returned as is.
		/// </summary>
		[OperationContract(Name = "GetSystemIllegalChars")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<String, String> GetSystemIllegalChars();
		/// <summary>
		/// Each CopyObject overload has its own wire name: plain, deep, and with a name. The Int32
		/// and Int64 forms are kept separate as well.
		/// </summary>
		[OperationContract(Name = "CopyObject")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CopyObject(Int32 identityToCopy, Int32 destinationFolder);

        /// <summary>
        /// This is the Int64 form of the plain copy.
        /// </summary>
        [OperationContract(Name = "CopyObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CopyObject_Long(Int64 identityToCopy, Int64 destinationFolder);

        /// <summary>
        /// bDeep selects a deep copy. This is the Int32 form.
        /// </summary>
        [OperationContract(Name = "CopyObjectDeep")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CopyObject(Int32 identityToCopy, Int32 destinationFolder, Boolean bDeep);

        /// <summary>
        /// This is the Int64 form of the deep copy.
        /// </summary>
        [OperationContract(Name = "CopyObjectDeep_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CopyObject_Long(Int64 identityToCopy, Int64 destinationFolder, Boolean bDeep);

		/// <summary>
		/// This copy form takes an explicit name for the copy. This is the Int32 form.
		/// </summary>
		[OperationContract(Name = "CopyObjectWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CopyObject(Int32 identityToCopy, Int32 destinationFolder, String strName, Boolean bDeep);

        /// <summary>
        /// This is the Int64 form of the named copy.
        /// </summary>
        [OperationContract(Name = "CopyObjectWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CopyObject_Long(Int64 identityToCopy, Int64 destinationFolder, String strName, Boolean bDeep);

		/// <summary>
		/// This copies several objects into one destination folder. Ids are Int64 only, and
		/// strPrefix is passed through to the server as given.
		/// </summary>
		[OperationContract(Name = "CopyObjects")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		List<Identity> CopyObjects(List<Int64> identitiesToCopy, Int64 destinationFolder, Dictionary<Int32, Int64> dictionaryCopyDeepControl, String strPrefix);
		/// <summary>
		/// Clears out all the cached objects
		/// </summary>
		[OperationContract(Name = "ClearObjectCache")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ClearObjectCache();

        /// <summary>
        /// Gets the identity for a workspace path
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity GetIdentity(String strPath, ObjectServerType nOT);
        /// <summary>
        /// The Int32 and Int64 forms of GetIdentity each have their own wire name. The Int64 form
        /// cannot overload the same Name and still coexist on the wire.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity GetIdentity(String strName, Int32 folderId);

        /// <summary>
        /// This is the Int64 folder id form, exposed under its own wire name.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity_Long(String strName, Int64 folderId);

        /// <summary>
        /// Parameters arrive packed in a single string. Their format is decided by the server, not
        /// by this contract.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromParameterList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity(String strParms);

        /// <summary>
        /// This is the Int32 form under its own wire name, kept for older clients.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity GetIdentity(Int32 nOid);

        /// <summary>
        /// This is the Int64 form, exposed under its own wire name.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity_Long(Int64 nOid);

        /// <summary>
        /// <para/>This method does not use the DataRetry logic.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromIdNoRetry")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity GetIdentityNoRetry(Int32 nOid);

        /// <summary>
        /// <para/>This method does not use the DataRetry logic.
        /// </summary>
        [OperationContract(Name = "GetIdentityFromIdNoRetry_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentityNoRetry_Long(Int64 nOid);

        /// <summary>
        /// This is the Int32 folder id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<Folder> GetChildFolders(Int32 folderId);

        /// <summary>
        /// This is the Int64 folder id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetChildFolders_Long(Int64 folderId);

        /// <summary>
        /// The filter arrives packed in a single string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetFolders(String strParams);

        /// <summary>
        /// Method is used to retrieve all Folders on the Server as opposed to using GetChildFolders(...)
        /// recursively to get all sub folders only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Folder> GetAllFolders(Int32 maxFoldersToReturn, Int32 startIndex);

        /// <summary>
        /// This works like GetAllFolders: the results come in pages of at most
        /// maxIdentitiesToReturn, starting at startIndex.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetAllIdentities(Int32 maxIdentitiesToReturn, Int32 startIndex);

        /// <summary>
        /// The filter arrives packed in a single string, as with GetFolders.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetIdentities(String strParams);

        /// <summary>
        /// This is the Int32 folder id form, kept for older clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<Identity> GetChildIdentities(Int32 folderId);

        /// <summary>
        /// This is the Int64 folder id form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Identity> GetChildIdentities_Long(Int64 folderId);
		/// <summary>
		/// Both overloads keep the default wire names "GetFolder" and "GetFolder_Long". They stay
		/// distinct from the other GetFolder overloads only because those carry explicit Names.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Folder GetFolder(String strName, Int32 parentFolder);

        /// <summary>
        /// This is the Int64 parent folder form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetFolder_Long(String strName, Int64 parentFolder);

		/// <summary>
		/// The Dictionary is keyed by enum values, so clients must share the ResourceIDs and
		/// ObjectServerType types. GetAllResourceObjectIds_Int returns the same shape as plain
		/// integers.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<ResourceIDs, ObjectServerType> GetAllResourceObjectIds();
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SerializeResourceObjectStubs(Boolean bSerializeStubs);
		/// <summary>
		/// Sets the server so that it throws errors when class methods are called that access NON initialized model data information (ex: calling "get" on the Pin name before it has been set)
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ThrowErrorOnModelAccessViolations(Boolean bThrowOnReadProperties, Boolean bThrowOnSetProperties, Boolean bThrowOnMethodCalls, Boolean bThrowOnCollectionModifications);
        /// <summary>
        /// This is the same as ThrowErrorOnModelAccessViolations with one extra flag,
        /// bThrowOnObjectCreates. It is a separate operation so that callers of the four-flag form
        /// stay unchanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ThrowErrorOnModelAccessViolationsExt(Boolean bThrowOnReadProperties, Boolean bThrowOnSetProperties, Boolean bThrowOnMethodCalls, Boolean bThrowOnCollectionModifications, Boolean bThrowOnObjectCreates);
		/// <summary>
		/// Service contracts can only expose operations, not properties, so this getter is declared
		/// as a method with a property-style name. Its wire name is "get_SecurityEnabled".
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Boolean get_SecurityEnabled();
		/// <summary>
		/// This method returns the Identity of the object based on the type and MC Number.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Identity GetIdentityFromMCNumber(ObjectType ot, Int32 lMCNumber);
		/// <summary>
		/// This method returns the id for the current database as taken from the SysId data.
		/// If the SysId can't be read it log an error and return "-1" as value
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		String get_DatabaseId();
		/// <summary>
		/// This method is used by the IDM to store/modify global settings. If "OW_View_ChangeInformationLevel"
		/// is stored in the global settings for the IDM then it also becomes effective for the OIB.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ServiceKnownType(typeof(int))]
		[ServiceKnownType(typeof(double))]
		[ServiceKnownType(typeof(String))]
		[ServiceKnownType(typeof(Boolean))]
        [Obsolete]
        void PutGlobalSetting(ServerSetting serverSetting, Object obj);
		/// <summary>
		/// Only the types declared with ServiceKnownType can travel in the Object return value. Any
		/// other runtime type fails serialization, so a new setting type needs a new attribute here
		/// and on PutGlobalSetting.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[ServiceKnownType(typeof(int))]
		[ServiceKnownType(typeof(double))]
		[ServiceKnownType(typeof(String))]
		[ServiceKnownType(typeof(Boolean))]
        [Obsolete]
        Object GetGlobalSetting(ServerSetting serverSetting);
		/// <summary>
		/// This method returns the time zone name that the adapter is currently running in.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		String GetAdapterTimeZone();

        /// <summary>
        /// The Int32 ids of the objects the client currently holds are sent in a single call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SynchronizeLoadedServerObjects(List<int> loadedProxyOids);

        /// <summary>
        /// This is the Int64 form of the loaded-object synchronisation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SynchronizeLoadedServerObjects_Long(List<Int64> loadedProxyOids);

        /// <summary>
        /// This method Commits a transaction
        /// </summary>
        /// <returns> The identities changed from oid persistent storage to oid local storage</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CommitResponse CommitExt();

        /// <summary>
        /// This method starts a bulk transaction
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void StartBulkTransaction_Int(Int32 type, Boolean bKeepObjectsOpen);

        /// <summary>
        /// This method returns a root folder based the folder type given
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetRootFolder_Int(Int32 folderType);

        /// <summary>
        /// This method returns a temporary folder based the folder type given
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetTempFolder_Int(Int32 folderType);
        
        /// <summary>
        /// This method returns a temporary folder based the object type given
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetTempFolderObjectType_Int(Int32 ost);

        /// <summary>
        /// This takes the privilege type and access rights as raw Int32 instead of enums. The
        /// contract performs no range check, so any integer reaches the server.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPrivilegeGranted_Int(Int32 privilegeType, Int32 accessRights);

        /// <summary>
        /// The setting is passed as a raw Int32, matching the obsolete EnableSetting(ServerSetting,
        /// Boolean). The contract does not constrain which values are accepted.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EnableSetting_Int(Int32 serverSetting, Boolean bEnable);

        /// <summary>
        /// This method determines if a server setting is enabled
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean IsSettingEnabled_Int(Int32 serverSetting);

        /// <summary>
        /// nOT is the ObjectServerType of the obsolete GetIdentity(String, ObjectServerType),
        /// carried as an Int32.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentity_Int(String strPath, Int32 nOT);

        /// <summary>
        /// Keys and values are the integer forms of the enums in GetAllResourceObjectIds. Clients
        /// without those enum types can still call this, but they must map the numbers themselves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<Int32, Int32> GetAllResourceObjectIds_Int();

        /// <summary>
        /// This method returns the Identity of the object based on the type and MC Number.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity GetIdentityFromMCNumber_Int(int ot, Int32 lMCNumber);

        /// <summary>
        /// This method is used by the IDM to store/modify global settings. If "OW_View_ChangeInformationLevel"
        /// is stored in the global settings for the IDM then it also becomes effective for the OIB.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ServiceKnownType(typeof(int))]
        [ServiceKnownType(typeof(double))]
        [ServiceKnownType(typeof(String))]
        [ServiceKnownType(typeof(Boolean))]
        void PutGlobalSetting_Int(Int32 serverSetting, Object obj);

        /// <summary>
        /// This is the Int32 form of GetGlobalSetting. It declares the same known types, and the
        /// two lists must stay in step with PutGlobalSetting_Int or values written by one cannot be
        /// read by the other.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ServiceKnownType(typeof(int))]
        [ServiceKnownType(typeof(double))]
        [ServiceKnownType(typeof(String))]
        [ServiceKnownType(typeof(Boolean))]
        object GetGlobalSetting_Int(Int32 serverSetting);

        /// <summary>
        /// This method is used by the FE server to determines if the IConnect adapter is licensed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool HasAdapterLicense();

        /// <summary>
        /// This method is used by the FE server to determine the next oid to be used in the Adapter database.
        /// This method does not lock any entry for reservation in a DB and therefore is only safe to call FE Siplace server clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long GetNextUsedDatabaseOID();
	}
}
