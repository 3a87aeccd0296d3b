namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Creates, manages and stores PrinterSetup.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterSetup", SessionMode = SessionMode.Required)]
    public interface IPrinterSetup : IChannelPing
    {
        /// <summary>
        /// Loads an object from a file with the physical file name (full path) given in the argument strPathname.
        /// Loading an object in this mode gives the client a reference as a result.
        /// /// </summary>
        /// <param name="strPathName">The path name of the filed to be loaded.</param>
        /// <returns>the object</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup Load(string strPathName);

        /// <summary>
        /// Loads an object from a file with the physical file name (full path) given in the argument strPathname.
        /// Loading an object in this mode gives the client copy the object provided by the server.
        /// /// </summary>
        /// <param name="strPathName">The path name of the filed to be loaded.</param>
        /// <returns>the object</returns>
        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup LoadNi(string strPathName);

        /// <summary>
        /// Loads or returns a reference of the object with the Oid from the server. 
        /// You will get an app server reference.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterSetup</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterSetup Load(int nOid);

        /// <summary>
        /// Loads or returns a reference of the object with the Oid from the server. 
        /// You will get an app server reference.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterSetup</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup Load_Long(long nOid);

        /// <summary>
        /// Loads or returns a copy of the object with the Oid from the server. 
        /// You will get a local copy. This means you will load the full object over wires.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterSetup</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterSetup LoadNi(int nOid);

        /// <summary>
        /// Loads or returns a copy of the object with the Oid from the server. 
        /// You will get a local copy. This means you will load the full object over wires.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The PrinterSetup</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup LoadNi_Long(long nOid);

        /// <summary>
        /// This will create a new object and store it in the database. You will get a local copy to change it    ;)
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <returns>the object</returns>
        [OperationContract(Name = "CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterSetup CreateFromFolder(int nFolderId);

        /// <summary>
        /// This will create a new object and store it in the database. You will get a local copy to change it    ;)
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <returns>the object</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolder_Long(long nFolderId);

        /// <summary>
        /// same as above with the added possibility to set name and user text at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <returns></returns>
        [OperationContract(Name = "CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterSetup CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// same as above with the added possibility to set name and user text at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <returns></returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// same as above with the possibility to set name at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        [OperationContract(Name = "CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterSetup CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// same as above with the possibility to set name at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterSetup CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        ///  This will create a new Identity for the object. You will get a copy (ni) to change it but no creation of local DB.
        /// Use this to avoid initialize all elments in an object.
        /// </summary>
        /// <param name="nFolderId">The nFolderId.</param>
        /// <returns>the Identity</returns>
        [OperationContract(Name = "CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        ///  This will create a new Identity for the object. You will get a copy (ni) to change it but no creation of local DB.
        /// Use this to avoid initialize all elments in an object.
        /// </summary>
        /// <param name="nFolderId">The nFolderId.</param>
        /// <returns>the Identity</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>
        /// same as above with the added possibility to set name and user text at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <returns></returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// same as above with the added possibility to set name and user text at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <returns></returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>
        /// same as above with the possibility to set name at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        [OperationContract(Name = "CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// same as above with the possibility to set name at once
        /// </summary>
        /// <param name="nFolderId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>
        /// This will delete the given Identity. 
        /// </summary>
        /// <param name="identity">The identity.</param>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>
        /// Return a transient Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Line</returns>
        [OperationContract(Name = "get_LineNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_LineNi(int nOid);

        /// <summary>
        /// Return a transient Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Line</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "get_LineNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_LineNi_Long(long nOid);

        /// <summary>
        /// Return a Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Line</returns>
        [OperationContract(Name = "get_Line")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Line get_Line(int nOid);

        /// <summary>
        /// Return a Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Line</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "get_Line_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Line get_Line_Long(long nOid);

        /// <summary>
        /// Return a reference to the Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Int32</returns>
        [OperationContract(Name = "get_LineRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LineRef(int nOid);

        /// <summary>
        /// Return a reference to the Line.
        /// </summary>
        /// <param name="nOid">The a o id.</param>
        /// <returns>The Long</returns>
        /// <remarks>
        /// Use this method instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "get_LineRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_LineRef_Long(long nOid);

        /// <summary>
        /// Add an element to an 1:1-Comments.
        /// If the element already exists it will be updated.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        /// <param name="value1"></param>
        /// <returns>Index of the element.</returns>
        [OperationContract(Name = "CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Add an element to an 1:1-Comments.
        /// If the element already exists it will be updated.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        /// <param name="value1"></param>
        /// <returns>Index of the element.</returns>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Add an element to an 1:1-Comments.
        /// If the element already exists it will be updated.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        /// <param name="value1"></param>
        [OperationContract(Name = "CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// Add an element to an 1:1-Comments.
        /// If the element already exists it will be updated.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        /// <param name="value1"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Remove an element from a 1:1-Comments.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        [OperationContract(Name = "CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// Remove an element from a 1:1-Comments.
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="key1"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Clear all elemnts from a 1:1-Comments.
        /// </summary>
        /// <param name="nOid"></param>
        [OperationContract(Name = "CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Clear all elemnts from a 1:1-Comments.
        /// </summary>
        /// <param name="nOid"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>
        /// ExternalLinksAdd - adds an object to the ExternalLinks
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="value"></param>
        [OperationContract(Name = "ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, Nullable<int> value);

        /// <summary>
        /// ExternalLinksAdd - adds an object to the ExternalLinks
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="value"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

        /// <summary>
        /// ExternalLinksRemove - Removes a given index from the ExternalLinks
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nIndex">zero based index</param>
        [OperationContract(Name = "ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// ExternalLinksRemove - Removes a given index from the ExternalLinks
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nIndex">zero based index</param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// ExternalLinksClear - clears all entries from a 1:1 reference object.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        [OperationContract(Name = "ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>
        /// ExternalLinksClear - clears all entries from a 1:1 reference object.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// ExternalLinksSwap - Swaps the indices of two given keys.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nKey1"></param>
        /// <param name="nKey2"></param>
        [OperationContract(Name = "ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// ExternalLinksSwap - Swaps the indices of two given keys.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nKey1"></param>
        /// <param name="nKey2"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// ExternalLinksMove - Moves an element from one index to another.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nKeyFrom"></param>
        /// <param name="nKeyTo"></param>
        [OperationContract(Name = "ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// ExternalLinksMove - Moves an element from one index to another.
        ///
        /// </summary>
        /// <param name="nOid"></param>
        /// <param name="nKeyFrom"></param>
        /// <param name="nKeyTo"></param>
        /// <remarks>
        /// Use this operation instead of the overloaded method with OID of type 'int'
        /// </remarks>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

    }
}
