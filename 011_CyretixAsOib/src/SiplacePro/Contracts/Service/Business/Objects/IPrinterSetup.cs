namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Reports.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterSetup", SessionMode = SessionMode.Required)]
    public interface IPrinterSetup
    {
        #region Constructors

        /// <summary>Loads a new instance of the Printer setup from the filesystem.</summary>
        /// <param name="strPathName">The file to load the persistent object from.</param>
        /// <returns>
        ///   The <see cref="PrinterSetup" />.
        /// </returns>
        [OperationContract(Name = "Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup Load(string strPathName);

        /// <summary>LoadNi a new instance of the Printer setup from the filesystem.</summary>
        /// <param name="strPathName">The file to load the persistent object from.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "LoadNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup LoadNi(string strPathName);

        /// <summary>Loads a new instance of the Printer setup from the database.</summary>
        /// <param name="nOid">The machine model id in the database.</param>
        /// <returns>
        ///   The <see cref="PrinterSetup" />.
        /// </returns>
        [OperationContract(Name = "LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup Load(int nOid);

        /// <summary>LoadNi a new instance of the Printer setup from the database.</summary>
        /// <param name="nOid">The machine model id in the database.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "LoadFromIdNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup LoadNi(int nOid);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolder(int nFolderId);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <param name="strName">The name to use for the new instance.</param>
        /// <param name="strUserText">The user defined text, which is part of identity.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <param name="strName">The name to use for the new instance.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateIdentityFromFolder"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <param name="strName">The name to use for the new instance.</param>
        /// <param name="strUserText">The user defined text, which is part of identity.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>creates a new instance of the Printer setup from the database, using the printertype entered.</summary>
        /// <param name="nFolderId">The machine model id in the database.</param>
        /// <param name="strName">The name to use for the new instance.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        #endregion

        #region Methods

        #region Delete

        /// <summary>The delete.</summary>
        /// <param name="identity">The identity, describing the object to delete.</param>
        /// <returns>Void</returns>
        [OperationContract(Name = "DeleteFromIdentity"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void Delete(Identity identity);

        #endregion

        #region Attribute Behavior Line

        /// <summary>Returns a not initialized identity to the parent Line.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <returns>
        ///   The <see cref="Line" />.
        /// </returns>
        [OperationContract(Name = "get_LineNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_LineNi(int nOid);

        /// <summary>Returns an identity to the parent Line.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <returns>
        ///   The <see cref="Line" />.
        /// </returns>
        [OperationContract(Name = "get_Line"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_Line(int nOid);

        /// <summary>Returns a reference to the Line.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <returns>
        ///   The int.
        /// </returns>
        [OperationContract(Name = "get_LineRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LineRef(int nOid);

        #endregion

        #region Comments behavior for Comments

        /// <summary>Adds a new comment</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="key1">The key1.</param>
        /// <param name="value1">The value1.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>Removes a comment</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="key1">The key1.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);

        /// <summary>Clears the comments.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>Adds a new comment</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="key1">The key1.</param>
        /// <param name="value1">The value1.</param>
        /// <returns>
        ///   The int.
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);

        #endregion

        #region ExternalLinks behavior for ExternalLinks

        /// <summary>Adds the object into the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer.ExternalLinks" /> list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="value">
        ///   The value
        /// </param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>Remove the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity" /> at the given index of the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer.ExternalLinks" /> list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nIndex">index of the given <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity" /></param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>Removes all <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity" />s of the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer.ExternalLinks" /> list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);

        /// <summary>Swaps the positions of the two given objects in <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer.ExternalLinks" /> list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nKey1">The nKey1.</param>
        /// <param name="nKey2">The nKey2.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>Moves an object from the one index to another in the <see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Printer.ExternalLinks" /> list.</summary>
        /// <param name="nOid">Internal object id</param>
        /// <param name="nKeyFrom">The nKeyFrom.</param>
        /// <param name="nKeyTo">The nKeyTo.</param>
        /// <returns>
        ///   Void
        /// </returns>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        #endregion

        #endregion
    }
}
