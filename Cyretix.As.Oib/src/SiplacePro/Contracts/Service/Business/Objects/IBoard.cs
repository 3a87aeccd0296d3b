namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    #endregion

    /// <summary>Object board service class.</summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBoard", SessionMode = SessionMode.Required)]
    public interface IBoard : IChannelPing
    {
        #region IBoard methods

        /// <summary>
        /// Loads a board from a SIPLACE Operations Interface file and gets the Piece Part Key where
        /// a new Identity of type Board shall be created in the SIPLACE Configuration File (nFodlerId = 0 if no user
        /// information).
        /// </summary>
        /// <param name="strPathName">SIPLACE Operations Interface board file name to load (full pathname).
        /// (Can be an empty string for board load from NIST package).</param>
        /// <returns>The created SIPLACE Pro board.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board Load(string strPathName);

        /// <summary>Loads an ni SIPLACE Operations Interface file.</summary>
        /// <param name="strPathName">SIPLACE Operations Interface board file name to read (full pathname).
        ///  (Can be an empty string for board load from NIST package).</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board LoadNi(string strPathName);

        /// <summary>
        /// Loads SIPLACE Operations Interface file from the shortcut OID to Pro Identity.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board Load(int nOid);

        /// <summary>
        /// Loads SIPLACE Operations Interface file from the shortcut OID to Pro Identity.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board Load_Long(long nOid);

        /// <summary>
        /// Loads ni SIPLACE Operations Interface file from the shortcut OID to Pro Identity.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board LoadNi(int nOid);

        /// <summary>
        /// Loads ni SIPLACE Operations Interface file from the shortcut OID to Pro Identity.
        /// </summary>
        /// <param name="nOid">The nOid.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board LoadNi_Long(long nOid);

        /// <summary>
        /// Loads multiple boards from IDs (considers OIDs and HISTORY_OIDs).
        /// </summary>
        /// <param name="idsOfObjects">arrOfIdentifiers (input parameter)</param>
        /// <returns>Created Boards.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, Board> LoadMultiple(List<long> idsOfObjects);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board CreateFromFolder(int nFolderId);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board CreateFromFolder_Long(long nFolderId);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <param name="strUserText">The user attribute "Text" of the new object (attribute can be empty).</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <param name="strUserText">The user attribute "Text" of the new object (attribute can be empty).</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <returns>The created SIPLACE Pro object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board CreateFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <param name="strUserText">User text (piece part name if no Name3 already registered).</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <param name="strUserText">User text (piece part name if no Name3 already registered).</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>Creates a new Board instance.</summary>
        /// <param name="nFolderId">The folder ID attribute of the new Board.
        /// If nFolderId is 0, the board data identities will be also removed from the SPC.</param>
        /// <param name="strName">Name. Really. What did you expected?
        /// If not specified, the piece part name is set to the properly container path + name attribute + ".dat".
        /// Only allowed for board folders (Contract violation if the identity is not a board folder).
        /// When strName is specified it overwrites the predefined user text
        /// (IdentityCollection.UserTextBoardFolderName_P/IdentityCollection.UserTextBoardFolderName_NI).
        /// strName also accepts the wildcard %COUNT% at every position in the string.
        /// All %COUNT% wildcards get a meaning if the nFileInterfaceType filter is IdentitySupport.FileAUTO.
        /// The wildcard %COUNT% is replaces with the client count (IClient.SetClientCount).</param>
        /// <returns>The created SPF object.</returns>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

        /// <summary>Deletes the passed identity from the underlying data store.</summary>
        /// <param name="identity">Identity of type Identity to be deleted from the SPC.</param>
        /// <fault>Thrown if any error occurs.</fault>
        [OperationContract(Name = "DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);

        /// <summary>Gets the border side properties (Prealignments, Stopper position etc...).</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="side">Mask containing the BoardSide flags you want to get.</param>
        /// <returns>The side properties as a BoardSide object.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
        ///   instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide GetBoardSide(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide side);

        /// <summary>Gets the border side properties (Prealignments, Stopper position etc...).</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="side">Mask containing the BoardSide flags you want to get.</param>
        /// <returns>The side properties as a BoardSide object.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
        ///   instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide GetBoardSide_Int(int nOid, int side);

        /// <summary>Gets the border side properties (Prealignments, Stopper position etc...).</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="side">Mask containing the BoardSide flags you want to get.</param>
        /// <returns>The side properties as a BoardSide object.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
        ///   instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "GetBoardSide_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide GetBoardSide_Int_Long(long nOid, int side);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for
        /// new areas of the Board are created.
        /// The Fixup height of the new work fragment area is defined through the worst limits of conveyor and chip
        /// height.
        /// If LedTeach or LeduCam information is present, new work fragment with a height = 0 is inserted. To use the
        /// work area of
        /// such a new fragment, the fixup height must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">Length of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
        ///   instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, double value);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for
        /// new areas of the Board are created.
        /// The Fixup height of the new work fragment area is defined through the worst limits of conveyor and chip
        /// height.
        /// If LedTeach or LeduCam information is present, new work fragment with a height = 0 is inserted. To use the
        /// work area of
        /// such a new fragment, the fixup height must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">Length of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
        ///   instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, double value);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for new
        /// areas of the Board are created. The Fixup height of the new work fragment area is defined through the
        /// worst limits of conveyor and chip height. If LedTeach or LeduCam information is present, new work
        /// fragment with a height = 0 is inserted. To use the work area of such a new fragment, the fixup height
        /// must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">The width of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Width(int nOid, double value);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for new
        /// areas of the Board are created. The Fixup height of the new work fragment area is defined through the
        /// worst limits of conveyor and chip height. If LedTeach or LeduCam information is present, new work
        /// fragment with a height = 0 is inserted. To use the work area of such a new fragment, the fixup height
        /// must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">The width of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_Width_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width_Long(long nOid, double value);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for new
        /// areas of the Board are created. The Fixup height of the new work fragment area is defined through the
        /// worst limits of conveyor and chip height. If LedTeach or LeduCam information is present, new work
        /// fragment with a height = 0 is inserted. To use the work area of such a new fragment, the fixup height
        /// must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">The height of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Height(int nOid, double value);

        /// <summary>
        /// Sets the dimension of the Board. Work Area Fragmentation is kept and new fragmentation items for new
        /// areas of the Board are created. The Fixup height of the new work fragment area is defined through the
        /// worst limits of conveyor and chip height. If LedTeach or LeduCam information is present, new work
        /// fragment with a height = 0 is inserted. To use the work area of such a new fragment, the fixup height
        /// must be adjusted.
        /// </summary>
        /// <param name="nOid">Shortcut to SIPLACE Pro object instance.</param>
        /// <param name="value">The height of the Board.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_Height_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Height_Long(long nOid, double value);

        /// <summary>Marks a board as Work Holding Device (WHD).</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to mark a board as Work Holding Device.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsWorkHoldingDevice(int nOid, bool value);

        /// <summary>Marks a board as Work Holding Device (WHD).</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to mark a board as Work Holding Device.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_IsWorkHoldingDevice_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsWorkHoldingDevice_Long(long nOid, bool value);

        /// <summary>
        /// If the flag is set, all stored PCB ink spot recognition pars are added to work area recognition
        /// algorithms.
        /// Note that this flag is related only to the WaFixup.fWorkArea and not to the block fixup.
        /// </summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">Use panel offset to not faulty pcbs instead of each individual pcb.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UsePanelOffsetForInkspots(int nOid, bool value);

        /// <summary>
        /// If the flag is set, all stored PCB ink spot recognition pars are added to work area recognition
        /// algorithms.
        /// Note that this flag is related only to the WaFixup.fWorkArea and not to the block fixup.
        /// </summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">Use panel offset to not faulty pcbs instead of each individual pcb.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_UsePanelOffsetForInkspots_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsePanelOffsetForInkspots_Long(long nOid, bool value);

        /// <summary>Sets the flag if the placed components shall get a trace information.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to require the trace.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiresTraceInformation(int nOid, bool value);

        /// <summary>Sets the flag if the placed components shall get a trace information.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to require the trace.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_RequiresTraceInformation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresTraceInformation_Long(long nOid, bool value);

        /// <summary>Marks a board for that placed components shall get a PCB barcode as trace id.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to require the trace.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiresPCBBarcodeForTraceability(int nOid, bool value);

        /// <summary>Marks a board for that placed components shall get a PCB barcode as trace id.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True to require the trace.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_RequiresPCBBarcodeForTraceability_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiresPCBBarcodeForTraceability_Long(long nOid, bool value);

        /// <summary>Sets enforced fiducial count to the specified value</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">New value for enforced fiducial count.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforcedFiducialCount_Int(int nOid, int value);

        /// <summary>Sets enforced fiducial count to the specified value</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">New value for enforced fiducial count.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_EnforcedFiducialCount_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforcedFiducialCount_Int_Long(long nOid, int value);

        /// <summary>Sets enforced fiducial count to the specified value</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">New value for enforced fiducial count.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_EnforcedFiducialCount(int nOid, EnforcedFiducialCount value);

        /// <summary>Allows reduced fiducial steps for APS and EGNSS fiducial measurement.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True if reduced fiducial steps allowed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsePlacementsAsFiducials(int nOid, bool value);

        /// <summary>Allows reduced fiducial steps for APS and EGNSS fiducial measurement.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True if reduced fiducial steps allowed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "set_UsePlacementsAsFiducials_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UsePlacementsAsFiducials_Long(long nOid, bool value);

        /// <summary>
        /// Returns true, if any of the 3 available ink spot recognition parameter sets from the PCB has been
        /// marked as available for visualization.
        /// </summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <returns>Return true or false.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAnyPanelInkspotPresent(int nOid);

        /// <summary>
        /// Returns true, if any of the 3 available ink spot recognition parameter sets from the PCB has been
        /// marked as available for visualization.
        /// </summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <returns>Return true or false.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "get_IsAnyPanelInkspotPresent_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsAnyPanelInkspotPresent_Long(long nOid);

        /// <summary>Obsolete - use CommmentsAdd!</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <param name="value1">The comment text.</param>
        /// <returns>There is no return value in SPC 3.1 and 3.2.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>Obsolete - use CommmentsAdd!</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <param name="value1">The comment text.</param>
        /// <returns>There is no return value in SPC 3.1 and 3.2.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CommentsAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);

        /// <summary>Adds a board comment.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <param name="value1">The comment text.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>Adds a board comment.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <param name="value1">The comment text.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CommentsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>Removes a board comment of the board.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

        /// <summary>Removes a board comment of the board.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="key1">The comment priority.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CommentsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>Removes all comments of the board.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);

        /// <summary>Removes all comments of the board.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "CommentsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

        /// <summary>Appends a new external link to the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">Value of the external key (0 corresponds to empty string,
        /// NULL distincts a never used external key).</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs or external key already defined.</fault>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);

        /// <summary>Appends a new external link to the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">Value of the external key (0 corresponds to empty string,
        /// NULL distincts a never used external key).</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs or external key already defined.</fault>
        [OperationContract(Name = "ExternalLinksAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);

        /// <summary>Removes an external link from the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nIndex">Index of the external key (not key!) to be removed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>Removes an external link from the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nIndex">Index of the external key (not key!) to be removed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "ExternalLinksRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>Clears the external links list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

        /// <summary>Clears the external links list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "ExternalLinksClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>Swaps two external links in the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nKey1">External key 1.</param>
        /// <param name="nKey2">External key 2.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs or
        /// if none of following conditions is true:nKey1 != nKey2(if nKey1 equal nKey2 no swap occurs);
        /// external key with value nKey1 or nKey2 is present in the list; or NULL == (NULL == lItemKey1 || NULL == lItemKey2).</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>Swaps two external links in the list.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nKey1">External key 1.</param>
        /// <param name="nKey2">External key 2.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs or
        /// if none of following conditions is true:nKey1 != nKey2(if nKey1 equal nKey2 no swap occurs);
        /// external key with value nKey1 or nKey2 is present in the list; or NULL == (NULL == lItemKey1 || NULL == lItemKey2).</fault>
        [OperationContract(Name = "ExternalLinksSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>Moves an external link from external key list position nKeyFrom to position nKeyTo.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nKeyFrom">From position nKeyFrom.</param>
        /// <param name="nKeyTo">To position nKeyTo.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Moves an external link from external key list position nKeyFrom to position nKeyTo.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="nKeyFrom">From position nKeyFrom.</param>
        /// <param name="nKeyTo">To position nKeyTo.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [OperationContract(Name = "ExternalLinksMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        /// <summary>Allows reduced fiducial steps for Fiducial measurement.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True if reduced fiducial steps allowed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [Obsolete("This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AllowReducedFiducialMeasurementSteps(int nOid, bool value);

        /// <summary>Allows not reduced fiducial steps for Fiducial measurement.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <returns>True if reduced fiducial steps allowed.</returns>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [Obsolete("This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_AllowNotReducedFiducialMeasurementSteps(int nOid);

        /// <summary>Allows not reduced fiducial steps for Fiducial measurement.</summary>
        /// <param name="nOid">Shortcut to the SIPLACE Pro object instance.</param>
        /// <param name="value">True if reduced fiducial steps allowed.</param>
        /// <fault>Gexmel.InvalidObjectDescriptorException = &lt; -1 or equal 0 or does not correspond to an
         ///  instance of the specified class</fault>
        /// <fault>Thrown if any error in input or output parameters or SPC-DLL error occurs.</fault>
        [Obsolete("This type Board.set_AllowNotReducedFiducialMeasurementSteps is not supported in this SIPLACE Pro Version. It was temporarily introduced in V11.1.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AllowNotReducedFiducialMeasurementSteps(int nOid, bool value);

        /// <summary>
        /// Gets the instance of the NamedObjectBase (sub)class object corresponding to the current Board instance.
        /// (Class ContainerObjectBase is a sub class of NamedObjectBase!)
        /// </summary>
        /// <param name="nOid">The board SIPLACE Pro object instance.</param>
        /// <returns>Corresponding NamedObjectBase (sub)class instance.</returns>
        /// <fault>Thrown if any error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBaseNi(int nOid);

        /// <summary>
        /// Gets the instance of the NamedObjectBase (sub)class object corresponding to the current Board instance.
        /// (Class ContainerObjectBase is a sub class of NamedObjectBase!)
        /// </summary>
        /// <param name="nOid">The board SIPLACE Pro object instance.</param>
        /// <returns>Corresponding NamedObjectBase (sub)class instance.</returns>
        /// <fault>Thrown if any error occurs.</fault>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        NamedObjectBase get_AsNamedObjectBase(int nOid);

        #endregion

        [OperationContract(Name="set_UseExplicitProductTypeId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseExplicitProductTypeId_Long(long nOid, bool value);

        [OperationContract(Name="set_ExplicitProductTypeId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitProductTypeId_Long(long nOid, string value);

        [OperationContract(Name="get_ProductTypeId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ProductTypeId_Long(long nOid);
    }
}
