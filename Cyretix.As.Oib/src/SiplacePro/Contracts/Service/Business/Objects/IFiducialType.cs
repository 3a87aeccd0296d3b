/*
 * Declares the WCF session contract through which clients read and change fiducial type objects on
 * the service side. Clients can load them by path or OID, create them in a folder, get and set
 * single properties, manage camera blobs, comments and external links, and delete them. Most
 * operations come as a pair: an obsolete overload taking an int OID and a current one taking a
 * long OID. The two are told apart on the wire by the Name given to each OperationContract. Every
 * operation declared here names its target by OID, folder id, path or Identity, and each may
 * answer with a typed SiplaceProInterfaceFault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using String = System.String;
using Action = System.Action;
using Math = System.Math;


using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open the service on any binding that cannot carry a
    /// session, so clients need a sessionful binding. The Namespace sets the XML namespace of every
    /// message in this contract, so changing it breaks existing clients even when no member
    /// changes. The interface also exposes every operation inherited from IChannelPing.
    /// </summary>
    [ServiceContract
    ( 
        SessionMode = SessionMode.Required,
        Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialType"
    )]
    public interface IFiducialType : IChannelPing
    {
        /// <summary>
        /// Obsolete with no message and no non-obsolete form keyed by BlobVisionType. The _Int and
        /// _Int_Long forms below return the same shape with an int in that half of the key. The key
        /// pairs a camera type with a blob type, so one camera type can appear once for each blob
        /// type, never twice with the same one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, BlobVisionType>, CameraBlob> GetCameraTypesAndBlobs(int nOid);

        /// <summary>
        /// pCameraType is nullable, so a call may send no camera type at all. The current successor
        /// is GetCameraBlob_Int_Long, which takes nType as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        CameraBlob GetCameraBlob(int nOid, int? pCameraType, BlobVisionType nType);

        /// <summary>
        /// Name fixes the wire operation name. Renaming the C# method leaves existing clients
        /// working, but changing Name breaks them.
        /// </summary>
        [OperationContract(Name = "get_MCNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_MCNumber(int nOid);

        /// <summary>
        /// Current form: only the OID widens to long, while the returned value stays int.
        /// </summary>
        [OperationContract(Name = "get_MCNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_MCNumber_Long(long nOid);

        /// <summary>
        /// Returns the same map as GetCameraTypesAndBlobs, except the second half of each key is a
        /// plain int rather than a BlobVisionType.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, CameraBlob> GetCameraTypesAndBlobs_Int(int nOid);

        /// <summary>
        /// Current form of the map getter. The key still uses an int for the blob type; only the
        /// OID widens.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, int>, CameraBlob> GetCameraTypesAndBlobs_Int_Long(long nOid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CameraBlob GetCameraBlob_Int(int nOid, int? pCameraType, int nType);
        /// <summary>
        /// The OID and the nullable camera type widen to long while nType stays int.
        /// PutCameraBlob_Int_Long and RemoveCameraBlob_Int_Long take the camera type and nType in
        /// this same form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CameraBlob GetCameraBlob_Int_Long(long nOid, long? pCameraType, int nType);

        /// <summary>
        /// Load(String) and Load(int) share a C# name. WCF rejects a contract in which two
        /// operations have the same name, so the distinct Names "Load" and "LoadFromId" are what
        /// let both overloads exist.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType Load(String strPathName);

        /// <summary>
        /// Takes the same path argument and returns the same type as Load. The contract itself
        /// draws no other difference between them.
        /// </summary>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType LoadNi(String strPathName);

        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType Load(int nOid);

        /// <summary>
        /// Current by-OID loader. A client reaches it only through the wire name LoadFromId_Long,
        /// so callers moving off Load(int) must target this operation.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType Load_Long(long nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType LoadNi(int nOid);
        /// <summary>
        /// Long-OID form of LoadNi(int), exposed under its own wire name for the same reason as the
        /// Load overloads.
        /// </summary>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType LoadNi_Long(long nOid);

        /// <summary>
        /// Batch load with no int variant and no explicit Name, so its wire name is the method
        /// name. Results are keyed by Int64, the type of the requested ids. Because a Dictionary
        /// holds each key once, a request of [5, 5, 7] can yield at most two entries.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<Int64, FiducialType> LoadMultiple(List<Int64> idsOfObjects);

        /// <summary>
        /// Creation comes in two result shapes. The CreateFromFolder family returns a FiducialType,
        /// and the CreateIdentityFromFolder family returns only an Identity. Each family has plain,
        /// WithName and WithNameUserText forms, and each form has an int and a long folder-id
        /// overload.
        /// </summary>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType CreateFromFolder(int nFolderId);
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolder_Long(long nFolderId);

        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType CreateFromFolderWithNameUserText(int nFolderId, String strName, String strUserText);

        /// <summary>
        /// Same as the int form, with the folder id widened to long. The name and user text are
        /// passed through unchanged.
        /// </summary>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolderWithNameUserText_Long(long nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType CreateFromFolderWithName(int nFolderId, String strName);

        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolderWithName_Long(long nFolderId, String strName);

        /// <summary>
        /// Returns just an Identity instead of a full FiducialType. The plain, WithName and
        /// WithNameUserText arguments match the FiducialType-returning family.
        /// </summary>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, String strName, String strUserText);

        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, String strName);
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, String strName);

        /// <summary>
        /// Delete is the only operation declared here that removes a whole object. It takes an
        /// Identity rather than an OID and is marked obsolete without a replacement in this
        /// contract.
        /// </summary>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Besides the camera type and BlobVisionType, the blob itself is passed as a nullable int
        /// in pCameraBlob.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutCameraBlob(int nOid, int? pCameraBlob, int? pCameraType, BlobVisionType nType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutCameraBlob_Int(int nOid, int? pCameraBlob, int? pCameraType, int nType);

        /// <summary>
        /// Both nullable arguments, the blob and the camera type, widen to long along with the OID,
        /// while nType stays int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutCameraBlob_Int_Long(long nOid, long? pCameraBlob, long? pCameraType, int nType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RemoveCameraBlob(int nOid, int? pCameraType, BlobVisionType nType);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RemoveCameraBlob_Int(int nOid, int? pCameraType, int nType);

        /// <summary>
        /// Removal takes the camera type and nType in the same form as GetCameraBlob_Int_Long, but
        /// has no blob argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveCameraBlob_Int_Long(long nOid, long? pCameraType, int nType);

        [OperationContract(Name = "set_BaseTypeID_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID_Int(int nOid, int value);

        [OperationContract(Name = "set_BaseTypeID_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int_Long(long nOid, int value);

        /// <summary>
        /// set_BaseTypeID takes a ResourceIDs value and has no long-OID counterpart. A long-OID
        /// caller must use set_BaseTypeID_Int_Long and pass the value as an int.
        /// </summary>
        [OperationContract(Name = "set_BaseTypeID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BaseTypeID(int nOid, ResourceIDs value);

        [OperationContract(Name = "set_FiducialDIPF")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialDIPF(int nOid, int? value);

        /// <summary>
        /// Here the nullable value widens to long together with the OID, unlike the int-valued
        /// setters around it.
        /// </summary>
        [OperationContract(Name = "set_FiducialDIPF_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDIPF_Long(long nOid, long? value);

        [OperationContract(Name = "set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuppressLimitCheck(int nOid, bool value);

        /// <summary>
        /// Current form of the bool setter; only the OID widens.
        /// </summary>
        [OperationContract(Name = "set_SuppressLimitCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuppressLimitCheck_Long(long nOid, bool value);

        [OperationContract(Name = "get_IsCustomObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsCustomObject(int nOid);

        /// <summary>
        /// Current form; the bool result is unchanged from the int-OID getter.
        /// </summary>
        [OperationContract(Name = "get_IsCustomObject_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCustomObject_Long(long nOid);

        [OperationContract(Name = "get_BaseResourceObjectId_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BaseResourceObjectId_Int(int nOid);

        /// <summary>
        /// get_BaseResourceObjectId_Int_Long is the only non-obsolete getter for this value, and it
        /// returns an int.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int_Long(long nOid);


        [OperationContract(Name = "get_BaseResourceObjectId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ResourceIDs get_BaseResourceObjectId(int nOid);

        /// <summary>
        /// Marked obsolete despite taking a long OID, so both getters that return ResourceIDs are
        /// obsolete.
        /// </summary>
        [OperationContract(Name = "get_BaseResourceObjectId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ResourceIDs get_BaseResourceObjectId_Long(long nOid);

        [OperationContract(Name = "set_MCNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MCNumber(int nOid, int value);

        /// <summary>
        /// Setter counterpart of get_MCNumber_Long. The OID is long while the value is int in both
        /// directions.
        /// </summary>
        [OperationContract(Name = "set_MCNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MCNumber_Long(long nOid, int value);

        [OperationContract(Name = "set_FIDDIPFType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FIDDIPFType_Int(int nOid, int value);
        [OperationContract(Name = "set_FIDDIPFType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FIDDIPFType_Int_Long(long nOid, int value);

        /// <summary>
        /// Follows the set_BaseTypeID pattern. The typed FIDDIPFType setter exists only with an int
        /// OID, so long-OID callers use set_FIDDIPFType_Int_Long with an int value.
        /// </summary>
        [OperationContract(Name = "set_FIDDIPFType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FIDDIPFType(int nOid, FIDDIPFType value);

        /// <summary>
        /// Takes the same arguments as CommentsAdd but returns a value, whereas CommentsAdd returns
        /// nothing.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, String value1);

        /// <summary>
        /// Both the OID and the return value widen to long here, while key1 stays int.
        /// </summary>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, String value1);

        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, String value1);

        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, String value1);

        /// <summary>
        /// Removes by the int key1, the same key type CommentsAdd takes.
        /// </summary>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Current form; it takes only the long OID, like the obsolete int form takes only its int
        /// OID.
        /// </summary>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// The value is nullable, so a call may add an entry with no value. The long form widens
        /// both the OID and the value.
        /// </summary>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>
        /// External links are removed by an int nIndex, whereas comments are removed by key1.
        /// </summary>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Both int arguments stay int in the long-OID overload; only the OID widens.
        /// </summary>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Takes an int nKeyFrom and nKeyTo; as with swap, only the OID widens to long.
        /// </summary>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
