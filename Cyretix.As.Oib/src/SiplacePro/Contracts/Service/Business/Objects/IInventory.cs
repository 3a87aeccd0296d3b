/*
 * Declares a session-bound WCF service contract for loading Inventory objects by path or by object
 * ID, creating new Inventory or Identity objects inside a folder, deleting through an Identity,
 * and editing an object's comments and external links by its ID. Most ID-based operations come in
 * pairs: an int-ID member marked Obsolete and a long-ID member whose wire name ends in _Long, so
 * both can coexist on one endpoint. Each operation declares SiplaceProInterfaceFault as its typed
 * fault, so a server error declared this way reaches the client as
 * FaultException<SiplaceProInterfaceFault>.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session, so hosting or
	/// calling this contract over a sessionless binding such as BasicHttpBinding fails when the
	/// host or channel is opened. The namespace string only qualifies the contract's messages and
	/// metadata; it is an identifier, not an address that is fetched.
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInventory", SessionMode = SessionMode.Required)]
	public interface IInventory : IChannelPing
	{
		#region implements INamedObjectInterfaceChannel

		/// <summary>
		/// Both members are marked Obsolete without a message, so callers get a compiler warning
		/// that names no replacement; they accept only the int ID form.
		/// </summary>
		[OperationContract(Name = "get_AsNamedObjectBaseNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		NamedObjectBase get_AsNamedObjectBaseNi(int nOid);

		[OperationContract(Name = "get_AsNamedObjectBase")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		NamedObjectBase get_AsNamedObjectBase(int nOid);

		#endregion//implements INamedObjectInterfaceChannel

		#region Load

		/// <summary>
		/// Load(string) and Load(int) share one C# name, which WCF cannot expose as a single
		/// operation. The explicit Name values give each overload its own wire operation, and
		/// without them the host throws when it builds the contract description. Keep each Name
		/// unique and unchanged, since clients match operations by it.
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory Load(string strPathName);

		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory LoadNi(string strPathName);

		/// <summary>
		/// The obsolete int-ID form stays on the wire as LoadFromId. An int ID widens to long
		/// without loss, so a caller can switch to Load_Long with the same value, for example 42
		/// becoming 42L.
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Inventory Load(int nOid);
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory Load_Long(long nOid);

		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Inventory LoadNi(int nOid);
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory LoadNi_Long(long nOid);

		/// <summary>
		/// No Name is given, so the wire operation name defaults to the method name and renaming
		/// the method changes the contract. Because a Dictionary holds each key once, a duplicated
		/// input ID can appear at most once in the result.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, Inventory> LoadMultiple(List<long> idsOfObjects);

		#endregion//Load

		#region Factory method Create

		/// <summary>
		/// The three Create variants differ only in whether a name and user text are supplied. Each
		/// has an int form and a _Long form, both taking the ID of the target folder.
		/// </summary>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Inventory CreateFromFolder(int nFolderId);
		[OperationContract(Name = "CreateFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory CreateFromFolder_Long(long nFolderId);

		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Inventory CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Inventory CreateFromFolderWithName(int nFolderId, string strName);
		[OperationContract(Name = "CreateFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Inventory CreateFromFolderWithName_Long(long nFolderId, string strName);

		#endregion//Factory method Create 

		#region Factory method CreateIdentity

		/// <summary>
		/// These mirror the Create factories but return an Identity rather than a full Inventory;
		/// Identity is also the type that Delete accepts.
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(int nFolderId);

		[OperationContract(Name = "CreateIdentityFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(long nFolderId);

		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

		#endregion//Factory method CreateIdentity

		#region Factory method Delete

		/// <summary>
		/// Delete takes an Identity rather than an ID and is marked Obsolete with no message, so
		/// every caller gets a compiler warning.
		/// </summary>
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void Delete(Identity identity);

		#endregion//Factory method Delete

		#region Comments

		/// <summary>
		/// CommentsAdd2 returns a value while CommentsAdd returns nothing. In the _Long pair the
		/// return type widens from int to long along with the OID, so clients that read the result
		/// must use long.
		/// </summary>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);

		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);

		/// <summary>
		/// Comments are addressed by the int key1 in both the int and the long forms; only the
		/// object ID is widened.
		/// </summary>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);

		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);
		#endregion//Comments

		#region External Links

		/// <summary>
		/// The value is nullable, so a client may send no link value at all. The int? form becomes
		/// long? in ExternalLinksAdd_Long.
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, int? value);
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, long? value);

		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);
		/// <summary>
		/// The list position stays an int even in the _Long form; only the object ID widens.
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
		/// Swap and Move both take two int positions in the external-link list. Swap treats them as
		/// a pair of keys, while Move takes a source and a destination, so argument order matters
		/// for Move.
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
		#endregion//External Links
	}
}
