using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Every call on this contract needs a session channel, because SessionMode is Required, so a
    /// binding without session support fails when the channel is built. The namespace and each
    /// operation Name together form the wire action, so changing either breaks calls against the
    /// server.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IIdentity")]
    public interface IIdentity : IChannelPing
    {
        #region AliasCount

        /// <summary>
        /// Each property here has two forms. The int form is obsolete but still exposed under its
        /// own operation name, and the _Long form is a separate wire operation, not an overload,
        /// because WCF operation names must be unique within a contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_AliasCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_AliasCount(int nOid);

        /// <summary>
        /// Prefer this form over the int one. An int OID can only hold values up to Int32.MaxValue,
        /// so an id above that can be reached only through the _Long operations.
        /// </summary>
        [OperationContract(Name = "get_AliasCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_AliasCount_Long(long nOid);

        #endregion

        #region AliasList

        /// <summary>
        /// Returns a List of Alias, which WCF deserializes into a new list on every call. Changing
        /// that list does not change the object's aliases on the server.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_AliasList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Alias> get_AliasList(int nOid);

        [OperationContract(Name = "get_AliasList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<Alias> get_AliasList_Long(long nOid);

        #endregion

        #region DefaultDisplayNameIndex

        /// <summary>
        /// The index selects one of the object's display names. It is an int even on the _Long
        /// form, because only the OID widened to long, not the per-object name index.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_DefaultDisplayNameIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DefaultDisplayNameIndex(int nOid);

        [OperationContract(Name = "get_DefaultDisplayNameIndex_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DefaultDisplayNameIndex_Long(long nOid);

        /// <summary>
        /// The attribute order differs from the getter here, but attribute order has no effect on
        /// the contract; only the Name value matters on the wire.
        /// </summary>
        [OperationContract(Name = "set_DefaultDisplayNameIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultDisplayNameIndex(int nOid, int value);

        [OperationContract(Name = "set_DefaultDisplayNameIndex_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultDisplayNameIndex_Long(long nOid, int value);

        #endregion

        #region DisplayNameCount

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_DisplayNameCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DisplayNameCount(int nOid);

        [OperationContract(Name = "get_DisplayNameCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DisplayNameCount_Long(long nOid);

        #endregion

        #region Folder

        /// <summary>
        /// The server reports failures as a SiplaceProInterfaceFault, which the client receives as
        /// a FaultException of that type, not as a plain exception.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Folder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_Folder(int nOid);

        [OperationContract(Name = "get_Folder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_Folder_Long(long nOid);

        /// <summary>
        /// This is a separate operation from get_Folder and returns the same Folder type. The shown
        /// code gives no detail on how the two differ.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FolderNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_FolderNi(int nOid);

        [OperationContract(Name = "get_FolderNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder get_FolderNi_Long(long nOid);

        /// <summary>
        /// There is no _Long counterpart for this operation, so it can only address objects whose
        /// OID fits in an int.
        /// </summary>
        [Obsolete]
        [OperationContract(Name = "get_FolderType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FolderType get_FolderType(int nOid);

        /// <summary>
        /// The folder OID is nullable, so a null is sent as its own value on the wire and is not
        /// treated as zero.
        /// </summary>
        [OperationContract(Name = "set_Folder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Folder(int nOid, int? nFolderOid);

        /// <summary>
        /// Here both the object OID and the nullable folder OID are long. A client must widen both,
        /// not only the first argument.
        /// </summary>
        [OperationContract(Name = "set_Folder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Folder_Long(long nOid, long? nFolderOid);

        #endregion

        #region FullPath

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FullPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FullPath(int nOid);

        [OperationContract(Name = "get_FullPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FullPath_Long(long nOid);

        #endregion

        #region FullTypePath

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FullTypePath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FullTypePath(int nOid);

        [OperationContract(Name = "get_FullTypePath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_FullTypePath_Long(long nOid);

        #endregion

        #region IsObjectFolder

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsObjectFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsObjectFolder(int nOid);

        [OperationContract(Name = "get_IsObjectFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsObjectFolder_Long(long nOid);

        #endregion

        #region IsReadOnly

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsReadOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsReadOnly(int nOid);

        [OperationContract(Name = "get_IsReadOnly_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsReadOnly_Long(long nOid);

        #endregion

        #region IsResourceObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsResourceObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsResourceObject(int nOid);

        [OperationContract(Name = "get_IsResourceObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsResourceObject_Long(long nOid);

        #endregion

        #region IsSystemObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsSystemObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsSystemObject(int nOid);

        [OperationContract(Name = "get_IsSystemObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsSystemObject_Long(long nOid);

        #endregion

        #region Name

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name(int nOid);

        [OperationContract(Name = "get_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name_Long(long nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, string value);

        [OperationContract(Name = "set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, string value);

        #endregion

        #region ObjectServerType

        /// <summary>
        /// Like get_ObjectType and get_RevisionState, this has no _Long form. It stays limited to
        /// int OIDs.
        /// </summary>
        [Obsolete]
        [OperationContract(Name = "get_ObjectServerType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ObjectServerType get_ObjectServerType(int nOid);

        #endregion

        #region ObjectType

        [Obsolete]
        [OperationContract(Name = "get_ObjectType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ObjectType get_ObjectType(int nOid);

        #endregion

        #region ObjectTypeName

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ObjectTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ObjectTypeName(int nOid);

        [OperationContract(Name = "get_ObjectTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ObjectTypeName_Long(long nOid);

        #endregion

        #region Revision

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Revision")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Revision(int nOid);

        [OperationContract(Name = "get_Revision_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Revision_Long(long nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Revision")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Revision(int nOid, string value);

        [OperationContract(Name = "set_Revision_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Revision_Long(long nOid, string value);

        #endregion

        #region RevisionState

        [Obsolete]
        [OperationContract(Name = "get_RevisionState")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        RevisionState get_RevisionState(int nOid);

        /// <summary>
        /// No Name is given on this OperationContract, so the wire name defaults to the method
        /// name. Renaming the method therefore renames the operation and breaks compatibility with
        /// the server.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int get_RevisionState_Int(int nOid);

        /// <summary>
        /// This form returns the revision state as a plain int instead of the RevisionState enum,
        /// so a value the client enum does not define can still be received.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        int get_RevisionState_Int_Long(long nOid);

        [Obsolete]
        [OperationContract(Name = "set_RevisionState")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RevisionState(int nOid, RevisionState value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_RevisionState_Int(int nOid, int value);

        /// <summary>
        /// The wire name is the method name itself, so the method must keep this exact spelling.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void set_RevisionState_Int_Long(long nOid, int value);

        #endregion

        #region UserText

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_UserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_UserText(int nOid);

        [OperationContract(Name = "get_UserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_UserText_Long(long nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_UserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UserText(int nOid, string value);

        [OperationContract(Name = "set_UserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UserText_Long(long nOid, string value);

        #endregion

        #region Alias

        /// <summary>
        /// Change display name at given index.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the name</param>
        /// <param name="strName">New name</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutDisplayName(int nOid, int index, string strName);

        /// <summary>
        /// Change display name at given index.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the name</param>
        /// <param name="strName">New name</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutDisplayName_Long(long nOid, int index, string strName);

        /// <summary>
        /// Returns a bool indicating whether the alias at the given index is marked as a system
        /// alias.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the name</param>
        /// <returns>True if it is a system alias, false if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsSystemAlias(int nOid, int index);

        /// <summary>
        /// Returns a bool indicating whether the alias at the given index is marked as a system
        /// alias.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the name</param>
        /// <returns>True if it is a system alias, false if not</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsSystemAlias_Long(long nOid, int index);

        /// <summary>
        /// Returns the display name of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of alias</param>
        /// <returns>Display name of the alias</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetAliasName(int nOid, int index);

        /// <summary>
        /// Returns the display name of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of alias</param>
        /// <returns>Display name of the alias</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetAliasName_Long(long nOid, int index);

        /// <summary>
        /// Set the display name (name of the alias)
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        /// <param name="name">Display name to be set</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAliasName(int nOid, int index, string name);

        /// <summary>
        /// Set the display name (name of the alias)
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        /// <param name="name">Display name to be set</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAliasName_Long(long nOid, int index, string name);

        #endregion

        #region DisplayName

        /// <summary>
        /// Moves the display name at the given index to the given parent folder.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        /// <param name="newParent">OID of the new parent folder</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void MoveDisplayName(int nOid, int index, int newParent);

        /// <summary>
        /// Moves the display name at the given index to the given parent folder.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        /// <param name="newParent">OID of the new parent folder</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void MoveDisplayName_Long(long nOid, int index, int newParent);

        /// <summary>
        /// Deletes the display name at the given index
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayName(int nOid, int index);

        /// <summary>
        /// Deletes the display name at the given index
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayName_Long(long nOid, int index);

        /// <summary>
        /// Deletes the alias display name at the given index
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "RemoveAliasDisplayNameSame")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayName(int nOid, int index, bool bDisplaySameAsAlias);

        /// <summary>
        /// Deletes the alias display name at the given index
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">index of alias</param>
        [OperationContract(Name = "RemoveAliasDisplayNameSame_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayName_Long(long nOid, int index, bool bDisplaySameAsAlias);

        /// <summary>
        /// Deletes the alias display name at the given alias id
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="aliasId">alias id</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "RemoveAliasDisplayName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayNameByAliasId(int nOid, int aliasId, bool bDisplaySameAsAlias);

        /// <summary>
        /// Deletes the alias display name at the given alias id.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="aliasId">alias id</param>
        [OperationContract(Name = "RemoveAliasDisplayName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveDisplayNameByAliasId_Long(long nOid, long aliasId, bool bDisplaySameAsAlias);

        /// <summary>
        /// Add a new display name to an object
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="name">Display name to be set</param>
        /// <param name="folderId">OID of the folder</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AddDisplayName(int nOid, string name, int folderId);

        /// <summary>
        /// Add a new display name to an object
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="name">Display name to be set</param>
        /// <param name="folderId">OID of the folder</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AddDisplayName_Long(long nOid, string name, long folderId);

        #endregion

        #region IGeneralIdentity

        /// <summary>
        /// Returns the current display path
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Display path of the alias</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetDisplayPath(int nOid, int index);

        /// <summary>
        /// Returns the current display path
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Display path of the alias</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetDisplayPath_Long(long nOid, int index);

        /// <summary>
        /// Returns the folder of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Object folder of the alias</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetDisplayFolder(int nOid, int index);

        /// <summary>
        /// Returns the folder of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Object folder of the alias</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Folder GetDisplayFolder_Long(long nOid, int index);

        /// <summary>
        /// Returns the display name of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Display name of the alias</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetDisplayName(int nOid, int index);

        /// <summary>
        /// Returns the display name of an alias
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <param name="index">Index of the alias</param>
        /// <returns>Display name of the alias</returns>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string GetDisplayName_Long(long nOid, int index);

        #endregion

        #region Extensions

        /// <summary>
        /// Validates Name of an Alias.
        /// </summary>
        /// <param name="nOid">Oid of the Alias to validate</param>
        /// <param name="newName">New Name</param>
        /// <param name="folderId">OID of the folder</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool ValidateName(int nOid, string newName, int folderId);

        /// <summary>
        /// Validates Name of an Alias.
        /// </summary>
        /// <param name="nOid">Oid of the Alias to validate</param>
        /// <param name="newName">New Name</param>
        /// <param name="folderId">OID of the folder</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool ValidateName_Long(long nOid, string newName, long folderId);

        /// <summary>
        /// Changes Name and Folder of an alias
        /// </summary>
        /// <param name="nOid">OID of the identity object</param>
        /// <param name="newName">new name of the object</param>
        /// <param name="folderId">OID of the folder</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChangeNameAndFolder(int nOid, string newName, int folderId);

        /// <summary>
        /// Changes Name and Folder of an alias
        /// </summary>
        /// <param name="nOid">OID of the identity object</param>
        /// <param name="newName">new name of the object</param>
        /// <param name="folderId">OID of the folder</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChangeNameAndFolder_Long(long nOid, string newName, long folderId);

        #endregion
    }
}
