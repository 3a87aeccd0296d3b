/*
 * Declares a session-bound WCF contract for reading and changing the naming data of the object
 * with integer id nOid. That data covers its name, folder, revision text, user text, aliases and
 * an indexed list of display names. Display-name and alias operations pair nOid with an index, and
 * get_DisplayNameCount and get_AliasCount report how many entries each list holds. Property-like
 * members are named get_X or set_X, and each one's explicit operation Name repeats the method
 * name. The one overloaded method, RemoveDisplayName, needs a distinct Name because operation
 * names must be unique within a contract. Every operation declares SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /// <summary>
    /// Defines service to access and change basic information of Identities
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Obje" +
        "cts/IIdentity", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IIdentity
    {
        
        /// <summary>
        /// Writes strName into the display-name entry at index of object nOid. This is the same
        /// index that GetDisplayName, GetDisplayPath and GetDisplayFolder read from.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutDisplayName(int nOid, int index, string strName);
        
        /// <summary>
        /// Answers for the alias at index, in the same index space that GetAliasName and
        /// SetAliasName use.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsSystemAlias(int nOid, int index);
        
        /// <summary>
        /// Reads the alias name at index. SetAliasName is the matching write.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetAliasName(int nOid, int index);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetAliasName(int nOid, int index, string name);
        
        /// <summary>
        /// newParent is an int id, like folderId in AddDisplayName, not a Folder object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void MoveDisplayName(int nOid, int index, int newParent);
        
        /// <summary>
        /// This two-argument overload has no explicit Name, so it keeps the default wire name
        /// RemoveDisplayName.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveDisplayName(int nOid, int index);
        
        /// <summary>
        /// Overload of RemoveDisplayName exposed under the wire name RemoveAliasDisplayNameSame.
        /// Without a distinct Name the contract would hold two operations called RemoveDisplayName
        /// and could not be loaded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RemoveAliasDisplayNameSame")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveDisplayName(int nOid, int index, bool bDisplaySameAsAlias);
        
        /// <summary>
        /// Picks the entry by aliasId rather than by position. On the wire it is called
        /// RemoveAliasDisplayName, so clients that call by wire name must use that name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="RemoveAliasDisplayName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void RemoveDisplayNameByAliasId(int nOid, int aliasId, bool bDisplaySameAsAlias);
        
        /// <summary>
        /// Adds a display name from its text and a folder id, with no index and no return value. A
        /// caller that needs the new entry's position must query the list again, for example with
        /// get_DisplayNameCount.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AddDisplayName(int nOid, string name, int folderId);
        
        /// <summary>
        /// Returns the path of the display-name entry at index as a string. GetDisplayFolder
        /// returns the same entry's folder as a Folder object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetDisplayPath(int nOid, int index);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder GetDisplayFolder(int nOid, int index);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string GetDisplayName(int nOid, int index);
        
        /// <summary>
        /// Takes the same newName and folderId pair as ChangeNameAndFolder, so a caller can test a
        /// pair before applying it with that call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool ValidateName(int nOid, string newName, int folderId);
        
        /// <summary>
        /// Changes the name and the folder together in one call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ChangeNameAndFolder(int nOid, string newName, int folderId);
        
        /// <summary>
        /// Property-style accessor whose explicit Name keeps the get_ prefix as the wire name. The
        /// other get_ and set_ operations follow the same rule.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_IsReadOnly")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsReadOnly(int nOid);
        
        /// <summary>
        /// Full path of the object as a string. get_FullTypePath is its type-path counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FullPath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_FullPath(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IsObjectFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsObjectFolder(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FullTypePath")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_FullTypePath(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectTypeName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_ObjectTypeName(int nOid);
        
        /// <summary>
        /// Obsolete enum-typed accessor; it stays callable, but compiling callers get a warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectServerType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType get_ObjectServerType(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ObjectType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType get_ObjectType(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FolderType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType get_FolderType(int nOid);
        
        /// <summary>
        /// Writes the user text. get_UserText reads it back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UserText(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_UserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_UserText(int nOid);
        
        /// <summary>
        /// Writes the revision string. get_Revision reads it back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Revision")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Revision(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Revision")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Revision(int nOid);
        
        /// <summary>
        /// Obsolete setter typed with RevisionState. set_RevisionState_Int is the non-obsolete form
        /// and takes the value as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RevisionState")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_RevisionState(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.RevisionState value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_RevisionState")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.RevisionState get_RevisionState(int nOid);
        
        /// <summary>
        /// Writes the object's name. get_Name reads it; ChangeNameAndFolder sets the name together
        /// with the folder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Name(int nOid, string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Name")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_Name(int nOid);
        
        /// <summary>
        /// Count of the object's aliases, which bounds the index passed to the index-based alias
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AliasCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_AliasCount(int nOid);
        
        /// <summary>
        /// Count of the object's display names, which bounds the index passed to the index-based
        /// display-name operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DisplayNameCount")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_DisplayNameCount(int nOid);
        
        /// <summary>
        /// Stores which display-name index is the default. get_DefaultDisplayNameIndex reads it
        /// back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultDisplayNameIndex")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultDisplayNameIndex(int nOid, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultDisplayNameIndex")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_DefaultDisplayNameIndex(int nOid);
        
        /// <summary>
        /// Takes the folder as a nullable int id, while both folder getters return Folder objects.
        /// The contract allows null, but what the service does with it is not defined here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Folder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Folder(int nOid, System.Nullable<int> nFolderOid);
        
        /// <summary>
        /// Same signature and return type as get_Folder. It differs only by the
        /// ReferencePreservingDataContractFormat attribute, which changes how the returned Folder
        /// is serialized for this operation.
        /// </summary>
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        [System.ServiceModel.OperationContractAttribute(Name="get_FolderNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_FolderNi(int nOid);
        
        /// <summary>
        /// Returns the folder as a Folder object, without the ReferencePreservingDataContractFormat
        /// attribute that get_FolderNi carries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Folder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder get_Folder(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IsResourceObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsResourceObject(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_IsSystemObject")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsSystemObject(int nOid);
        
        /// <summary>
        /// Returns all aliases as Alias objects in one call, instead of calling get_AliasCount and
        /// then GetAliasName once per index.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_AliasList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias> get_AliasList(int nOid);
        
        /// <summary>
        /// int form of set_RevisionState. With no explicit Name, its wire name is the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RevisionState_Int(int nOid, int value);
        
        /// <summary>
        /// int form of get_RevisionState, returning the state as an int instead of the obsolete
        /// RevisionState type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RevisionState_Int(int nOid);
    }
}
