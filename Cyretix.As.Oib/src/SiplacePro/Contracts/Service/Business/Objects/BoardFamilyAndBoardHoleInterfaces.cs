/*
 * Declares three WCF service contracts through which a client operates on board family, board
 * family assignment and board hole objects; each requires a session and inherits the operations of
 * IChannelPing. IBoardFamily identifies its object by a single nOid. It loads, creates and deletes
 * families, and edits their boards, printer board, grid boards, comments and external links. The
 * other two contracts identify an object by nOid, nParentId and nServerId, and offer reload,
 * create and single-value get or set operations. Many operations come as an obsolete int form and
 * a _Long form, kept apart on the wire by explicit OperationContract names. Every operation in the
 * three contracts declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// SessionMode.Required means this contract can only be hosted on a binding that supports
    /// sessions, and all calls through one proxy share one session. The Namespace value is split
    /// across two string literals that are concatenated, and it is part of every operation's wire
    /// identity, so changing it breaks clients built against the current value. Operations here
    /// take the family's nOid as their first argument, unlike the three-id addressing of the
    /// contracts further down.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IBoardFamily")]
    public interface IBoardFamily : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Load and LoadNi each have three overloads: one taking a path string, an obsolete int id
        /// form and a long id form. WCF rejects two operations with the same name in one contract,
        /// so the explicit Name values (Load, LoadFromId, LoadFromId_Long) are what keep the C#
        /// overloads distinct on the wire. Renaming any of them changes the operation clients must
        /// call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily Load(string strPathName);
        
        /// <summary>
        /// Has the same parameter and return types as Load(string) but is a separate operation
        /// named LoadNi, so a call to one is never dispatched to the other's implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily LoadNi(string strPathName);
        
        /// <summary>
        /// This is the deprecated int form. An id above int.MaxValue (2,147,483,647), for example
        /// 3,000,000,000, cannot be passed here and has to go through Load_Long. Calling this
        /// method from C# produces an Obsolete warning with the message given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily Load(int nOid);
        
        /// <summary>
        /// The method name Load_Long differs from its operation name LoadFromId_Long, so proxies
        /// built from the service description expose LoadFromId_Long rather than Load_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily Load_Long(long nOid);
        
        /// <summary>
        /// This is the obsolete int id variant of LoadNi, exposed on the wire as LoadFromIdNi. Its
        /// long counterpart follows as LoadFromIdNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily LoadNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is set, so the wire name is the method name LoadMultiple, and no int form
        /// exists. The result is a Dictionary keyed by long. Dictionary keys are unique, so an id
        /// listed twice in idsOfObjects can yield at most one entry, and callers should look
        /// results up by id rather than by position in the request list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// CreateFromFolder comes in three shapes: folder id only, with a name, and with a name and
        /// user text. Each shape has an obsolete int form and a _Long form, six operations in all,
        /// and every one returns a full BoardFamily.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolder(int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolder_Long(long nFolderId);
        
        /// <summary>
        /// The arguments are sent as separate values rather than one data contract, so the order
        /// nFolderId, strName, strUserText is part of the message shape. Reordering or renaming
        /// these parameters changes what clients must send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolderWithName(int nFolderId, string strName);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamily CreateFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// The six CreateIdentityFromFolder operations mirror the six CreateFromFolder operations
        /// one for one, with the same names plus Identity and the same parameters. They return an
        /// Identity instead of a BoardFamily, the same type that Delete takes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        
        /// <summary>
        /// This is the only delete operation in the contract. It takes an Identity rather than an
        /// id and is named DeleteFromIdentity on the wire. It carries Obsolete with no message, so
        /// callers get a warning but no suggested replacement, and no _Long counterpart is
        /// declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);
        
        /// <summary>
        /// AddBoard, ContainsBoard, RemoveBoard and SetAsMasterBoard each take the family's nOid
        /// plus a board id and return bool. The board id is Nullable&lt;int&gt; in the obsolete
        /// forms and Nullable&lt;long&gt; in the _Long forms, so null can be sent in either.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddBoard(int nOid, Nullable<int> idOfBoard);
        
        /// <summary>
        /// No Name is set, so the wire operation is named after the method itself, AddBoard_Long.
        /// Renaming the C# method therefore also renames the operation that existing clients call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AddBoard_Long(long nOid, Nullable<long> idOfBoard);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool ContainsBoard(int nOid, Nullable<int> idOfBoard);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool ContainsBoard_Long(long nOid, Nullable<long> idOfBoard);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveBoard(int nOid, Nullable<int> idOfBoard);
        
        /// <summary>
        /// RemoveBoard_Long takes the same nOid and nullable long board id as AddBoard_Long and
        /// ContainsBoard_Long, so one pair of values addresses the board in all three calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RemoveBoard_Long(long nOid, Nullable<long> idOfBoard);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool SetAsMasterBoard(int nOid, Nullable<int> idOfBoard);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool SetAsMasterBoard_Long(long nOid, Nullable<long> idOfBoard);
        
        /// <summary>
        /// SynchronizeDimensions returns nothing and takes only the family id. The declared way for
        /// a failure to reach the caller is therefore a SiplaceProInterfaceFault, not a result
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SynchronizeDimensions(int nOid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SynchronizeDimensions_Long(long nOid);
        
        /// <summary>
        /// From here to the end of IBoardFamily, operations exist only in _Long form, except the
        /// grid board group, which also keeps obsolete int forms. Names use get_ and set_ prefixes
        /// because a service contract exposes methods, not properties, and each takes the family's
        /// nOid first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoardNi_Long(long nOid);
        
        /// <summary>
        /// get_PrinterBoard_Long and get_PrinterBoardNi_Long share parameter and return types. They
        /// are still separate wire operations, each bound to its own implementation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard get_PrinterBoard_Long(long nOid);
        
        /// <summary>
        /// set_PrinterBoard_Long and set_PrinterBoardRef_Long both accept a Nullable&lt;long&gt;.
        /// get_PrinterBoardRef_Long, however, is declared to return a plain long, so its signature
        /// has no way to return null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoard_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoard_Long(long nOid, Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_PrinterBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrinterBoardRef_Long(long nOid, Nullable<long> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_PrinterBoardRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_PrinterBoardRef_Long(long nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardTotalCount_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_BoardTotalCount_Long(long nOid);
        
        /// <summary>
        /// BoardsAdd_Long takes a key and a value, both nullable long, and BoardsRemove_Long takes
        /// only the key. Entries are therefore removed by the key they were added under, while
        /// BoardsClear_Long takes no key at all.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="BoardsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardsAdd_Long(long nOid, Nullable<long> key1, Nullable<long> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="BoardsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardsRemove_Long(long nOid, Nullable<long> key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="BoardsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void BoardsClear_Long(long nOid);
        
        /// <summary>
        /// CommentsAdd2_Long and CommentsAdd_Long take the same int key and string value. The first
        /// returns a long and the second returns nothing, so callers that need that long must use
        /// CommentsAdd2_Long. Comment keys are int, unlike the nullable long keys of the board
        /// collections.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        
        /// <summary>
        /// CommentsRemove_Long takes only the int key, the same type that both add operations use
        /// for key1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        
        /// <summary>
        /// Grid boards are the one collection here that keeps obsolete int forms (GridBoardsAdd,
        /// GridBoardsRemove, GridBoardsClear) next to _Long forms. The int forms use
        /// Nullable&lt;int&gt; for both key and value, so keys beyond int range need the _Long
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridBoardsAdd(int nOid, Nullable<int> key1, Nullable<int> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridBoardsRemove(int nOid, Nullable<int> key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GridBoardsClear(int nOid);
        
        /// <summary>
        /// The _Long grid board operations keep the same add, remove and clear shape as the int
        /// ones, with Nullable&lt;long&gt; key and value. Remove takes only the key, as with the
        /// board collection.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GridBoardsAdd_Long(long nOid, Nullable<long> key1, Nullable<long> value1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GridBoardsRemove_Long(long nOid, Nullable<long> key1);
        
        [System.ServiceModel.OperationContractAttribute(Name="GridBoardsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GridBoardsClear_Long(long nOid);
        
        /// <summary>
        /// ExternalLinksAdd_Long takes a nullable long value and no key. The remove, swap and move
        /// operations that follow take int arguments (nIndex, nKey1 and nKey2, nKeyFrom and nKeyTo)
        /// rather than that long value. Callers therefore identify an existing link differently
        /// from how they added it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        
        /// <summary>
        /// ExternalLinksSwap_Long takes two int keys and ExternalLinksMove_Long a from key and a to
        /// key. Both return nothing, so their declared failure path is SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
    
    /// <summary>
    /// This session-bound contract covers board family assignment objects. Unlike IBoardFamily,
    /// each operation identifies its object by three values, nOid, nParentId and nServerId, and the
    /// _Long forms widen all three to long. It reuses operation names such as Reload and Create
    /// from IBoardHole, which WCF allows because each contract has its own Namespace.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IBoardFamilyAssignment")]
    public interface IBoardFamilyAssignment : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Reload returns a BoardFamilyAssignment for the object named by the three ids. The int
        /// form is obsolete, so any of the three ids above int.MaxValue requires Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// There are three AssociationChanged variants. The first takes an AssociationId and
        /// carries Obsolete with no message. The second takes the association id as an int, and its
        /// _Long form widens only the three object ids while aid stays int. The two _Int operations
        /// set no Name, so their wire names are their method names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no arguments, while CreateWithInitialData takes a BoardFamilyAssignment
        /// whose contents serve as initial data. Both return a BoardFamilyAssignment, and neither
        /// has int or long variants, since no id is passed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment dcInitializeData);
        
        /// <summary>
        /// set_Master_Long is the only setter in this contract and exists only in long form. It
        /// takes the three long ids followed by a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Master_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Master_Long(long nOid, long nParentId, long nServerId, bool value);
    }
    
    /// <summary>
    /// Board holes are addressed by the same three ids as IBoardFamilyAssignment. This contract has
    /// the same Reload, AssociationChanged and Create operations, typed for BoardHole. It adds
    /// operations for a hole's offsets, usage, shape, circular diameter and usage MechCentering
    /// flag.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IBoardHole")]
    public interface IBoardHole : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole Reload_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardHole dcInitializeData);
        
        /// <summary>
        /// set_OffsetX and set_OffsetY take a double in both the obsolete int form and the _Long
        /// form, so only the three id parameters change between the two.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// set_Usage keeps its value as int in set_Usage_Long as well; only the three ids widen to
        /// long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Usage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Usage(int nOid, int nParentId, int nServerId, int value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Usage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Usage_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// set_Shape is the one setter in this contract whose value widens along with the ids:
        /// Nullable&lt;int&gt; in the obsolete form and Nullable&lt;long&gt; in set_Shape_Long.
        /// Null can be passed in either.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Shape")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Shape(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Shape_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Shape_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// The circular diameter and the usage MechCentering flag are the only values in IBoardHole
        /// with both get_ and set_ operations. Each has an int and a _Long form, four operations
        /// per value, while offsets, usage and shape are set only.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardHoleCircularDiameter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_BoardHoleCircularDiameter(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardHoleCircularDiameter")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardHoleCircularDiameter(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// get_BoardHoleCircularDiameter_Long returns a double, the same type that
        /// set_BoardHoleCircularDiameter_Long takes, and both use the same three long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardHoleCircularDiameter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_BoardHoleCircularDiameter_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardHoleCircularDiameter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardHoleCircularDiameter_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_BoardHoleUsageMechCentering and its setter use bool. They are separate operations
        /// from set_Usage, which takes an int value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardHoleUsageMechCentering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_BoardHoleUsageMechCentering(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardHoleUsageMechCentering")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardHoleUsageMechCentering(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_BoardHoleUsageMechCentering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_BoardHoleUsageMechCentering_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is the last operation of IBoardHole. Like every operation in these contracts, it
        /// declares SiplaceProInterfaceFault, so a WCF client can catch
        /// FaultException&lt;SiplaceProInterfaceFault&gt; for errors the service reports through
        /// it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardHoleUsageMechCentering_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardHoleUsageMechCentering_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
