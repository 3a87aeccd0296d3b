namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Extensions;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    using System;
    using System.Diagnostics.CodeAnalysis;

    using Console = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Helpers.GlobalConnect.GlobalConnectTraceSourceContainer;

    using System.ServiceModel;

    /// <summary>
    /// The interface for printer setup.
    /// </summary>
    [ServiceContract(Name = "IPrinterSetup", Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterSetup", SessionMode = SessionMode.Required)]
    public partial interface IPrinterSetup : IChannelPing
    {
        #region Properties

        #region Line
        /// <summary>
        /// Gets the Line.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_Line")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line(int nOid);
        
        /// <summary>
        /// Gets the Line.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_Line_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_Line_Long(long nOid);
        #endregion // Line

        #region LineNi
        /// <summary>
        /// Gets the Line Ni.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_LineNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi(int nOid);
        
        /// <summary>
        /// Gets the Line Ni.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_LineNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line get_LineNi_Long(long nOid);

        #endregion // LineNi
        #region LineRef
        /// <summary>
        /// Gets the Line Reference.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_LineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LineRef(int nOid);
        
        /// <summary>
        /// Gets the Line Reference.
        /// </summary>
        /// <param name="nOid">The N Oid.</param>
        /// <returns>Return parameter.</returns>
        [OperationContract(Name = "get_LineRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_LineRef_Long(long nOid);

        #endregion // LineRef

        #endregion // Properties

        #region Administration

        #region Load
        /// <summary>
        /// Loads the specified str path name.
        /// </summary>
        /// <param name="strPathName">Name of the STR path.</param>
        /// <returns>Resulting printer setup modification.</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup Load(string strPathName);

        /// <summary>
        /// Creates the object.
        /// It does not commit the object if it creates it but it ignores and parses the FileIOException
        /// which does not make sense to be processed when the object is only modified.
        /// If something is not OK the InterfaceException is triggered.
        /// It does not create Identity if object exists.
        /// </summary>
        /// <param name="strPathName">Specifies the name of the file that contains XML representation of the modification.</param>
        /// <returns>Resulting printer setup modification.</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup LoadNi(string strPathName);

        #endregion // Load
        #region LoadFromId
        /// <summary>
        /// Loads the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid object.</param>
        /// <returns>Resulting printer setup modification.</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup Load(int nOid);

        /// <summary>
        /// Loads the object from Id.
        /// </summary>
        /// <param name="nOid">The Object Identifier.</param>
        /// <returns>Resulting printer setup modification.</returns> 
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup Load_Long(long nOid);

        #endregion // LoadFromId
        #region LoadFromIdNi
        /// <summary>
        /// Loads the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid object.</param>
        /// <returns>Resulting printer setup modification.</returns>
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup LoadNi(int nOid);

        /// <summary>
        /// Loads the object from Id.
        /// </summary>
        /// <param name="nOid">The Object Identifier.</param>
        /// <returns>Resulting printer setup modification.</returns> 
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup LoadNi_Long(long nOid);

        #endregion // LoadFromIdNi
        #region CreateFromFolder
        /// <summary>
        /// Creates the object from folder.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolder(int nFolderId);

        /// <summary>
        /// Creates the object from folder.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolder_Long(long nFolderId);

        #endregion // CreateFromFolder
        #region CreateFromFolderWithNameUserText
        /// <summary>
        /// Creates the object from folder with name and user text.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Creates the object from folder with name and user text.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        #endregion // CreateFromFolderWithNameUserText
        #region CreateFromFolderWithName
        /// <summary>
        /// Creates the object from folder with name.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Creates the object from folder with name.
        /// </summary>
        /// <param name="nFolderId">The n folder id.</param>
        /// <param name="strName">Name of the STR.</param>
        /// <returns>Requested printer setup modification.</returns>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup CreateFromFolderWithName_Long(long nFolderId, string strName);

        #endregion // CreateFromFolderWithName
        #region CreateIdentityFromFolder
        /// <summary>
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        #endregion // CreateIdentityFromFolder
        #region CreateIdentityFromFolderWithNameUserText
        /// <summary>
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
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
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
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
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
        /// </summary>
        /// <param name="nFolderId">OID of the folder object in which we will store Identity.</param>
        /// <param name="strName">Name of the instance which should be used.</param>
        /// <returns>Created Identity object.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Specific method for PrinterSetup object. Create the Identity object from server's part of architecture which will be passed to client. For complete description please see Class PrinterSetup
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
        /// Specific method for PrinterSetup object. Takes Identity object which for some PrinterSetup instance was created, and deletes PrinterSetup instance from database. Recommended to use this method instead of DeleteFromOid, because this double confirm destruction of object.
        /// </summary>
        /// <param name="identity"> Identity of the instance which should be deleted.</param>
        [Obsolete]
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Delete(Identity identity);
        #endregion // DeleteFromIdentity

        #endregion // Delete

        #region RelationManagement

        #region Comments

        #region CommentsAdd2
        /// <summary>
        /// Add an element to the Comments Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        /// <param name="value1">Value of the Element, the Element should be added.</param>
        /// <returns>Overwritten key.</returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        /// <summary>
        /// Add an element to the Comments Collection of the PrinterSetup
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
        /// Add an element to the Comments Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        /// <param name="value1">Value of the Element, the Element should be added.</param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Add an element to the Comments Collection of the PrinterSetup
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
        /// Removes an element from the Comments Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Removes an element from the Comments Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="key1">Key of the Collection.</param>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        #endregion // CommentsRemove

        #region CommentsClear
        /// <summary>
        /// Clears the Comments Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Clears the Comments Collection of the PrinterSetup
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
        /// Add an element to the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="value">The Element, the Element should be added.</param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// Add an element to the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="value">The Element, the Element should be added.</param>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        #endregion // ExternalLinksAdd

        #region ExternalLinksRemove
        /// <summary>
        /// Removes an element from the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nIndex">Index of the element in the Collection.</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// Removes an element from the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nIndex">Index of the element in the Collection.</param>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        #endregion // ExternalLinksRemove

        #region ExternalLinksClear
        /// <summary>
        /// Clears the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// Clears the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        #endregion // ExternalLinksClear

        #region ExternalLinksSwap
        /// <summary>
        /// Swap the positions of two element of the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nKey1">Key of the first element, which should be swapped.</param>
        /// <param name="nKey2">Key of the second element, which with the first element should be swapped.</param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// Swap the positions of two element of the ExternalLinks Collection of the PrinterSetup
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
        /// Move (drag and drop) an element inside/outside of the ExternalLinks Collection of the PrinterSetup
        /// </summary>
        /// <param name="nOid">Object handle of the Object to operate.</param>
        /// <param name="nKeyFrom">Key of the element, which should be moved.</param>
        /// <param name="nKeyTo">Key of the element, before/behind which the other element should be placed.</param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Move (drag and drop) an element inside/outside of the ExternalLinks Collection of the PrinterSetup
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

    } // IPrinterSetup
} // Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
