/*
 * Declares a session-bound WCF contract for a multi-line job held by the server. Most operations
 * address the job by an integer object id, and Load and LoadNi can also take a path name. Callers
 * create a job from a folder id or load one, then edit its keyed collections (comments, external
 * links, referenced folders and referenced objects) through Add, Clear and Remove operations that
 * all take that id first. Every operation can report failure as a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes the host reject any binding without session support, so a client
    /// must keep one channel for its whole call sequence. The Namespace qualifies every message and
    /// action, so changing it breaks clients built from the current WSDL.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMultiLineJob", SessionMode=SessionMode.Required)]
    public interface IMultiLineJob
    {

        [OperationContract(Name="CommentsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsAdd(int nOid, int key1, string value1);
        /// <summary>
        /// Takes the same parameters as CommentsAdd and differs only in returning an int. The two
        /// are told apart on the wire by their Name values.
        /// </summary>
        [OperationContract(Name="CommentsAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CommentsAdd2(int nOid, int key1, string value1);
        [OperationContract(Name="CommentsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsClear(int nOid);
        [OperationContract(Name="CommentsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name="CreateFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolder(int nFolderId);
        [OperationContract(Name="CreateFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolderWithName(int nFolderId, string strName);
        /// <summary>
        /// The CreateFromFolder and CreateIdentityFromFolder families take the same folder id and
        /// optional name and user text. They differ only in whether the reply is the full
        /// MultiLineJob or just an Identity.
        /// </summary>
        [OperationContract(Name="CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name="CreateIdentityFromFolder")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder(int nFolderId);
        [OperationContract(Name="CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        /// <summary>
        /// The wire name is DeleteFromIdentity, so generated clients see that name and not Delete.
        /// Obsolete only warns C# callers at compile time and leaves the operation in the contract.
        /// </summary>
        [OperationContract(Name="DeleteFromIdentity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        [OperationContract(Name="ExternalLinksAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksAdd(int nOid, int? value);
        [OperationContract(Name="ExternalLinksClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksClear(int nOid);
        /// <summary>
        /// Move and Swap address entries by key, while ExternalLinksRemove takes a parameter named
        /// as an index.
        /// </summary>
        [OperationContract(Name="ExternalLinksMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        [OperationContract(Name="ExternalLinksRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name="ExternalLinksSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MultiLineJob Load(string strPathName);
        /// <summary>
        /// WCF requires unique operation names within a contract, so each overload of Load and
        /// LoadNi needs its own Name. Without them, building the service description fails.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MultiLineJob Load(int nOid);
        /// <summary>
        /// The LoadNi pair are the only operations here marked
        /// ReferencePreservingDataContractFormat, so only their replies are serialized under that
        /// attribute's format.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        MultiLineJob LoadNi(int nOid);
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        MultiLineJob LoadNi(string strPathName);
        [OperationContract(Name="ReferencedFoldersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedFoldersAdd(int nOid, string key1, int? value1);
        /// <summary>
        /// Follows the same pattern as CommentsAdd2, returning an int where ReferencedFoldersAdd
        /// returns nothing. Referenced objects have no such variant.
        /// </summary>
        [OperationContract(Name="ReferencedFoldersAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int ReferencedFoldersAdd2(int nOid, string key1, int? value1);
        [OperationContract(Name="ReferencedFoldersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedFoldersClear(int nOid);
        [OperationContract(Name="ReferencedFoldersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedFoldersRemove(int nOid, string key1);
        [OperationContract(Name="ReferencedObjectsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedObjectsAdd(int nOid, string key1, int? value1);
        [OperationContract(Name="ReferencedObjectsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedObjectsClear(int nOid);
        /// <summary>
        /// Referenced folders and objects are keyed by string, while comments are keyed by int.
        /// </summary>
        [OperationContract(Name="ReferencedObjectsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ReferencedObjectsRemove(int nOid, string key1);
    }
}
