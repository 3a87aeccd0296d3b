using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Serves to handle operations related to fiducial types.
    /// </summary>
    [ServiceContract(
        Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialType",
        SessionMode = SessionMode.Required)]
    public interface IFiducialType
    {
        /// <summary>
        /// Fetches all defined cameraTypes and their camera blobs.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// A Dictionary of CameraType/BlobVisionType, CameraBlob pairs.
        /// </returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Dictionary<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>
            GetCameraTypesAndBlobs(int nOid);

        /// <summary>
        /// Gets a camera blob for a given hardware configuration.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraType">
        /// The used camera type, represented by it's resource object Oid.
        /// </param>
        /// <param name="nType">
        /// Description of the blob
        /// </param>
        /// <returns>
        /// CameraBlob object 
        /// </returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        CameraBlob GetCameraBlob(
            int nOid,
            int? pCameraType,
            BlobVisionType nType);

        /// <summary>
        /// The Get method of the MCNumber property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// The MCNumber value.
        /// </returns>
        [OperationContract(Name = "get_MCNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_MCNumber(
            int nOid);

        /// <summary>
        /// Fetches all defined cameraTypes and their camera blobs.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// A Dictionary of CameraType/BlobVisionType, CameraBlob pairs.
        /// </returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<KeyValuePair<CameraType, int>, CameraBlob>
            GetCameraTypesAndBlobs_Int(int nOid);

        /// <summary>
        /// Gets a camera blob for a given hardware configuration.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraType">
        /// The used camera type, represented by it's resource object Oid.
        /// </param>
        /// <param name="nType">
        /// Description of the blob
        /// </param>
        /// <returns>
        /// CameraBlob object 
        /// </returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CameraBlob GetCameraBlob_Int(
            int nOid,
            int? pCameraType,
            int nType);

        /// <summary>
        /// Loads the fiducial type from a file.
        /// </summary>
        /// <param name="strPathName">The path name.</param>
        /// <returns>The fiducial type with associated data.</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType Load(
            String strPathName);

        /// <summary>
        /// Loads the fiducial type from a file.
        /// </summary>
        /// <param name="strPathName">The path name.</param>
        /// <returns>The fiducial type with associated data.</returns>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType LoadNi(
            String strPathName);
            
        /// <summary>
        /// Loads the fiducial type and it's initial data.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// The fiducial type with associated data.
        /// </returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType Load(
            int nOid);
    
        /// <summary>
        /// Loads the fiducial type and it's initial data.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// The fiducial type with associated data.
        /// </returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType LoadNi(
            int nOid);

        /// <summary>
        /// Creates a new fiducial type from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <returns>
        /// An instance representing the fiducial type.
        /// </returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolder(
            int nFolderId);

        /// <summary>
        /// Creates a new fiducial type from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <param name="strName">
        /// The new object name.
        /// </param>
        /// <param name="strUserText">
        /// The new user text.
        /// </param>
        /// <returns>
        /// An instance representing the fiducial type.
        /// </returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolderWithNameUserText(
            int nFolderId,
            String strName,
            String strUserText);

        /// <summary>
        /// Creates a new fiducial type from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <param name="strName">
        /// The new object name.
        /// </param>
        /// <returns>
        /// An instance representing the fiducial type.
        /// </returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType CreateFromFolderWithName(
            int nFolderId,
            String strName);

        /// <summary>
        /// Creates a new fiducial type identity from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <returns>
        /// An instance representing the object identity.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(
            int nFolderId);

        /// <summary>
        /// Creates a new fiducial type identity from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <param name="strName">
        /// The new object name.
        /// </param>
        /// <param name="strUserText">
        /// The new user text.
        /// </param>
        /// <returns>
        /// An instance representing the object identity.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(
            int nFolderId,
            String strName,
            String strUserText);

        /// <summary>
        /// Creates a new fiducial type identity from an existing folder.
        /// </summary>
        /// <param name="nFolderId">
        /// The id of the folder.
        /// </param>
        /// <param name="strName">
        /// The new object name.
        /// </param>
        /// <returns>
        /// An instance representing the object identity.
        /// </returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(
            int nFolderId,
            String strName);

        /// <summary>
        /// Delete the objects which are represented by the given identity.
        /// </summary>
        /// <param name="identity">
        /// The identity representing the objects to be deleted.
        /// </param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(
            Identity identity);

        /// <summary>
        /// Allows adding CameraBlob objects to the collection of loaded 
        /// camera blob data, which is further processed by the logic.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraBlob">
        /// The object Id of the new camera blob data object. In case of null 
        /// remove the key.
        /// </param>
        /// <param name="pCameraType">
        /// The camera type.
        /// </param>
        /// <param name="nType">
        /// Specifies whether the fiducial shall be placed in reference to a 
        /// panel or the board itself.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void PutCameraBlob(
            int nOid,
            int? pCameraBlob,
            int? pCameraType,
            BlobVisionType nType);

        /// <summary>
        /// Allows adding CameraBlob objects to the collection of loaded 
        /// camera blob data, which is further processed by the logic.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraBlob">
        /// The object Id of the new camera blob data object. In case of null 
        /// remove the key.
        /// </param>
        /// <param name="pCameraType">
        /// The camera type.
        /// </param>
        /// <param name="nType">
        /// Specifies whether the fiducial shall be placed in reference to a 
        /// panel or the board itself.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutCameraBlob_Int(
            int nOid,
            int? pCameraBlob,
            int? pCameraType,
            int nType);

        /// <summary>
        /// Removes the CameraBlob associated with the nType for this fiducial type.
        /// If none is associated, no action is taken.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraType">
        /// The camera type.
        /// </param>
        /// <param name="nType">
        /// Specifies whether the fiducial shall be placed in reference to a 
        /// panel or the board itself.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void RemoveCameraBlob(
            int nOid,
            int? pCameraType,
            BlobVisionType nType);

        /// <summary>
        /// Removes the CameraBlob associated with the nType for this fiducial type.
        /// If none is associated, no action is taken.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="pCameraType">
        /// The camera type.
        /// </param>
        /// <param name="nType">
        /// Specifies whether the fiducial shall be placed in reference to a 
        /// panel or the board itself.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void RemoveCameraBlob_Int(
            int nOid,
            int? pCameraType,
            int nType);

        /// <summary>
        /// This Set method is used to set the BaseObjectId property. The value to be set specifies the resource object type for which this fiducialtype could be used (1000, 1001, 1006, 1008, 1018).
        /// There is an alternative setter to the BaseResourceObjectId property receiving the ResourceObject ID as integer
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param>
        /// <param name="value">
        /// The new resource object id
        /// </param>
        [OperationContract(Name = "set_BaseTypeID_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BaseTypeID_Int(
            int nOid,
            int value);

        /// <summary>
        /// This Set method is used to set the BaseObjectId property. The value to be set specifies the resource object type for which this fiducialtype could be used (1000, 1001, 1006, 1008, 1018).
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param>
        /// <param name="value">
        /// The new resource object id
        /// </param>
        [OperationContract(Name = "set_BaseTypeID")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_BaseTypeID(
            int nOid,
            ResourceIDs value);

        /// <summary>
        ///   The Set method of the DIPF property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// A new value for the property
        /// </param>
        [OperationContract(Name = "set_FiducialDIPF")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDIPF(
            int nOid,
            int? value);

        /// <summary>
        /// Because of compatibility reasons, there is a possibility to get rid
        /// of the limit check that needs a blob for a fiducial type, if so desired.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// A flag, saying whether of not to do the limit check.
        /// True =  suppress limit check.
        /// </param>
        [OperationContract(Name = "set_SuppressLimitCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuppressLimitCheck(
            int nOid,
            bool value);

        /// <summary>
        /// Determines whether or not the current selected fiducial type is a custom object.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>True if the fiducial type is a custom object.</returns>
        [OperationContract(Name = "get_IsCustomObject")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsCustomObject(
            int nOid);

        /// <summary>
        /// This Get method returns the ObjectID of the resource object type for which this fiducialtype could be used (1000, 1001, 1006, 1008, 1018). A value may be represented in the following way: 1000 => Chip Component.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// The Object id of the base resource
        /// </returns>
        [OperationContract(Name = "get_BaseResourceObjectId_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BaseResourceObjectId_Int(
            int nOid);

        /// <summary>
        /// This Get method returns the ObjectID of the resource object type for which this fiducialtype could be used (1000, 1001, 1006, 1008, 1018). A value may be represented in the following way: 1000 => Chip Component.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <returns>
        /// The resource ID as enum type <seealso cref="ResourceIDs"/>.
        /// </returns>
        [OperationContract(Name = "get_BaseResourceObjectId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ResourceIDs get_BaseResourceObjectId(
            int nOid);

        /// <summary>
        /// The Set method of the MCNumber property.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// The new value
        /// </param>
        [OperationContract(Name = "set_MCNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MCNumber(
            int nOid,
            int value);

        /// <summary>
        /// The Set method of the DIPF type property (either fiducial or thumbnail).
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// The new value
        /// </param>
        [OperationContract(Name = "set_FIDDIPFType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FIDDIPFType_Int(
            int nOid,
            int value);

        /// <summary>
        /// The Set method of the DIPF type property (either fiducial or thumbnail).
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// The new value
        /// </param>
        [OperationContract(Name = "set_FIDDIPFType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_FIDDIPFType(
            int nOid,
            FIDDIPFType value);

        /// <summary>
        /// Comments Add method, adding another shortlabel/longlabel/userdefined text pair to the list of comments,
        /// in which key1 represents the short hand label (must be unique!!!) and value1 the long hand corresponding 
        /// label.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="key1">
        /// The key of the short label, which must be unique.
        /// </param>
        /// <param name="value1">
        /// A string containing the long label.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(
            int nOid,
            int key1,
            String value1);

        /// <summary>
        /// Comments Remove method, removing the comment with the given key.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="key1">
        /// The comment key, resp. short label
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(
            int nOid,
            int key1);

        /// <summary>
        /// Comments Clear, removing all manually created comments:
        /// Warning: This will also remove the default comments!
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(
            int nOid);

        /// <summary>
        /// Comments Add 2, adding another shortlabel/longlabel/userdefined text pair to the list of comments.
        /// versions: v6.1+ only
        /// The comment_no should be unique and between 30.000 to 32.000. If this is not the case an unique comment_no
        /// is generated and comment_no is set to this number. The comment_no is stored in the coupler's InBs.
        /// NOTE: If comment_no is unique, it will not be checked whether the key1 and value1 are already in use. Also when 
        /// trying to delete the comment, no check is done whether this comment is used by other IPP steps.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="key1">
        /// The key of the short label.
        /// </param>
        /// <param name="value1">
        /// A string containing the long label.
        /// </param>
        /// <returns>
        /// Comment_No
        /// </returns>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(
            int nOid,
            int key1,
            String value1);

        /// <summary>
        /// The expandable associates id xml document lets the user add another external document
        /// containing some additional informations.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="value">
        /// An external document object or null to remove.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(
            int nOid,
            int? value);

        /// <summary>
        /// External Links Remove method removing one external link at a given index.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nIndex">
        /// The index
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(
            int nOid,
            int nIndex);

        /// <summary>
        /// External links Clear method removing all external link references from the current 
        /// entity.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(
            int nOid);

        /// <summary>
        /// External links Swap method, swapping the places of the linked documents with element key1 and 
        /// element key2 within the list of external links.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nKey1">
        /// First index
        /// </param>
        /// <param name="nKey2">
        /// Second index
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(
            int nOid,
            int nKey1,
            int nKey2);

        /// <summary>
        /// External links move method, swapping the places of the linked documents with element 
        /// KeyFrom and the one with element keyTo within the list of external links.
        /// </summary>
        /// <param name="nOid">
        /// The object id for this object.
        /// </param> 
        /// <param name="nKeyFrom">
        /// The key of the item to move.
        /// </param>
        /// <param name="nKeyTo">
        /// The key to move the item to.
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(
            int nOid,
            int nKeyFrom,
            int nKeyTo);
    }
}
