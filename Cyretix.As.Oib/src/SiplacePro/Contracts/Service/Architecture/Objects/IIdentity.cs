/*
 * Defines a session-bound WCF service contract, extending IChannelPing, through which a client
 * reads and changes one stored object per call. It covers the object's name, display names,
 * aliases, folder placement, user text, revision data and type flags. Every operation takes the
 * object's OID as its first argument, so no signature relies on a current object held between
 * calls. Most operations come in pairs: an int-OID form marked Obsolete, which only raises a
 * compiler warning, and a _Long form whose OID is a long. Service errors reach clients as
 * SiplaceProInterfaceFault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    /////////////////////////////////////////////////////////////////////////////
    // IIdentity
    /////////////////////////////////////////////////////////////////////////////
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Objects/IIdentity")]

    public interface IIdentity : IChannelPing
    {
        #region Role

        #region DisplayName
        /// <summary>
        /// Writes a name into the display-name slot chosen by index. Calling this int-OID form
        /// compiles with a warning that points to the _Long variant.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void PutDisplayName(int nOid, int index, string strName);
        /// <summary>
        /// Only the OID is widened to long; the index stays an int. The wire name is the method
        /// name itself.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void PutDisplayName_Long(long nOid, int index, string strName);
        
        /// <summary>
        /// Returns a flag for the alias at index. Because the OID is an int, objects whose OIDs
        /// exceed the int range can only be reached through the _Long form.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool IsSystemAlias(int nOid, int index);
        /// <summary>
        /// Same index meaning as the int-OID form; only the OID type differs.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  bool IsSystemAlias_Long(long nOid, int index);
        
        /// <summary>
        /// Returns the alias name at index. On failure, WCF clients receive a FaultException of
        /// SiplaceProInterfaceFault, as declared by the FaultContract.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string GetAliasName(int nOid, int index);
        /// <summary>
        /// Read counterpart of SetAliasName_Long, which writes the same OID and index pair.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  string GetAliasName_Long(long nOid, int index);
        
        /// <summary>
        /// Writes the alias name at index; GetAliasName with the same OID and index reads it back.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void SetAliasName(int nOid, int index, string name);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void SetAliasName_Long(long nOid, int index, string name);
        
        /// <summary>
        /// Moves the display name at index under the parent given by newParent.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void MoveDisplayName(int nOid, int index, int newParent);
        /// <summary>
        /// Although the OID is a long here, newParent is still an int, so a parent identifier
        /// outside the int range cannot be passed through this operation.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void MoveDisplayName_Long(long nOid, int index, int newParent);
        
        /// <summary>
        /// Shares the C# name RemoveDisplayName with the three-argument overload below. Only one of
        /// the two can keep the default wire name.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void RemoveDisplayName(int nOid, int index);
        /// <summary>
        /// Keeps the default wire name RemoveDisplayName_Long. The bool overload of the same C#
        /// name takes an explicit Name, so both can exist in one contract.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void RemoveDisplayName_Long(long nOid, int index);
        
        /// <summary>
        /// The explicit Name makes clients see this overload as RemoveAliasDisplayNameSame. Without
        /// it, two operations would share a name, and WCF rejects such a contract when the host or
        /// channel is built. Generated proxies call it by this wire name.
        /// </summary>
        [OperationContract(Name = "RemoveAliasDisplayNameSame"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]   
        void RemoveDisplayName(int nOid, int index, bool bDisplaySameAsAlias);
        /// <summary>
        /// Exposed on the wire as RemoveAliasDisplayNameSame_Long; the bool flag plays the same
        /// role as in the int-OID overload.
        /// </summary>
        [OperationContract(Name = "RemoveAliasDisplayNameSame_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void RemoveDisplayName_Long(long nOid, int index, bool bDisplaySameAsAlias);
        
        /// <summary>
        /// Removes by alias id rather than by index. Clients see it as RemoveAliasDisplayName, not
        /// as its C# name.
        /// </summary>
        [OperationContract(Name = "RemoveAliasDisplayName"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]   
        void RemoveDisplayNameByAliasId(int nOid, int aliasId, bool bDisplaySameAsAlias);
        /// <summary>
        /// Unlike the index-based operations, the alias id is widened to long together with the
        /// OID.
        /// </summary>
        [OperationContract(Name = "RemoveAliasDisplayName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void RemoveDisplayNameByAliasId_Long(long nOid, long aliasId, bool bDisplaySameAsAlias);
        
        /// <summary>
        /// Adds a display name in the folder given by folderId. There is no index argument, so the
        /// caller does not choose the new entry's position.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void AddDisplayName(int nOid, string name, int folderId);
        /// <summary>
        /// Both the OID and folderId are long in this form.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void AddDisplayName_Long(long nOid, string name, long folderId);
        
        /// <summary>
        /// Returns the display path string for the entry at index.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string GetDisplayPath(int nOid, int index);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  string GetDisplayPath_Long(long nOid, int index);
        
        /// <summary>
        /// Returns a Folder data contract rather than a folder OID. The client gets a deserialized
        /// object, so editing it locally does not change the service's data.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        Folder GetDisplayFolder(int nOid, int index);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  Folder GetDisplayFolder_Long(long nOid, int index);
        
        /// <summary>
        /// Read counterpart of PutDisplayName for the same OID and index.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string GetDisplayName(int nOid, int index);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  string GetDisplayName_Long(long nOid, int index);
        
        #endregion

        #region AliasList
        /// <summary>
        /// Takes the same arguments as ChangeNameAndFolder, so a client can check a name and folder
        /// pair first and then apply it unchanged.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool ValidateName(int nOid, string newName, int folderId);
        /// <summary>
        /// Long-OID form; folderId is widened to long as well.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  bool ValidateName_Long(long nOid, string newName, long folderId);
        
        /// <summary>
        /// Sets the name and the folder in one operation, whereas set_Name and set_Folder would
        /// need two calls.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void ChangeNameAndFolder(int nOid, string newName, int folderId);
        /// <summary>
        /// Both OID and folderId are long here.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]  void ChangeNameAndFolder_Long(long nOid, string newName, long folderId);
        
        // get_IsReadOnly
        [OperationContract(Name = "get_IsReadOnly"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool get_IsReadOnly(int nOid);
        /// <summary>
        /// An explicit Name equal to the method name pins the wire name, so renaming the C# method
        /// would not change what clients call.
        /// </summary>
        [OperationContract(Name = "get_IsReadOnly_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  bool get_IsReadOnly_Long(long nOid);
        
        // get_FullPath
        [OperationContract(Name = "get_FullPath"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_FullPath(int nOid);
        /// <summary>
        /// The _Long suffix is part of the wire name, so the int and long forms are separate
        /// operations on the wire, not overloads.
        /// </summary>
        [OperationContract(Name = "get_FullPath_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_FullPath_Long(long nOid);
        
        // get_IsObjectFolder
        [OperationContract(Name = "get_IsObjectFolder"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool get_IsObjectFolder(int nOid);
        /// <summary>
        /// Long-OID form of get_IsObjectFolder.
        /// </summary>
        [OperationContract(Name = "get_IsObjectFolder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  bool get_IsObjectFolder_Long(long nOid);
        
        // get_FullTypePath
        [OperationContract(Name = "get_FullTypePath"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_FullTypePath(int nOid);
        /// <summary>
        /// Long-OID form of get_FullTypePath.
        /// </summary>
        [OperationContract(Name = "get_FullTypePath_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_FullTypePath_Long(long nOid);
        
        // get_ObjectTypeName
        [OperationContract(Name = "get_ObjectTypeName"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_ObjectTypeName(int nOid);
        /// <summary>
        /// Long-OID form of get_ObjectTypeName.
        /// </summary>
        [OperationContract(Name = "get_ObjectTypeName_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_ObjectTypeName_Long(long nOid);

        // get_ObjectServerType
        [OperationContract(Name = "get_ObjectServerType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectServerType get_ObjectServerType(int nOid);
        
        // get_ObjectType
        [OperationContract(Name = "get_ObjectType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectType get_ObjectType(int nOid);
        
        // get_FolderType
        [OperationContract(Name = "get_FolderType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        FolderType get_FolderType(int nOid);

        /// <summary>
        /// WCF operations must be methods, so each accessor is declared as its own set_ or get_
        /// method, paired by name.
        /// </summary>
        [OperationContract(Name = "set_UserText"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void set_UserText(int nOid, string value);
        /// <summary>
        /// Long-OID write of the user text; get_UserText_Long reads it.
        /// </summary>
        [OperationContract(Name = "set_UserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void set_UserText_Long(long nOid, string value);
        
        /// <summary>
        /// Read side of set_UserText for int OIDs.
        /// </summary>
        [OperationContract(Name = "get_UserText"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_UserText(int nOid);
        [OperationContract(Name = "get_UserText_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_UserText_Long(long nOid);
        
        /// <summary>
        /// Revision is passed as a plain string, so the contract itself enforces no format.
        /// </summary>
        [OperationContract(Name = "set_Revision"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void set_Revision(int nOid, string value);
        /// <summary>
        /// Long-OID write of the revision string.
        /// </summary>
        [OperationContract(Name = "set_Revision_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void set_Revision_Long(long nOid, string value);
        
        /// <summary>
        /// Returns the revision string stored by set_Revision.
        /// </summary>
        [OperationContract(Name = "get_Revision"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_Revision(int nOid);
        [OperationContract(Name = "get_Revision_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_Revision_Long(long nOid);
        
        /// <summary>
        /// Takes the RevisionState enum and has no long-OID counterpart. The _Int operations at the
        /// end of the contract carry the state as an int and do offer a long-OID form.
        /// </summary>
        [OperationContract(Name = "set_RevisionState"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_RevisionState(int nOid, RevisionState value);
        
        /// <summary>
        /// Enum read available only for int OIDs; get_RevisionState_Int_Long is the long-OID way to
        /// read the state.
        /// </summary>
        [OperationContract(Name = "get_RevisionState"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        RevisionState get_RevisionState(int nOid);

        /// <summary>
        /// Writes the object's name; ChangeNameAndFolder changes the name together with the folder.
        /// </summary>
        [OperationContract(Name = "set_Name"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void set_Name(int nOid, string value);
        /// <summary>
        /// Long-OID write of the name.
        /// </summary>
        [OperationContract(Name = "set_Name_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void set_Name_Long(long nOid, string value);
        
        /// <summary>
        /// Read side of set_Name.
        /// </summary>
        [OperationContract(Name = "get_Name"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        string get_Name(int nOid);
        [OperationContract(Name = "get_Name_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  string get_Name_Long(long nOid);
        
        /// <summary>
        /// Returns an int count of aliases for the object.
        /// </summary>
        [OperationContract(Name = "get_AliasCount"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        int get_AliasCount(int nOid);
        /// <summary>
        /// Long-OID form; the count stays an int.
        /// </summary>
        [OperationContract(Name = "get_AliasCount_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  int get_AliasCount_Long(long nOid);
        
        /// <summary>
        /// Returns an int count of display names, separate from the alias count above.
        /// </summary>
        [OperationContract(Name = "get_DisplayNameCount"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        int get_DisplayNameCount(int nOid);
        [OperationContract(Name = "get_DisplayNameCount_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  int get_DisplayNameCount_Long(long nOid);
        
        // set_DefaultDisplayNameIndex
        [OperationContract(Name = "set_DefaultDisplayNameIndex"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void set_DefaultDisplayNameIndex(int nOid, int value);
        /// <summary>
        /// The index value stays an int even though the OID is a long.
        /// </summary>
        [OperationContract(Name = "set_DefaultDisplayNameIndex_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void set_DefaultDisplayNameIndex_Long(long nOid, int value);
        
        // get_DefaultDisplayNameIndex
        [OperationContract(Name = "get_DefaultDisplayNameIndex"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        int get_DefaultDisplayNameIndex(int nOid);
        /// <summary>
        /// Read side of set_DefaultDisplayNameIndex_Long.
        /// </summary>
        [OperationContract(Name = "get_DefaultDisplayNameIndex_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  int get_DefaultDisplayNameIndex_Long(long nOid);

        /// <summary>
        /// The folder OID is nullable, so null is a valid value on the wire, and implementations
        /// must accept it.
        /// </summary>
        [OperationContract(Name = "set_Folder"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        void set_Folder(int nOid, int? nFolderOid);
        /// <summary>
        /// Both OIDs are widened to long; the folder OID remains nullable.
        /// </summary>
        [OperationContract(Name = "set_Folder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  void set_Folder_Long(long nOid, long? nFolderOid);
        
        /// <summary>
        /// Has the same signature and return type as get_Folder below but is a separate operation
        /// with its own wire name.
        /// </summary>
        [OperationContract(Name = "get_FolderNi"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        Folder get_FolderNi(int nOid);
        /// <summary>
        /// Long-OID form of get_FolderNi.
        /// </summary>
        [OperationContract(Name = "get_FolderNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  Folder get_FolderNi_Long(long nOid);
        
        /// <summary>
        /// Returns the object's folder as a Folder data contract.
        /// </summary>
        [OperationContract(Name = "get_Folder"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        Folder get_Folder(int nOid);
        /// <summary>
        /// Long-OID form of get_Folder.
        /// </summary>
        [OperationContract(Name = "get_Folder_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  Folder get_Folder_Long(long nOid);

        // IsResourceObject
        [OperationContract(Name = "get_IsResourceObject"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool get_IsResourceObject(int nOid);
        /// <summary>
        /// Long-OID form of get_IsResourceObject.
        /// </summary>
        [OperationContract(Name = "get_IsResourceObject_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  bool get_IsResourceObject_Long(long nOid);
        
        // IsSystemObject
        [OperationContract(Name = "get_IsSystemObject"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        bool get_IsSystemObject(int nOid);
        /// <summary>
        /// Long-OID form of get_IsSystemObject.
        /// </summary>
        [OperationContract(Name = "get_IsSystemObject_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]  bool get_IsSystemObject_Long(long nOid);
        
        // AliasList
        [OperationContract(Name = "get_AliasList"), 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        List<Alias> get_AliasList(int nOid);
        /// <summary>
        /// The list is serialized as a collection, so a generated client proxy may expose it as an
        /// array or a list depending on its settings.
        /// </summary>
        [OperationContract(Name = "get_AliasList_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]     List<Alias> get_AliasList_Long(long nOid);
        
        /// <summary>
        /// Writes the revision state as an int instead of the RevisionState enum, which avoids the
        /// enum-typed set_RevisionState.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]          
        void set_RevisionState_Int(int nOid, int value);
        /// <summary>
        /// Only the OID is widened to long; the state value stays an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]     void set_RevisionState_Int_Long(long nOid, int value);
        
        /// <summary>
        /// Int read counterpart of set_RevisionState_Int.
        /// </summary>
        [OperationContract, 
        FaultContract(typeof(SiplaceProInterfaceFault)),
        Obsolete("Please use the new overloaded method which uses OID of type long.")]  
        int get_RevisionState_Int(int nOid);
        /// <summary>
        /// Long-OID read of the revision state as an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]     int get_RevisionState_Int_Long(long nOid);
        #endregion

        #endregion
    }
}
