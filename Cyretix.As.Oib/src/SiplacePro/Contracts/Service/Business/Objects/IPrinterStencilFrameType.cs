namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    using System;
    using System.Diagnostics.CodeAnalysis;


    using System.ServiceModel;

    /// <summary>
    /// The interface for printer stencil frame type.
    /// </summary>
    [ServiceContract(Name = "IPrinterStencilFrameType", Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterStencilFrameType", SessionMode = SessionMode.Required)]
    public partial interface IPrinterStencilFrameType : IChannelPing
    {
        #region Administration

        #region Load
        /// <summary>
        /// Loads the specified str path name.
        /// </summary>
        /// <param name="strPathName">Name of the STR path.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType Load(string strPathName);

        /// <summary>
        /// Creates the object.
        /// It does not commit the object if it creates it but it ignores and parses the FileIOException
        /// which does not make sense to be processed when the object is only modified.
        /// If something is not OK the InterfaceException is triggered.
        /// It does not create Identity if object exists.
        /// </summary>
        /// <param name="strPathName">Specifies the name of the file that contains XML representation of the modification.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType LoadNi(string strPathName);

        #endregion // Load
        #region LoadFromId
        /// <summary>
        /// Loads the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid object.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType Load(int nOid);

        /// <summary>
        /// Loads the object from Id.
        /// </summary>
        /// <param name="nOid">The Object Identifier.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns> 
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType Load_Long(long nOid);

        #endregion // LoadFromId
        #region LoadFromIdNi
        /// <summary>
        /// Loads the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid object.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns>
        /// <remarks>
        /// Creates the object.
        /// It does not commit the object if it creates it but it ignores and parses the FileIOException
        /// which does not make sense to be processed when the object is only modified.
        /// If something is not OK the InterfaceException is triggered.
        /// It does not create Identity if object exists.
        /// </remarks>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType LoadNi(int nOid);

        /// <summary>
        /// Loads the object from Id.
        /// </summary>
        /// <param name="nOid">The Object Identifier.</param>
        /// <returns>Resulting printer stencil frame type modification.</returns> 
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType LoadNi_Long(long nOid);

        #endregion // LoadFromIdNi
        #region LoadFromOids
        /// <summary>
        /// Loads the multiple.
        /// </summary>
        /// <param name="idsOfObjects">The OIDs of objects.</param>
        /// <returns>Returns data container object.</returns>
        /// <remarks>
        /// Creates the objects in server's memory
        /// </remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, PrinterStencilFrameType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        #endregion // LoadFromOids
        #region CreateFromFolder
        /// <summary>
        /// Creates the object from folder.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolder(int nFolderId);

        /// <summary>
        /// Creates the object from folder.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolder_Long(long nFolderId);

        #endregion // CreateFromFolder
        #region CreateFromFolderWithNameUserText
        /// <summary>
        /// Creates the object from folder with name and user text.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates the object from folder with name and user text.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        #endregion // CreateFromFolderWithNameUserText
        #region CreateFromFolderWithName
        /// <summary>
        /// Creates the object from folder with name.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Creates the object from folder with name.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <returns>Requested printer stencil frame type modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterStencilFrameType CreateFromFolderWithName_Long(long nFolderId, string strName);

        #endregion // CreateFromFolderWithName
        #region CreateIdentityFromFolder
        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        #endregion // CreateIdentityFromFolder
        #region CreateIdentityFromFolderWithNameUserText
        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <param name="strName">Name of the instance which should be used.</param>
        /// <param name="strUserText">User text of the instance which should be used.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <param name="strName">Name of the instance which should be used.</param>
        /// <param name="strUserText">User text of the instance which should be used.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        #endregion // CreateIdentityFromFolderWithNameUserText
        #region CreateIdentityFromFolderWithName
        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <param name="strName">Name of the instance which should be used.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterStencilFrameType
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <param name="strName">Name of the instance which should be used.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        #endregion //  CreateIdentityFromFolderWithName

        #endregion // Administration

        #region Delete


        #region DeleteFromIdentity
        /// <summary>
        /// Specific method for PrinterStencilFrameType object. Takes Identity object which for some PrinterStencilFrameType instance was created, and deletes PrinterStencilFrameType instance from database. Recommended to use this method instead of DeleteFromOid, because this double confirm destruction of object.
        /// </summary>
        /// <param name="identity"> Identity of the instance which should be deleted.</param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        #endregion // DeleteFromIdentity

        #endregion // Delete

        #region AttributeSetOverSetters

        #region LastUpdateInDoraVersion
        /// <summary>
        /// Setter for the LastUpdateInDoraVersion Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_LastUpdateInDoraVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LastUpdateInDoraVersion_Long(long nOid, string value);
        #endregion // LastUpdateInDoraVersion

        #region Width
        /// <summary>
        /// Setter for the Width Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, double value);
        #endregion // Width

        #region Thickness
        /// <summary>
        /// Setter for the Thickness Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_Thickness_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Thickness_Long(long nOid, double value);
        #endregion // Thickness

        #region Depth
        /// <summary>
        /// Setter for the Depth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_Depth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Depth_Long(long nOid, double value);
        #endregion // Depth

        #region FrameFrontSideWidth
        /// <summary>
        /// Setter for the FrameFrontSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_FrameFrontSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrameFrontSideWidth_Long(long nOid, double value);
        #endregion // FrameFrontSideWidth

        #region FrameRearSideWidth
        /// <summary>
        /// Setter for the FrameRearSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_FrameRearSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrameRearSideWidth_Long(long nOid, double value);
        #endregion // FrameRearSideWidth

        #region FrameLeftSideWidth
        /// <summary>
        /// Setter for the FrameLeftSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_FrameLeftSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrameLeftSideWidth_Long(long nOid, double value);
        #endregion // FrameLeftSideWidth

        #region FrameRightSideWidth
        /// <summary>
        /// Setter for the FrameRightSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_FrameRightSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrameRightSideWidth_Long(long nOid, double value);
        #endregion // FrameRightSideWidth

        #region MeshFrontSideWidth
        /// <summary>
        /// Setter for the MeshFrontSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_MeshFrontSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeshFrontSideWidth_Long(long nOid, double value);
        #endregion // MeshFrontSideWidth

        #region MeshRearSideWidth
        /// <summary>
        /// Setter for the MeshRearSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_MeshRearSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeshRearSideWidth_Long(long nOid, double value);
        #endregion // MeshRearSideWidth

        #region MeshLeftSideWidth
        /// <summary>
        /// Setter for the MeshLeftSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_MeshLeftSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeshLeftSideWidth_Long(long nOid, double value);
        #endregion // MeshLeftSideWidth

        #region MeshRightSideWidth
        /// <summary>
        /// Setter for the MeshRightSideWidth Element of the PrinterStencilFrameType 
        /// </summary>
        /// <param name="nOid">Object handle.</param>
        /// <param name="value">The value to be set.</param>
        [OperationContract(Name = "set_MeshRightSideWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeshRightSideWidth_Long(long nOid, double value);
        #endregion // MeshRightSideWidth
        #endregion // AttributeSetOverSetters

        #region RelationManagement

        #region Comments

        #region CommentsAdd2
        /// <summary>
        /// Add an element to the Comments Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        /// <param name="value1">Value of the Element, the Element should be added.</param>
        /// <returns>Overwritten key.</returns>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        #endregion // CommentsAdd2

        #region CommentsAdd
        /// <summary>
        /// Add an element to the Comments Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        /// <param name="value1">Value of the Element, the Element should be added.</param>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        #endregion // CommentsAdd

        #region CommentsRemove
        /// <summary>
        /// Removes an element from the Comments Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        #endregion // CommentsRemove

        #region CommentsClear
        /// <summary>
        /// Clears the Comments Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        #endregion // CommentsClear
        #endregion // Comments

        #region ExternalLinks

        #region ExternalLinksAdd
        /// <summary>
        /// Add an element to the ExternalLinks Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="value">The Element, the Element should be added.</param>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        #endregion // ExternalLinksAdd
        #region ExternalLinksRemove
        /// <summary>
        /// Removes an element from the ExternalLinks Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nIndex">Index of the element in the Collection.</param>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        #endregion // ExternalLinksRemove
        #region ExternalLinksClear
        /// <summary>
        /// Clears the ExternalLinks Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        #endregion // ExternalLinksClear
        #region ExternalLinksSwap
        /// <summary>
        /// Swap the positions of two element of the ExternalLinks Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nKey1">Key of the first element, which should be swapped.</param>
        /// <param name="nKey2">Key of the second element, which with the first element should be swapped.</param>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        #endregion // ExternalLinksSwap
        #region ExternalLinksMove

        /// <summary>
        /// Move (drag and drop) an element inside/outside of the ExternalLinks Collection of the PrinterStencilFrameType
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nKeyFrom">Key of the element, which should be moved.</param>
        /// <param name="nKeyTo">Key of the element, before/behind which the other element should be placed.</param>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        #endregion // ExternalLinksMove

        #endregion // ExternalLinks

        #endregion // RelationManagement

    } // IPrinterStencilFrameType
} // Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
