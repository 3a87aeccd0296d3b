/*
 * Declares the session-bound WCF service contract for SupportPinList objects: loading them by path
 * or id, creating them or their Identity inside a folder, deleting by Identity, and editing three
 * collections: Comments, SupportPinPositions and ExternalLinks. Collection edits are separate
 * calls that name the target object by nOid rather than sending a whole SupportPinList back. Most
 * operations exist twice, an obsolete int-id form and a _Long form, each with its own explicit
 * wire Name, because C# overloads alone would collide in WCF. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Class:		ISupportPinList
	/// Summary:	WCF Service Contracts for SupportPinList
	/// </summary>
	[ServiceContract(
		SessionMode = SessionMode.Required,
		Namespace = "http://www.pnp-lines.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISupportPinList"
	)]
	public interface ISupportPinList : IChannelPing
	{
		#region Load methods:

		/// <summary>
		/// Load(string) and Load(int) are C# overloads, and WCF requires unique operation names
		/// within a contract, so the Names "Load" and "LoadFromId" keep them apart; changing any
		/// Name here changes the wire contract for existing clients.
		/// </summary>
		[OperationContract(Name = "Load", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList Load(string strPathName);

		/// <summary>
		/// Same shape as Load, with its own wire name so both can coexist.
		/// </summary>
		[OperationContract(Name = "LoadNi", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList LoadNi(string strPathName);

		[OperationContract(Name = "LoadFromId", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinList Load(int nOid);

		/// <summary>
		/// The C# name Load_Long differs from its wire name LoadFromId_Long; clients generated from
		/// the service metadata see the wire name.
		/// </summary>
		[OperationContract(Name = "LoadFromId_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList Load_Long(long nOid);

		[OperationContract(Name = "LoadFromIdNi", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinList LoadNi(int nOid);

		[OperationContract(Name = "LoadFromIdNi_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList LoadNi_Long(long nOid);

		/// <summary>
		/// Has no explicit Name and so uses the method name on the wire. The result is a Dictionary
		/// keyed by long, so a list that repeats an id can yield at most one entry for that value.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, SupportPinList> LoadMultiple(List<long> idsOfObjects);

		#endregion

		#region Virtual Object Group Methods:

		#region CreateFromFolder:

		/// <summary>
		/// Three variants follow, taking the folder id alone, with a name, or with a name and user
		/// text; each has an int and a _Long form.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinList CreateFromFolder(int nFolderId);

		[OperationContract(Name = "CreateFromFolder_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList CreateFromFolder_Long(long nFolderId);

		[OperationContract(Name = "CreateFromFolderWithNameUserText", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinList CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateFromFolderWithName", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SupportPinList CreateFromFolderWithName(int nFolderId, string strName);

		[OperationContract(Name = "CreateFromFolderWithName_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SupportPinList CreateFromFolderWithName_Long(long nFolderId, string strName);

		#endregion

		#region CreateIdentityFromFolder:

		/// <summary>
		/// Mirrors the CreateFromFolder variants but returns an Identity instead of a
		/// SupportPinList.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(int nFolderId);

		[OperationContract(Name = "CreateIdentityFromFolder_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(long nFolderId);

		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateIdentityFromFolderWithName", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

		#endregion

		#region Delete object:

		/// <summary>
		/// The Obsolete attribute here carries no message, and this is the only operation in the
		/// contract that takes an Identity as input.
		/// </summary>
		[OperationContract(Name = "DeleteFromIdentity", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void Delete(Identity identity);

		#endregion

		#endregion

		#region Comments Group Methods:

		#region Comments group:

		/// <summary>
		/// Unlike CommentsAdd, it returns a value, whose type widens with the id: int here, long in
		/// the _Long form.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);

		/// <summary>
		/// Only nOid and the return type widen; key1 stays int.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);

		[OperationContract(Name = "CommentsAdd", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);

		[OperationContract(Name = "CommentsAdd_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);

		/// <summary>
		/// IsOneWay is omitted from the remove and clear operations, but WCF still defaults to
		/// request-reply, so they behave like the add calls.
		/// </summary>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);

		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);

		/// <summary>
		/// Takes only the object id, with no key.
		/// </summary>
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);

		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);

		#endregion

		#region SupportPinPositions group:

		/// <summary>
		/// Positions are keyed by string and take a nullable value; the value type follows the id
		/// width, Nullable&lt;int&gt; here.
		/// </summary>
		[OperationContract(Name = "SupportPinPositionsAdd", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupportPinPositionsAdd(int nOid, string key1, Nullable<int> value1);

		/// <summary>
		/// Unlike the Comments group, both the object id and the value widen to long here.
		/// </summary>
		[OperationContract(Name = "SupportPinPositionsAdd_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupportPinPositionsAdd_Long(long nOid, string key1, Nullable<long> value1);

		[OperationContract(Name = "SupportPinPositionsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupportPinPositionsRemove(int nOid, string key1);

		[OperationContract(Name = "SupportPinPositionsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupportPinPositionsRemove_Long(long nOid, string key1);

		[OperationContract(Name = "SupportPinPositionsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupportPinPositionsClear(int nOid);

		[OperationContract(Name = "SupportPinPositionsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupportPinPositionsClear_Long(long nOid);

		#endregion

		#region ExternalLinks group:

		/// <summary>
		/// Takes no key, only a nullable value, while removal goes by an int position nIndex.
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, Nullable<int> value);

		[OperationContract(Name = "ExternalLinksAdd_Long", IsOneWay = false)]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);

		/// <summary>
		/// Only nOid widens; nIndex stays int in the long form.
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid, int nIndex);

		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);

		/// <summary>
		/// Both positions are ints and keep that type in the _Long variant.
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

		/// <summary>
		/// Takes a source and a target position, nKeyFrom and nKeyTo, unlike Swap's two
		/// interchangeable keys.
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		/// As in the other ExternalLinks _Long operations, only the object id widens to long.
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);

		#endregion

		#endregion
	}
}
