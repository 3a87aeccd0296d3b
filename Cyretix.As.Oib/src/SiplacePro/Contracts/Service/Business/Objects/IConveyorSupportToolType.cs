using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service Contract

    /// <summary>
    /// This interface class defines all methods of the ConveyorSupportToolType business object type as WCF service operations. It also
    /// inherits from the IChannelPing interface, thus providing the service operation "Ping".
    /// </summary>
    [ServiceContract (SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IConveyorSupportToolType")]
    public interface IConveyorSupportToolType : IChannelPing {

        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="pathname">The DataStorage path name.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "Load")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType Load (string strPathName);


        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="pathname">The DataStorage path name.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadNi")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType LoadNi (string strPathName);


        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromId")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType Load (int nOid);


        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation.
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromId_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType Load_Long (long nOid);


        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromIdNi")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType LoadNi (int nOid);


        /// <summary>
        /// Loads a ConveyorSupportToolType instance from a specified DataStorage representation, without manually validating the object (validation
        /// will automatically occur in the API layer).
        /// </summary>
        /// <param name="nOid">The unique object identifier.</param>
        /// <returns>Returns an instance of the when business object type.</returns>
        [OperationContract (Name = "LoadFromIdNi_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType LoadNi_Long (long nOid);


        /// <summary>
        /// Loads multiple instances of the object type from the provided object identifiers.
        /// </summary>
        /// <param name="idsOfObjects">A list of identifiers of the objects to be loaded.</param>
        /// <returns>Returns a collection of instances of the when business object type.</returns>
        [OperationContract]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        Dictionary<long, ConveyorSupportToolType> LoadMultiple (List<long> idsOfObjects);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolder")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType CreateFromFolder (int nFolderId);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolder_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType CreateFromFolder_Long (long nFolderId);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder with specified name and user text.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <param name="strName">The name of the when object.</param>
        /// <param name="strUserText">The user text of the when object.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolderWithNameUserText")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType CreateFromFolderWithNameUserText (int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder with specified name and user text.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <param name="strName">The name of the when object.</param>
        /// <param name="strUserText">The user text of the when object.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType CreateFromFolderWithNameUserText_Long (long nFolderId, string strName, string strUserText);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder with specified name.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <param name="strName">The name of the when type object.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolderWithName")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        ConveyorSupportToolType CreateFromFolderWithName (int nFolderId, string strName);


        /// <summary>
        /// Creates a new instance of the class from the provided identity of a folder with specified name.
        /// </summary>
        /// <param name="nFolderId">A folder identity instance.</param>
        /// <param name="strName">The name of the when type object.</param>
        /// <returns>Returns a new instance of the when type object.</returns>
        [OperationContract (Name = "CreateFromFolderWithName_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        ConveyorSupportToolType CreateFromFolderWithName_Long (long nFolderId, string strName);


        /// <summary>
        /// Creates an identity instance for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolder")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder (int nFolderId);


        /// <summary>
        /// Creates an identity instance for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolder_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long (long nFolderId);


        /// <summary>
        /// Creates an identity instance with specified name and user text for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <param name="strName">The name of the when object.</param>
        /// <param name="strUserText">The user text of the when object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText (int nFolderId, string strName, string strUserText);


        /// <summary>
        /// Creates an identity instance with specified name and user text for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <param name="strName">The name of the when object.</param>
        /// <param name="strUserText">The user text of the when object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long (long nFolderId, string strName, string strUserText);


        /// <summary>
        /// Creates an identity instance with specified name for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <param name="strName">The name of the when type object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolderWithName")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName (int nFolderId, string strName);


        /// <summary>
        /// Creates an identity instance with specified name for a new business object from an existing folder.
        /// </summary>
        /// <param name="nFolderId">A folder of an instance of the given business object.</param>
        /// <param name="strName">The name of the when type object.</param>
        /// <returns>Returns a new identity of the new instance to create.</returns>
        [OperationContract (Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long (long nFolderId, string strName);


        /// <summary>
        ///  WCF replaces the original method overload to prevent over passing a complex object.
        /// </summary>
        /// <param name="identity">An identity instance.</param>
        [OperationContract (Name = "DeleteFromIdentity")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void Delete (Identity identity);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.SizeX property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.SizeX property.</param>
        [OperationContract (Name = "set_SizeX")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX (int nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.SizeX property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.SizeX property.</param>
        [OperationContract (Name = "set_SizeX_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long (long nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.SizeY property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.SizeY property.</param>
        [OperationContract (Name = "set_SizeY")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY (int nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.SizeY property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.SizeY property.</param>
        [OperationContract (Name = "set_SizeY_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long (long nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.OffsetZeroPointX property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.OffsetZeroPointX property.</param>
        [OperationContract (Name = "set_OffsetZeroPointX")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointX (int nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.OffsetZeroPointX property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.OffsetZeroPointX property.</param>
        [OperationContract (Name = "set_OffsetZeroPointX_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX_Long (long nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.OffsetZeroPointY property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.OffsetZeroPointY property.</param>
        [OperationContract (Name = "set_OffsetZeroPointY")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZeroPointY (int nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.OffsetZeroPointY property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.OffsetZeroPointY property.</param>
        [OperationContract (Name = "set_OffsetZeroPointY_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY_Long (long nOid, double value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.BarcodeVerificationString property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.BarcodeVerificationString property.</param>
        [OperationContract (Name = "set_BarcodeVerificationString")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void set_BarcodeVerificationString (int nOid, string value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.BarcodeVerificationString property.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nValue">The new value of the ConveyorSupportToolType.BarcodeVerificationString property.</param>
        [OperationContract (Name = "set_BarcodeVerificationString_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void set_BarcodeVerificationString_Long (long nOid, string value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Comments value property.</param>
        /// <returns>Returns the identifier of the added when object in the ConveyorSupportToolType.Comments list property.</returns>
        [OperationContract (Name = "CommentsAdd2")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2 (int nOid, int key1, string value1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Comments value property.</param>
        /// <returns>Returns the identifier of the added when object in the ConveyorSupportToolType.Comments list property.</returns>
        [OperationContract (Name = "CommentsAdd2_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long (long nOid, int key1, string value1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Comments value property.</param>
        [OperationContract (Name = "CommentsAdd")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd (int nOid, int key1, string value1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Comments value property.</param>
        [OperationContract (Name = "CommentsAdd_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long (long nOid, int key1, string value1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        [OperationContract (Name = "CommentsRemove")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove (int nOid, int key1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="key1">The new value of the ConveyorSupportToolType.Comments key property.</param>
        [OperationContract (Name = "CommentsRemove_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long (long nOid, int key1);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "CommentsClear")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear (int nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Comments.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "CommentsClear_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long (long nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.ExternalLinks value property.</param>
        [OperationContract (Name = "ExternalLinksAdd")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd (int nOid, Nullable<int> value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.ExternalLinks value property.</param>
        [OperationContract (Name = "ExternalLinksAdd_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long (long nOid, Nullable<long> value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nIndex">The index of the object to be removed.</param>
        [OperationContract (Name = "ExternalLinksRemove")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove (int nOid, int nIndex);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nIndex">The index of the object to be removed.</param>
        [OperationContract (Name = "ExternalLinksRemove_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long (long nOid, int nIndex);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "ExternalLinksClear")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear (int nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "ExternalLinksClear_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long (long nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Swap method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKey1">The value of the 'key1' argument.</param>
        /// <param name="nKey2">The value of the 'key2' argument.</param>
        [OperationContract (Name = "ExternalLinksSwap")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap (int nOid, int nKey1, int nKey2);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Swap method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKey1">The value of the 'key1' argument.</param>
        /// <param name="nKey2">The value of the 'key2' argument.</param>
        [OperationContract (Name = "ExternalLinksSwap_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long (long nOid, int nKey1, int nKey2);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Move method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKeyFrom">The value of the 'keyFrom' argument.</param>
        /// <param name="nKeyTo">The value of the 'keyTo' argument.</param>
        [OperationContract (Name = "ExternalLinksMove")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove (int nOid, int nKeyFrom, int nKeyTo);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.ExternalLinks.Move method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKeyFrom">The value of the 'keyFrom' argument.</param>
        /// <param name="nKeyTo">The value of the 'keyTo' argument.</param>
        [OperationContract (Name = "ExternalLinksMove_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long (long nOid, int nKeyFrom, int nKeyTo);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Fiducials value property.</param>
        [OperationContract (Name = "FiducialsAdd")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsAdd (int nOid, Nullable<int> value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Add method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="value1">The new value of the ConveyorSupportToolType.Fiducials value property.</param>
        [OperationContract (Name = "FiducialsAdd_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void FiducialsAdd_Long (long nOid, Nullable<long> value);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nIndex">The index of the object to be removed.</param>
        [OperationContract (Name = "FiducialsRemove")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsRemove (int nOid, int nIndex);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Remove method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nIndex">The index of the object to be removed.</param>
        [OperationContract (Name = "FiducialsRemove_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void FiducialsRemove_Long (long nOid, int nIndex);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "FiducialsClear")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsClear (int nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Clear method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        [OperationContract (Name = "FiducialsClear_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void FiducialsClear_Long (long nOid);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Swap method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKey1">The value of the 'key1' argument.</param>
        /// <param name="nKey2">The value of the 'key2' argument.</param>
        [OperationContract (Name = "FiducialsSwap")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsSwap (int nOid, int nKey1, int nKey2);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Swap method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKey1">The value of the 'key1' argument.</param>
        /// <param name="nKey2">The value of the 'key2' argument.</param>
        [OperationContract (Name = "FiducialsSwap_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void FiducialsSwap_Long (long nOid, int nKey1, int nKey2);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Move method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKeyFrom">The value of the 'keyFrom' argument.</param>
        /// <param name="nKeyTo">The value of the 'keyTo' argument.</param>
        [OperationContract (Name = "FiducialsMove")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        [Obsolete ("Please use the new overloaded method which uses OID of type long.")]
        void FiducialsMove (int nOid, int nKeyFrom, int nKeyTo);


        /// <summary>
        /// WCF replacement of ConveyorSupportToolType.Fiducials.Move method.
        /// </summary>
        /// <param name="nOid">The unique identifier of the ConveyorSupportToolType instance.</param>
        /// <param name="nKeyFrom">The value of the 'keyFrom' argument.</param>
        /// <param name="nKeyTo">The value of the 'keyTo' argument.</param>
        [OperationContract (Name = "FiducialsMove_Long")]
        [FaultContract (typeof(SiplaceProInterfaceFault))]
        void FiducialsMove_Long (long nOid, int nKeyFrom, int nKeyTo);

    }

    #endregion
}
