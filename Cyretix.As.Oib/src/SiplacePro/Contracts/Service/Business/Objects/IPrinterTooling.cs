/*
 * Declares a session-required WCF service contract for PrinterTooling objects. It covers loading
 * them by path or id, creating a full object or only its Identity from a folder id, deleting by
 * Identity, and editing one existing object through fine-grained operations that each take its id
 * first. Those edits write one string value and manage four collections, CompatibleSupportTypes,
 * CompatibleClampingTypes, Comments and ExternalLinks, through add, remove and clear and, for
 * some, swap and move. The load and create operations that take an id come in an obsolete int form
 * and a long form with separate wire names. Any operation can return a typed
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects 
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Windows;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;			
	
	/// <summary>
	/// Requiring a session means the binding must support sessions, or WCF fails when the channel
	/// or host opens; the IChannelPing operations are part of this same contract.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(
		SessionMode=System.ServiceModel.SessionMode.Required, 
		Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterTooling")]
	public interface IPrinterTooling
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
	
		/// <summary>
		/// Load(string) shares its method name with the id-based Load overloads, so every method
		/// here carries an explicit Name to keep the wire operation names unique within the
		/// contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="Load"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling Load(
			string strPathName
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadNi"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling LoadNi(
			string strPathName
			);
	
		/// <summary>
		/// Obsolete only warns callers at compile time, so the operation stays in the contract as
		/// LoadFromId; Load_Long below is the long-id form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromId"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling Load(
			int nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromId_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling Load_Long(
			long nOid
			);
	
		/// <summary>
		/// The LoadNi family follows the same int-to-long pairing: LoadFromIdNi stays callable on
		/// the wire, and LoadNi_Long under LoadFromIdNi_Long takes a long id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromIdNi"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling LoadNi(
			int nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="LoadFromIdNi_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling LoadNi_Long(
			long nOid
			);
	
		/// <summary>
		/// With no explicit Name, the wire operation takes the method name; results come back in a
		/// dictionary keyed by long id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute()]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Dictionary<long, PrinterTooling> LoadMultiple(
			List<long> idsOfObjects
			);
	
		/// <summary>
		/// Returns a new PrinterTooling built from the given folder id; this int form is marked
		/// obsolete, and CreateFromFolder_Long takes the id as a long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolder"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolder(
			int nFolderId
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolder_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolder_Long(
			long nFolderId
			);
	
		/// <summary>
		/// The WithNameUserText and WithName variants add a name and a user text, or just a name,
		/// to the folder-based create; each again has an obsolete int form and a _Long form under
		/// its own wire name.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolderWithNameUserText"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolderWithNameUserText(
			int nFolderId, 
			string strName, 
			string strUserText
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolderWithNameUserText_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolderWithNameUserText_Long(
			long nFolderId, 
			string strName, 
			string strUserText
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolderWithName"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolderWithName(
			int nFolderId, 
			string strName
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateFromFolderWithName_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling CreateFromFolderWithName_Long(
			long nFolderId, 
			string strName
			);
	
		/// <summary>
		/// The CreateIdentity operations mirror the CreateFromFolder family argument for argument,
		/// but they return an Identity from the architecture contracts instead of a full
		/// PrinterTooling object.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolder"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(
			int nFolderId
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolder_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(
			long nFolderId
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolderWithNameUserText"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(
			int nFolderId, 
			string strName, 
			string strUserText
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolderWithNameUserText_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(
			long nFolderId, 
			string strName, 
			string strUserText
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolderWithName"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(
			int nFolderId, 
			string strName
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CreateIdentityFromFolderWithName_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(
			long nFolderId, 
			string strName
			);
	
		/// <summary>
		/// Obsolete carries no message here, so callers are warned without being pointed to a
		/// replacement. The wire name DeleteFromIdentity differs from the method name Delete, and
		/// because the call returns nothing, a failure reaches the caller only as an exception,
		/// such as the declared fault.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="DeleteFromIdentity"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete()]
		void Delete(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity
			);
	
		/// <summary>
		/// From here on, every operation targets one existing object by its long nOid and has no
		/// int variant. This one writes a single string value; despite the set_ prefix, in the
		/// contract it is an ordinary operation, not a property.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="set_LastUpdateInDoraVersion_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_LastUpdateInDoraVersion_Long(
			long nOid, 
			string value
			);
	
		/// <summary>
		/// IntAdd2 returns a long while IntAdd below returns nothing; both take the object id and
		/// an int value to add to CompatibleSupportTypes.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntAdd2_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long CompatibleSupportTypes_IntAdd2_Long(
			long nOid, 
			int value
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntAdd_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleSupportTypes_IntAdd_Long(
			long nOid, 
			int value
			);
	
		/// <summary>
		/// Remove picks the entry by index, Swap and Move below pick entries by two keys, and Clear
		/// takes only the object id.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntRemove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleSupportTypes_IntRemove_Long(
			long nOid, 
			int nIndex
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntClear_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleSupportTypes_IntClear_Long(
			long nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntSwap_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleSupportTypes_IntSwap_Long(
			long nOid, 
			int nKey1, 
			int nKey2
			);
	
		/// <summary>
		/// Move takes a source key and a destination key; where the moved entry ends up is decided
		/// by the service, not by this contract.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleSupportTypes_IntMove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleSupportTypes_IntMove_Long(
			long nOid, 
			int nKeyFrom, 
			int nKeyTo
			);
	
		/// <summary>
		/// CompatibleClampingTypes has the same six operations as CompatibleSupportTypes, with
		/// identical parameter lists and return types.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntAdd2_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long CompatibleClampingTypes_IntAdd2_Long(
			long nOid, 
			int value
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntAdd_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleClampingTypes_IntAdd_Long(
			long nOid, 
			int value
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntRemove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleClampingTypes_IntRemove_Long(
			long nOid, 
			int nIndex
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntClear_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleClampingTypes_IntClear_Long(
			long nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntSwap_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleClampingTypes_IntSwap_Long(
			long nOid, 
			int nKey1, 
			int nKey2
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CompatibleClampingTypes_IntMove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CompatibleClampingTypes_IntMove_Long(
			long nOid, 
			int nKeyFrom, 
			int nKeyTo
			);
	
		/// <summary>
		/// Comments entries pair an int key with a string value; CommentsAdd2 returns a long where
		/// CommentsAdd returns nothing.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CommentsAdd2_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(
			long nOid, 
			int key1, 
			string value1
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CommentsAdd_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsAdd_Long(
			long nOid, 
			int key1, 
			string value1
			);
	
		/// <summary>
		/// Comments are removed by key1 rather than by index, and unlike the other collections
		/// there is no swap or move operation for them.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="CommentsRemove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsRemove_Long(
			long nOid, 
			int key1
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="CommentsClear_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void CommentsClear_Long(
			long nOid
			);
	
		/// <summary>
		/// ExternalLinks values are Nullable&lt;long&gt;, so a client can send null as an entry
		/// value; this collection has no Add2 variant that returns a long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="ExternalLinksAdd_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(
			long nOid, 
			Nullable<long> value
			);
	
		/// <summary>
		/// Removal here is by index, while Swap and Move below take nKey1 and nKey2, and nKeyFrom
		/// and nKeyTo, like the two compatible-type collections.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="ExternalLinksRemove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(
			long nOid, 
			int nIndex
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="ExternalLinksClear_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(
			long nOid
			);
	
		[System.ServiceModel.OperationContractAttribute(
				Name="ExternalLinksSwap_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(
			long nOid, 
			int nKey1, 
			int nKey2
			);
	
		/// <summary>
		/// Last operation of the contract; as with the other Move operations, it returns nothing,
		/// so a failed move shows up only as an exception.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(
				Name="ExternalLinksMove_Long"
			)]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(
			long nOid, 
			int nKeyFrom, 
			int nKeyTo
			);

}
}
