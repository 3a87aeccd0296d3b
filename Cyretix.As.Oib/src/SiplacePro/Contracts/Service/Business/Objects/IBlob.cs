/*
 * Declares a session-based WCF service contract through which a client loads, creates and edits
 * blob objects on a server, addressing each one by a numeric object ID (OID). Blobs come in by
 * path, by OID or by folder, and the other operations read or write single properties or edit the
 * comment and external-link lists of the blob named by the OID. Most operations come in pairs: one
 * takes an Int32 OID and is marked Obsolete, and a twin takes an Int64 OID and has a wire name
 * ending in "_Long". Each pair needs its own explicit OperationContract Name, because WCF rejects
 * a contract with two operations of the same name.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    //************************************************************************************************
    // Summary  : Communication interface between client and server
    //
    // Remarks  : -
    //
    // History  : 1.1.5	Added Add and Remove Method for requesting array data without the whole array 
    //                  over the interface
    //          : 1.1.6	Added Clear Method to clear a whole BlobArray(Translog is written)
    //          : 2.0.0 Added an additional parameter (long) for all relevant operations which operate
    //                  on OIDs to support MassObject ID values longer than 32 bits (internally, too)
    //************************************************************************************************
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBlob")]
    public interface IBlob : IChannelPing
    {
        /// <summary>
        /// Resolves the blob from a full path string rather than an OID. Its wire name is "Load",
        /// so clients bind to that name and not to the C# method name; changing the Name breaks
        /// existing clients even if the C# signature stays the same.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob Load(string strPathName);     // New (load data into blob identified by full path)

        /// <summary>
        /// Like Load(string), this takes a path, but per its own comment the target must be a blob
        /// file and no init is done. The "Ni" suffix marks that no-init form throughout this
        /// contract.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob LoadNi(string strPathName);    // New: Load Blob[must be BlobFile], but don't do a init

        /// <summary>
        /// Int32 overload of Load, sent on the wire as "LoadFromId". Without that Name it would
        /// clash with Load(string) under the default name "Load", and WCF would fail when it builds
        /// the contract description.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob Load(Int32 nOid);            // Load data into blob identified by ID

        /// <summary>
        /// Int64 replacement for the obsolete Load(Int32). Its C# name carries the "_Long" suffix
        /// as well as its wire name, so callers choose the variant by method name and not by
        /// overload resolution.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob Load_Long(Int64 nOid);            // Load data into blob identified by ID

        /// <summary>
        /// No-init lookup by Int32 OID, exposed as "LoadFromIdNi"; per its comment it only creates
        /// an instance of the right type and loads no content.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob LoadNi(Int32 nOid);           // Init== Don't Load, just create a Instance of the right Type

        /// <summary>
        /// Int64 form of LoadNi; use it for any OID that may exceed the Int32 range.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob LoadNi_Long(Int64 nOid);           // Init== Don't Load, just create a Instance of the right Type

        /// <summary>
        /// The only bulk load, and it keeps the default wire name because it has no overload. The
        /// result is keyed by Int64 OID, so a caller matches each returned blob to its request by
        /// key and not by list position.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<Int64, Blob> LoadMultiple(List<long> idsOfObjects); // Load Multiple BlobObjects identified by List of OIDs

        /// <summary>
        /// Creates a blob inside the folder given by an Int32 folder ID. This is the simplest of
        /// the creation variants; the following variants also take a name, or a name and a user
        /// text.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob CreateFromFolder(Int32 nFolderId); // Folder ID

        /// <summary>
        /// Int64 folder-ID version of CreateFromFolder. Folder IDs were widened the same way as
        /// object IDs.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob CreateFromFolder_Long(Int64 nFolderId); // Folder ID

        /// <summary>
        /// Creation that also takes a name and a user text, passed as plain strings.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob CreateFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Int64 counterpart of CreateFromFolderWithNameUserText, with the same string parameters.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob CreateFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Creation with a name but no user text, by Int32 folder ID.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Blob CreateFromFolderWithName(Int32 nFolderId, String strName);

        /// <summary>
        /// Int64 counterpart of CreateFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Blob CreateFromFolderWithName_Long(Int64 nFolderId, String strName);

        /// <summary>
        /// Returns an Identity instead of a full Blob, giving the caller a lighter handle for a
        /// newly created object in the folder.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(Int32 nFolderId);

        /// <summary>
        /// Int64 folder-ID version of CreateIdentityFromFolder.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(Int64 nFolderId);

        /// <summary>
        /// Identity-returning creation that also takes a name and a user text.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(Int32 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Int64 counterpart of CreateIdentityFromFolderWithNameUserText.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, String strName, String strUserText);

        /// <summary>
        /// Identity-returning creation with a name only.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(Int32 nFolderId, String strName);

        /// <summary>
        /// Int64 counterpart of CreateIdentityFromFolderWithName.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, String strName);

        /// <summary>
        /// Takes an Identity rather than an OID and has no Int64 twin. It is marked Obsolete
        /// without a message, so the attribute names no replacement.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        // PropBag
        [OperationContract(Name = "set_BaseTypeID_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID_Int(Int32 nOid, Int32 value);

        /// <summary>
        /// Takes the base type as a raw Int32 value. Only the OID is widened to Int64; the value
        /// keeps its Int32 type.
        /// </summary>
        [OperationContract(Name = "set_BaseTypeID_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int_Long(Int64 nOid, Int32 value);

        /// <summary>
        /// Enum-typed setter with no Int64-OID twin. For a long OID, the only option is
        /// set_BaseTypeID_Int_Long with the enum's integer value.
        /// </summary>
        [OperationContract(Name = "set_BaseTypeID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID(Int32 nOid, ResourceIDs value);

        /// <summary>
        /// Sets the blob type as a raw Int32 value. set_Type below takes the BlobType enum for the
        /// same property.
        /// </summary>
        [OperationContract(Name = "set_Type_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type_Int(Int32 nOid, Int32 value);

        /// <summary>
        /// The only Int64-OID setter for the type, and it takes the raw Int32 value.
        /// </summary>
        [OperationContract(Name = "set_Type_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Int_Long(Int64 nOid, Int32 value);

        /// <summary>
        /// Enum form of the type setter. Like set_BaseTypeID, it has no "_Long" twin.
        /// </summary>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(Int32 nOid, BlobType value);

        /// <summary>
        /// Setters in this group take the OID first and the new value second, the same order as the
        /// property setters below.
        /// </summary>
        [OperationContract(Name = "set_CustomFormat")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomFormat(Int32 nOid, String value);

        /// <summary>
        /// Int64 OID version; the string value is passed unchanged.
        /// </summary>
        [OperationContract(Name = "set_CustomFormat_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomFormat_Long(Int64 nOid, String value);

        /// <summary>
        /// Sets the custom version string of the blob given by the Int32 OID.
        /// </summary>
        [OperationContract(Name = "set_CustomVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomVersion(Int32 nOid, String value);

        /// <summary>
        /// Int64 counterpart of set_CustomVersion.
        /// </summary>
        [OperationContract(Name = "set_CustomVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomVersion_Long(Int64 nOid, String value);

        /// <summary>
        /// Sets the default application string of the blob given by the Int32 OID.
        /// </summary>
        [OperationContract(Name = "set_DefaultApplication")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultApplication(Int32 nOid, String value);

        /// <summary>
        /// Int64 counterpart of set_DefaultApplication.
        /// </summary>
        [OperationContract(Name = "set_DefaultApplication_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultApplication_Long(Int64 nOid, String value);

        /// <summary>
        /// Read-only query with no matching setter in this contract.
        /// </summary>
        [OperationContract(Name = "get_IsCustomObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean get_IsCustomObject(Int32 nOid);

        /// <summary>
        /// Int64 counterpart of get_IsCustomObject.
        /// </summary>
        [OperationContract(Name = "get_IsCustomObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Boolean get_IsCustomObject_Long(Int64 nOid);

        /// <summary>
        /// Returns the base resource ID as a plain Int32, unlike get_BaseResourceObjectId, which
        /// returns the ResourceIDs enum.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_BaseResourceObjectId_Int(Int32 nOid);

        /// <summary>
        /// The getter to use with a long OID, because the enum-returning _Long getter below is
        /// itself marked Obsolete.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_BaseResourceObjectId_Int_Long(Int64 nOid);

        /// <summary>
        /// Enum-returning getter for an Int32 OID.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ResourceIDs get_BaseResourceObjectId(Int32 nOid);
        
        /// <summary>
        /// Marked Obsolete with no message, even though it takes an Int64 OID.
        /// get_BaseResourceObjectId_Int_Long returns the same data as an Int32.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ResourceIDs get_BaseResourceObjectId_Long(Int64 nOid);

        /// <summary>
        /// get_String and set_String form a read/write pair over one string value of the blob.
        /// </summary>
        [OperationContract(Name = "get_String")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        String get_String(Int32 nOid);

        /// <summary>
        /// Int64 counterpart of get_String.
        /// </summary>
        [OperationContract(Name = "get_String_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        String get_String_Long(Int64 nOid);

        /// <summary>
        /// Write side of get_String, by Int32 OID.
        /// </summary>
        [OperationContract(Name = "set_String")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_String(Int32 nOid, String value);

        /// <summary>
        /// Int64 counterpart of set_String.
        /// </summary>
        [OperationContract(Name = "set_String_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_String_Long(Int64 nOid, String value);

        /// <summary>
        /// Unlike CommentsAdd, this returns a value; its type follows the OID width (Int32 here,
        /// Int64 in the _Long twin).
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 CommentsAdd2(Int32 nOid, Int32 key1, String value1);

        /// <summary>
        /// Only the OID and the return value are widened to Int64; key1 stays Int32.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 CommentsAdd2_Long(Int64 nOid, Int32 key1, String value1);

        /// <summary>
        /// Adds a keyed comment without returning anything.
        /// </summary>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(Int32 nOid, Int32 key1, String value1);

        /// <summary>
        /// Int64 counterpart of CommentsAdd.
        /// </summary>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(Int64 nOid, Int32 key1, String value1);

        /// <summary>
        /// Removes a comment by the same Int32 key that CommentsAdd uses.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(Int32 nOid, Int32 key1);

        /// <summary>
        /// Int64 counterpart of CommentsRemove.
        /// </summary>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(Int64 nOid, Int32 key1);

        /// <summary>
        /// Clears every comment on one blob in a single call.
        /// </summary>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(Int32 nOid);

        /// <summary>
        /// Int64 counterpart of CommentsClear.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(Int64 nOid);

        /// <summary>
        /// The value is nullable, so null is a valid argument on the wire. Its width matches the
        /// OID width: Int32 here, Int64 in the _Long twin.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(Int32 nOid, Int32? value);

        /// <summary>
        /// Both the OID and the link value are Int64 here, unlike the remove, swap and move
        /// operations, whose positions stay Int32.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(Int64 nOid, Int64? value);

        /// <summary>
        /// Removes a link by Int32 index, not by value. nIndex keeps the Int32 type in the _Long
        /// twin too.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(Int32 nOid, Int32 nIndex);

        /// <summary>
        /// Int64 counterpart of ExternalLinksRemove.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(Int64 nOid, Int32 nIndex);

        /// <summary>
        /// Clears every external link on one blob in a single call.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(Int32 nOid);

        /// <summary>
        /// Int64 counterpart of ExternalLinksClear.
        /// </summary>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(Int64 nOid);

        /// <summary>
        /// Swaps two entries given by Int32 keys. Together with ExternalLinksMove, it lets a client
        /// reorder links without sending the whole list.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(Int32 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        /// Int64 counterpart of ExternalLinksSwap; the two keys stay Int32.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(Int64 nOid, Int32 nKey1, Int32 nKey2);

        /// <summary>
        /// Moves one entry from nKeyFrom to nKeyTo, unlike ExternalLinksSwap, which exchanges two
        /// entries.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(Int32 nOid, Int32 nKeyFrom, Int32 nKeyTo);

        /// <summary>
        /// Int64 counterpart of ExternalLinksMove; the keys stay Int32.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(Int64 nOid, Int32 nKeyFrom, Int32 nKeyTo);

        /// <summary>
        /// The stream content is carried as a string in both directions, so there is no binary
        /// stream parameter in this contract.
        /// </summary>
        [OperationContract(Name = "get_StreamIO")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_StreamIO(Int32 nOid);

        /// <summary>
        /// Int64 counterpart of get_StreamIO.
        /// </summary>
        [OperationContract(Name = "get_StreamIO_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_StreamIO_Long(Int64 nOid);

        /// <summary>
        /// Write side of get_StreamIO, taking the content as a string.
        /// </summary>
        [OperationContract(Name = "set_StreamIO")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StreamIO(Int32 nOid, string value);

        /// <summary>
        /// Int64 counterpart of set_StreamIO, and the last operation in the contract.
        /// </summary>
        [OperationContract(Name = "set_StreamIO_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StreamIO_Long(Int64 nOid, string value);
    }
}
