/*
 * Defines a WCF service contract that needs a session, for multi-line jobs: loading them by path
 * or OID, creating them from a folder, and editing their comments, referenced objects, referenced
 * folders and external links by OID. As in the matrix tray feeder contract, each int-OID operation
 * is marked Obsolete and paired with a _Long twin. In the _Long forms the nullable values and the
 * Add2 return values widen to long as well, while comment keys and link indexes stay int. Creation
 * comes in two return forms, the full MultiLineJob or only its Identity. Every operation declares
 * SiplaceProInterfaceFault, and every one except LoadMultiple sets an explicit wire Name.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// Interface of multi line job service contract.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
              Namespace = @"http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMultiLineJob")]
    public interface IMultiLineJob : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region Methods

        #region NonStatic

        /// <summary>
        /// Path-based loads carry no OID, so they have no Obsolete/_Long pair; the explicit Names
        /// keep them apart from the OID overloads that share the same C# name.
        /// </summary>
        [OperationContract(Name = @"Load")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob Load(string strPathName);
        [OperationContract(Name = @"LoadNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob LoadNi(string strPathName);
        /// <summary>
        /// The wire name LoadFromId, not the C# name, is what separates this from Load(string); the
        /// long form uses LoadFromId_Long so both can exist in one contract.
        /// </summary>
        [OperationContract(Name = @"LoadFromId")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MultiLineJob Load(int nOid);
        /// <summary>
        /// nOid is long here, so an OID above Int32.MaxValue can be requested only through this
        /// operation and not through LoadFromId.
        /// </summary>
        [OperationContract(Name = @"LoadFromId_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob Load_Long(long nOid);
        [OperationContract(Name = @"LoadFromIdNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MultiLineJob LoadNi(int nOid);
        [OperationContract(Name = @"LoadFromIdNi_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob LoadNi_Long(long nOid);
        /// <summary>
        /// Returns a dictionary keyed by long, the same type as the elements of idsOfObjects; this
        /// batch load has no int-OID form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Dictionary<long, MultiLineJob> LoadMultiple(List<long> idsOfObjects);
        /// <summary>
        /// The folder id is the only input here; the WithName and WithNameUserText variants below
        /// add the name and the user text as extra string arguments, each again in an Obsolete int
        /// form and a _Long form.
        /// </summary>
        [OperationContract(Name = @"CreateFromFolder")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MultiLineJob CreateFromFolder(int nFolderId);
        [OperationContract(Name = @"CreateFromFolder_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolder_Long(long nFolderId);
        [OperationContract(Name = @"CreateFromFolderWithNameUserText")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MultiLineJob CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name = @"CreateFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        [OperationContract(Name = @"CreateFromFolderWithName")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MultiLineJob CreateFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name = @"CreateFromFolderWithName_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        MultiLineJob CreateFromFolderWithName_Long(long nFolderId, string strName);
        /// <summary>
        /// Mirrors the CreateFromFolder family one operation for one, but each returns an Identity
        /// instead of a full MultiLineJob.
        /// </summary>
        [OperationContract(Name = @"CreateIdentityFromFolder")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolder(int nFolderId);
        [OperationContract(Name = @"CreateIdentityFromFolder_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolder_Long(long nFolderId);
        [OperationContract(Name = @"CreateIdentityFromFolderWithNameUserText")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
        [OperationContract(Name = @"CreateIdentityFromFolderWithNameUserText_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
        [OperationContract(Name = @"CreateIdentityFromFolderWithName")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
        [OperationContract(Name = @"CreateIdentityFromFolderWithName_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
        /// <summary>
        /// The only delete operation here works from an Identity rather than an OID, so it has no
        /// _Long twin. The bare Obsolete attribute gives callers a compiler warning without a
        /// message, and the wire name DeleteFromIdentity differs from the C# name Delete.
        /// </summary>
        [OperationContract(Name = @"DeleteFromIdentity")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        /// <summary>
        /// CommentsAdd2 and CommentsAdd take the same arguments and differ only in the return: Add2
        /// returns a value, int here and long in the _Long form, while CommentsAdd returns nothing.
        /// </summary>
        [OperationContract(Name = @"CommentsAdd2")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);
        [OperationContract(Name = @"CommentsAdd2_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
        [OperationContract(Name = @"CommentsAdd")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);
        [OperationContract(Name = @"CommentsAdd_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);
        /// <summary>
        /// Removal takes the same int key1 that CommentsAdd takes; in the _Long form only nOid
        /// widens and the key stays int.
        /// </summary>
        [OperationContract(Name = @"CommentsRemove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);
        [OperationContract(Name = @"CommentsRemove_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);
        /// <summary>
        /// Clearing takes only the OID and no key, unlike Remove.
        /// </summary>
        [OperationContract(Name = @"CommentsClear")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);
        [OperationContract(Name = @"CommentsClear_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);
        /// <summary>
        /// Referenced objects are keyed by string and take a nullable value, so a caller can send
        /// null as the value; the _Long form widens that value to long? together with the OID.
        /// </summary>
        [OperationContract(Name = @"ReferencedObjectsAdd")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedObjectsAdd(int nOid, string key1, int? value1);
        [OperationContract(Name = @"ReferencedObjectsAdd_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedObjectsAdd_Long(long nOid, string key1, long? value1);
        [OperationContract(Name = @"ReferencedObjectsRemove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedObjectsRemove(int nOid, string key1);
        [OperationContract(Name = @"ReferencedObjectsRemove_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedObjectsRemove_Long(long nOid, string key1);
        [OperationContract(Name = @"ReferencedObjectsClear")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedObjectsClear(int nOid);
        [OperationContract(Name = @"ReferencedObjectsClear_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedObjectsClear_Long(long nOid);
        /// <summary>
        /// Has the same arguments as ReferencedObjectsAdd, but the folder collection also has an
        /// Add2 form that returns int here, or long in the _Long form, alongside the void
        /// ReferencedFoldersAdd.
        /// </summary>
        [OperationContract(Name = @"ReferencedFoldersAdd2")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int ReferencedFoldersAdd2(int nOid, string key1, int? value1);
        [OperationContract(Name = @"ReferencedFoldersAdd2_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        long ReferencedFoldersAdd2_Long(long nOid, string key1, long? value1);
        [OperationContract(Name = @"ReferencedFoldersAdd")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedFoldersAdd(int nOid, string key1, int? value1);
        [OperationContract(Name = @"ReferencedFoldersAdd_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedFoldersAdd_Long(long nOid, string key1, long? value1);
        /// <summary>
        /// Removes by the string key1 given to the Add operations; the key type is the same in the
        /// int and long forms.
        /// </summary>
        [OperationContract(Name = @"ReferencedFoldersRemove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedFoldersRemove(int nOid, string key1);
        [OperationContract(Name = @"ReferencedFoldersRemove_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedFoldersRemove_Long(long nOid, string key1);
        [OperationContract(Name = @"ReferencedFoldersClear")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ReferencedFoldersClear(int nOid);
        [OperationContract(Name = @"ReferencedFoldersClear_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ReferencedFoldersClear_Long(long nOid);
        /// <summary>
        /// External links take no key: Add sends only a nullable value, and the other link
        /// operations select entries by int arguments (nIndex, nKey1 and nKey2, nKeyFrom and
        /// nKeyTo).
        /// </summary>
        [OperationContract(Name = @"ExternalLinksAdd")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, int? value);
        [OperationContract(Name = @"ExternalLinksAdd_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, long? value);
        /// <summary>
        /// Removes by the int nIndex, which stays int in the _Long form below.
        /// </summary>
        [OperationContract(Name = @"ExternalLinksRemove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);
        [OperationContract(Name = @"ExternalLinksRemove_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);
        [OperationContract(Name = @"ExternalLinksClear")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);
        [OperationContract(Name = @"ExternalLinksClear_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);
        /// <summary>
        /// Swap takes two int keys and Move a from/to pair; both stay int in their _Long forms,
        /// where only nOid widens to long.
        /// </summary>
        [OperationContract(Name = @"ExternalLinksSwap")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
        [OperationContract(Name = @"ExternalLinksSwap_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);
        [OperationContract(Name = @"ExternalLinksMove")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Any operation added after this one needs a Name that is unique in this contract, because
        /// WCF does not accept a contract with two operations of the same name.
        /// </summary>
        [OperationContract(Name = @"ExternalLinksMove_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

        #endregion

        #endregion
    }
}
