#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The Namespace value is part of every SOAP message and of the published metadata, so changing
	/// it breaks clients generated from the old contract. SessionMode.Required means the service
	/// can only be hosted on a binding that supports sessions. The interface also inherits the
	/// operations of IChannelPing.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoard", SessionMode=System.ServiceModel.SessionMode.Required)]

	public interface IPrinterBoard : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		
		/// <summary>
		/// Load exists as several C# overloads. WCF rejects a contract in which two operations
		/// share one name, so each overload carries an explicit Name. Changing any Name breaks
		/// existing clients, while renaming the C# method does not.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="Load")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard Load(string strPathName);

		
		/// <summary>
		/// Takes a path like Load, but under its own wire name, "LoadNi".
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard LoadNi(string strPathName);

		
		/// <summary>
		/// Obsolete overload taking an int OID. It is exposed on the wire as "LoadFromId", so older
		/// clients still reach it. Callers in C# get a compiler warning that points them to the
		/// long form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
	    [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard Load(int nOid);

        /// <summary>
        /// The long-OID form is named Load_Long rather than being a third Load overload. Its wire
        /// name is "LoadFromId_Long".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard Load_Long(long nOid);

		
		/// <summary>
		/// Obsolete int-OID counterpart of the path-based LoadNi. It is distinguished on the wire
		/// as "LoadFromIdNi".
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard LoadNi(int nOid);

        /// <summary>
        /// Long-OID form of LoadNi, exposed on the wire as "LoadFromIdNi_Long".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard LoadNi_Long(long nOid);

        /// <summary>
        /// This attribute sets no Name, so the wire operation name is the method name itself, and
        /// renaming the method changes the contract. The result is a dictionary keyed by long.
        /// WCF's data contract serializer carries a dictionary as a list of key/value entries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

		
		/// <summary>
		/// Obsolete int form of creating a printer board from a folder id. The long form below uses
		/// the same parameter, widened to long.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolder(int nFolderId);

        /// <summary>
        /// Long-folder-id form, exposed on the wire as "CreateFromFolder_Long".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolder_Long(long nFolderId);

		
		/// <summary>
		/// Variant that also takes a name string and a user-text string. The int form is obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithNameUserText")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Long-folder-id form of the name/user-text variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		
		/// <summary>
		/// Variant that takes a name but no user text. Like the others, the int form is obsolete
		/// and the long form follows.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateFromFolderWithName")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Long-folder-id form of the name-only variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBoard CreateFromFolderWithName_Long(long nFolderId, string strName);

		
		/// <summary>
		/// The CreateIdentity operations take the same arguments as the CreateFromFolder family.
		/// They return an Identity instead of a full PrinterBoard data object.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolder")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// Long-folder-id form of CreateIdentityFromFolder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolder_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolder_Long(long nFolderId);

		
		/// <summary>
		/// Identity-returning variant with a name and user text. The int form is obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithNameUserText")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// Long-folder-id form of the name/user-text identity variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);

		
		/// <summary>
		/// Identity-returning variant with a name only.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CreateIdentityFromFolderWithName")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// Long-folder-id form of the name-only identity variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CreateIdentityFromFolderWithName_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);

		
		/// <summary>
		/// Deletes by Identity rather than by OID. It is marked obsolete with no message, so the
		/// compiler warning names no replacement.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="DeleteFromIdentity")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

		
		/// <summary>
		/// The property setters exist only in long-OID form. Each one addresses the object by OID
		/// and sends a single new value. The wire names copy the set_ prefix that C# uses for
		/// property setters.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Length_Long(long nOid, double value);
		
		
		/// <summary>
		/// Same pattern as set_Length_Long, for the width value.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="set_Width_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Width_Long(long nOid, double value);

		
		/// <summary>
		/// Same pattern, for the height value.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="set_Height_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Height_Long(long nOid, double value);

		
		/// <summary>
		/// Boolean setter following the same OID-plus-value pattern.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="set_IsFlexible_Long")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_IsFlexible_Long(long nOid, bool value);

		
		/// <summary>
		/// Unlike CommentsAdd, this variant returns a value: an int here and a long in the _Long
		/// form. The int form is obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CommentsAdd2")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// Long-OID form of CommentsAdd2. Only the OID and the return type are widened; key1 stays
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd2_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long CommentsAdd2_Long(long nOid, int key1, string value1);
		
		
		/// <summary>
		/// Void counterpart of CommentsAdd2, taking the same arguments. The int-OID form is
		/// obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CommentsAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsAdd(int nOid, int key1, string value1);

		
		/// <summary>
		/// Removes the comment entry with the given int key. The int-OID form is obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CommentsRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsRemove(int nOid, int key1);

		
		/// <summary>
		/// Clears all comment entries of the object identified by the int OID. Obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="CommentsClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CommentsClear(int nOid);

        /// <summary>
        /// Long-OID form of CommentsAdd, with the key still an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsAdd_Long(long nOid, int key1, string value1);

        /// <summary>
        /// Long-OID form of CommentsRemove, with the key still an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsRemove_Long(long nOid, int key1);

        /// <summary>
        /// Long-OID form of CommentsClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "CommentsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void CommentsClear_Long(long nOid);

		
		/// <summary>
		/// The value is Nullable&lt;int&gt;, so a client may send null. The int-OID form is
		/// obsolete.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="ExternalLinksAdd")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksAdd(int nOid, System.Nullable<int> value);

		
		/// <summary>
		/// Removes by position (nIndex) rather than by value.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="ExternalLinksRemove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksRemove(int nOid, int nIndex);

		
		/// <summary>
		/// Obsolete int-OID form of clearing the external links.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="ExternalLinksClear")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksClear(int nOid);

		
		/// <summary>
		/// Takes two int keys and swaps the entries at them. Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="ExternalLinksSwap")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

		
		/// <summary>
		/// Takes a source and a target key. Obsolete int-OID form.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Name="ExternalLinksMove")]
		[System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// In the long form both the OID and the nullable value are widened to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksAdd_Long(long nOid, System.Nullable<long> value);

        /// <summary>
        /// Only the OID is widened here; the position argument stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksRemove_Long(long nOid, int nIndex);

        /// <summary>
        /// Long-OID form of ExternalLinksClear.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksClear_Long(long nOid);

        /// <summary>
        /// Long-OID form of ExternalLinksSwap, with the keys still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

        /// <summary>
        /// Long-OID form of ExternalLinksMove, with both keys still int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name = "ExternalLinksMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
    }
}
#pragma warning restore 1591
