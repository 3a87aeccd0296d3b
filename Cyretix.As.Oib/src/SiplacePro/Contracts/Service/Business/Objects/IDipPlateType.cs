/*
 * Declares the WCF service contract through which clients read, create and edit plate type
 * objects. Objects are loaded by path name or by OID, several at once through LoadMultiple, or
 * created in a folder given its id, either as a full DipPlateType or as only an Identity. The
 * write operations set the species and edit the comments and external links of an object named by
 * its OID. Nearly every operation that takes a 32-bit id or OID is paired with a _Long twin taking
 * Int64, so the int forms cannot reach ids beyond the Int32 range. Only Delete, which takes an
 * Identity, has no twin.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes the binding keep a session, so calls through one proxy run in the
    /// same session. The Namespace string and each explicit operation Name form the message names
    /// on the wire, and renaming either breaks existing clients. The names are also needed because
    /// WCF requires unique operation names within a contract, and Load and LoadNi are overloaded in
    /// C#. LoadMultiple has no explicit Name, so its method name is its wire name. LoadMultiple
    /// returns a dictionary keyed by Int64 id. CommentsAdd2_Long returns an Int64, while
    /// CommentsAdd_Long returns nothing. ExternalLinksAdd_Long takes a nullable value, so null is a
    /// legal argument.
    /// </summary>
    [ServiceContract( Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipPlateType", SessionMode = SessionMode.Required )]
    public interface IDipPlateType : IChannelPing
    {
        #region OIB AS - do not change!

        #region - 3.a Read Services  ---

        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType Load(string strPathName);
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType LoadNi(string strPathName);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DipPlateType Load(int nOid);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType Load_Long(Int64 nOid);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DipPlateType LoadNi(int nOid);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType LoadNi_Long(Int64 nOid);
        /// <summary>
        /// supported
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Collections.Generic.Dictionary<Int64,DipPlateType> LoadMultiple(System.Collections.Generic.List<Int64> idsOfObjects);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DipPlateType CreateFromFolder(int nFolderId);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType CreateFromFolder_Long(Int64 nFolderId);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DipPlateType CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType CreateFromFolderWithNameUserText_Long(Int64 nFolderId, string strName, string strUserText);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		DipPlateType CreateFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipPlateType CreateFromFolderWithName_Long(Int64 nFolderId, string strName);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		Identity CreateIdentityFromFolder(int nFolderId);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(Int64 nFolderId);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(Int64 nFolderId, string strName, string strUserText);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(Int64 nFolderId, string strName);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void Delete(Identity identity);

        // ---END read services ---

        #endregion

        #region - 3.b Write Services  ---------

        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "set_Species_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void set_Species_Int(int nOid, int value);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "set_Species_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Species_Int_Long(Int64 nOid, int value);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		int CommentsAdd2(int nOid, int key1, string value1);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Int64 CommentsAdd2_Long(Int64 nOid, int key1, string value1);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void CommentsAdd(int nOid, int key1, string value1);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(Int64 nOid, int key1, string value1);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void CommentsRemove(int nOid, int key1);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(Int64 nOid, int key1);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void CommentsClear(int nOid);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(Int64 nOid);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void ExternalLinksAdd(int nOid, int? value);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(Int64 nOid, Int64? value);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void ExternalLinksRemove(int nOid, int nIndex);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(Int64 nOid, int nIndex);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(Int64 nOid);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(Int64 nOid, int nKey1, int nKey2);
        /// <summary>
        /// unsupported obsolete
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long." )]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// supported
		/// </summary>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(Int64 nOid, int nKeyFrom, int nKeyTo);

        // ---END write services ---

        #endregion - 3.b Write Services  ---------

        #endregion

    }
}
