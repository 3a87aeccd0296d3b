namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	/// <summary>
	/// Service contract for working with process material objects. Apart from the Load, Create and
	/// LoadMultiple calls, every operation is addressed by the object's OID and reads or changes
	/// one property or collection of that object.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessMaterial")]
	public interface IProcessMaterial
		: IChannelPing
	{
		#region (Method) Load

		/// <summary>
		///             Loads the complete object from the object source specified by the given path name.
		///             </summary>
		/// <param name="strPathName">string strPathName</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial Load(string strPathName);
		#endregion

		#region (Method) LoadNi

		/// <summary>
		///             Loads the complete object from the object source specified by the given path name, without notifications.
		///             </summary>
		/// <param name="strPathName">string strPathName</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial LoadNi(string strPathName);
		#endregion

		#region (Method) LoadFromId

		/// <param name="nOid">int nOid</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial Load(int nOid);

		/// <summary>
		///             Loads the complete object from the data source specified by the given OID number.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial Load_Long(long nOid);
		#endregion

		#region (Method) LoadFromIdNi

		/// <param name="nOid">int nOid</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial LoadNi(int nOid);

		/// <param name="nOid">long nOid</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial LoadNi_Long(long nOid);
		#endregion

		#region (Method) LoadMultiple

		/// <param name="idsOfObjects">List&lt;long&gt; idsOfObjects</param>
		/// <returns>Dictionary&lt;long,ProcessMaterial&gt;</returns>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, ProcessMaterial> LoadMultiple(List<long> idsOfObjects);
		#endregion

		#region (Method) CreateFromFolder

		/// <param name="nFolderId">int nFolderId</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolder(int nFolderId);

		/// <param name="nFolderId">long nFolderId</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial CreateFromFolder_Long(long nFolderId);
		#endregion

		#region (Method) CreateFromFolderWithNameUserText

		/// <param name="nFolderId">int nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <param name="strUserText">string strUserText</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <param name="nFolderId">long nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <param name="strUserText">string strUserText</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial CreateFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
		#endregion

		#region (Method) CreateFromFolderWithName

		/// <param name="nFolderId">int nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterial CreateFromFolderWithName(int nFolderId, string strName);

		/// <param name="nFolderId">long nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <returns>ProcessMaterial</returns>
		[OperationContract(Name = "CreateFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProcessMaterial CreateFromFolderWithName_Long(long nFolderId, string strName);
		#endregion

		#region (Method) CreateIdentityFromFolder

		/// <param name="nFolderId">int nFolderId</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolder(int nFolderId);

		/// <param name="nFolderId">long nFolderId</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolder_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder_Long(long nFolderId);
		#endregion

		#region (Method) CreateIdentityFromFolderWithNameUserText

		/// <param name="nFolderId">int nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <param name="strUserText">string strUserText</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <param name="nFolderId">long nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <param name="strUserText">string strUserText</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText_Long(long nFolderId, string strName, string strUserText);
		#endregion

		#region (Method) CreateIdentityFromFolderWithName

		/// <param name="nFolderId">int nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

		/// <param name="nFolderId">long nFolderId</param>
		/// <param name="strName">string strName</param>
		/// <returns>Identity</returns>
		[OperationContract(Name = "CreateIdentityFromFolderWithName_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName_Long(long nFolderId, string strName);
		#endregion

		#region (Method) DeleteFromIdentity

		/// <param name="identity">Identity identity</param>
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void Delete(Identity identity);
        #endregion

		#region (Property) Color

		/// <param name="nOid">int nOid</param>
		/// <param name="value">Color value</param>
		[OperationContract(Name = "set_Color")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Color(int nOid, Color value);

		/// <param name="nOid">long nOid</param>
		/// <param name="value">Color value</param>
		[OperationContract(Name = "set_Color_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Color_Long(long nOid, Color value);
        #endregion

		#region (Property) SubClass_Int

		/// <param name="nOid">int nOid</param>
		/// <returns>int</returns>
		[OperationContract(Name = "get_SubClass_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_SubClass_Int(int nOid);

		/// <param name="nOid">int nOid</param>
		/// <param name="value">int value</param>
		[OperationContract(Name = "set_SubClass_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SubClass_Int(int nOid, int value);

		/// <param name="nOid">long nOid</param>
		/// <returns>int</returns>
		[OperationContract(Name = "get_SubClass_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_SubClass_Int_Long(long nOid);

		/// <param name="nOid">long nOid</param>
		/// <param name="value">int value</param>
		[OperationContract(Name = "set_SubClass_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SubClass_Int_Long(long nOid, int value);
		#endregion

		#region (Property) SubClass

		/// <param name="nOid">int nOid</param>
		/// <returns>ProcessMaterialSubclass</returns>
		[OperationContract(Name = "get_SubClass")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		ProcessMaterialSubclass get_SubClass(int nOid);

		/// <param name="nOid">int nOid</param>
		/// <param name="value">ProcessMaterialSubclass value</param>
		[OperationContract(Name = "set_SubClass")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SubClass(int nOid, ProcessMaterialSubclass value);

		/// <param name="nOid">long nOid</param>
		/// <returns>ProcessMaterialSubclass</returns>
		[OperationContract(Name = "get_SubClass_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		ProcessMaterialSubclass get_SubClass_Long(long nOid);

		/// <param name="nOid">long nOid</param>
		/// <param name="value">ProcessMaterialSubclass value</param>
		[OperationContract(Name = "set_SubClass_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_SubClass_Long(long nOid, ProcessMaterialSubclass value);
		#endregion

		#region (Property) DipFluxParametersNi

		/// <summary>
		///             Provides the flux parameters object reference though without notifications being sent.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <returns>DipFluxMaterialParameters</returns>
		[OperationContract(Name = "get_DipFluxParametersNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DipFluxMaterialParameters get_DipFluxParametersNi(int nOid);
		#endregion

		#region (Property) DipFluxParameters

		/// <summary>
		///             Provides the flux parameters object reference.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <returns>DipFluxMaterialParameters</returns>
		[OperationContract(Name = "get_DipFluxParameters")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		DipFluxMaterialParameters get_DipFluxParameters(int nOid);

		/// <param name="nOid">int nOid</param>
		/// <param name="value">Nullable&lt;int&gt; value</param>
		[OperationContract(Name = "set_DipFluxParameters")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipFluxParameters(int nOid, Nullable<int> value);

		/// <param name="nOid">int nOid</param>
		/// <param name="nCouplerOid">Nullable&lt;int&gt; nCouplerOid</param>
		[OperationContract(Name = "set_DipFluxParametersRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_DipFluxParametersRef(int nOid, Nullable<int> nCouplerOid);

		/// <summary>
		///             Provides the flux parameters object reference though without notifications being sent.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <returns>DipFluxMaterialParameters</returns>
		[OperationContract(Name = "get_DipFluxParametersNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipFluxMaterialParameters get_DipFluxParametersNi_Long(long nOid);

		/// <summary>
		///             Provides the flux parameters object reference.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <returns>DipFluxMaterialParameters</returns>
		[OperationContract(Name = "get_DipFluxParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DipFluxMaterialParameters get_DipFluxParameters_Long(long nOid);

		/// <param name="nOid">long nOid</param>
		/// <param name="value">Nullable&lt;long&gt; value</param>
		[OperationContract(Name = "set_DipFluxParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DipFluxParameters_Long(long nOid, Nullable<long> value);

		/// <param name="nOid">long nOid</param>
		/// <param name="nCouplerOid">Nullable&lt;long&gt; nCouplerOid</param>
		[OperationContract(Name = "set_DipFluxParametersRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DipFluxParametersRef_Long(long nOid, Nullable<long> nCouplerOid);
		#endregion

		#region (Property) GlueParametersNi

		/// <summary>
		///             Provides the glue parameters object reference though without notifications being sent.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <returns>GlueMaterialParameters</returns>
		[OperationContract(Name = "get_GlueParametersNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GlueMaterialParameters get_GlueParametersNi(int nOid);
		#endregion

		#region (Property) GlueParameters

		/// <summary>
		///             Provides the glue parameters object reference.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <returns>GlueMaterialParameters</returns>
		[OperationContract(Name = "get_GlueParameters")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		GlueMaterialParameters get_GlueParameters(int nOid);

		/// <param name="nOid">int nOid</param>
		/// <param name="value">Nullable&lt;int&gt; value</param>
		[OperationContract(Name = "set_GlueParameters")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_GlueParameters(int nOid, Nullable<int> value);

		/// <param name="nOid">int nOid</param>
		/// <param name="nCouplerOid">Nullable&lt;int&gt; nCouplerOid</param>
		[OperationContract(Name = "set_GlueParametersRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_GlueParametersRef(int nOid, Nullable<int> nCouplerOid);

		/// <summary>
		///             Provides the glue parameters object reference though without notifications being sent.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <returns>GlueMaterialParameters</returns>
		[OperationContract(Name = "get_GlueParametersNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		GlueMaterialParameters get_GlueParametersNi_Long(long nOid);

		/// <summary>
		///             Provides the glue parameters object reference.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <returns>GlueMaterialParameters</returns>
		[OperationContract(Name = "get_GlueParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		GlueMaterialParameters get_GlueParameters_Long(long nOid);

		/// <param name="nOid">long nOid</param>
		/// <param name="value">Nullable&lt;long&gt; value</param>
		[OperationContract(Name = "set_GlueParameters_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_GlueParameters_Long(long nOid, Nullable<long> value);

		/// <param name="nOid">long nOid</param>
		/// <param name="nCouplerOid">Nullable&lt;long&gt; nCouplerOid</param>
		[OperationContract(Name = "set_GlueParametersRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_GlueParametersRef_Long(long nOid, Nullable<long> nCouplerOid);
        #endregion

		#region (Collection) Comments

		/// <param name="nOid">int nOid</param>
		/// <param name="key1">Int32 key1</param>
		/// <param name="value1">String value1</param>
		/// <returns>int</returns>
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int CommentsAdd2(int nOid, int key1, string value1);

		/// <param name="nOid">long nOid</param>
		/// <param name="key1">Int32 key1</param>
		/// <param name="value1">String value1</param>
		/// <returns>long</returns>
		[OperationContract(Name = "CommentsAdd2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long CommentsAdd2_Long(long nOid, int key1, string value1);

		/// <param name="nOid">int nOid</param>
		/// <param name="key1">Int32 key1</param>
		/// <param name="value1">String value1</param>
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsAdd(int nOid, int key1, string value1);

		/// <param name="nOid">int nOid</param>
		/// <param name="key1">Int32 key1</param>
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsRemove(int nOid, int key1);

		/// <param name="nOid">int nOid</param>
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void CommentsClear(int nOid);

		/// <param name="nOid">long nOid</param>
		/// <param name="key1">Int32 key1</param>
		/// <param name="value1">String value1</param>
		[OperationContract(Name = "CommentsAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd_Long(long nOid, int key1, string value1);

		/// <param name="nOid">long nOid</param>
		/// <param name="key1">Int32 key1</param>
		[OperationContract(Name = "CommentsRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove_Long(long nOid, int key1);

		/// <param name="nOid">long nOid</param>
		[OperationContract(Name = "CommentsClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear_Long(long nOid);
        #endregion

		#region (Collection) ExternalLinks

		/// <summary>
		///             Adds the External Link to the specified collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="value">Int32? value</param>
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksAdd(int nOid, Nullable<int> value);

		/// <summary>
		///             Removes the External Link from the collection at index position.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nIndex">int nIndex</param>
		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksRemove(int nOid, int nIndex);

		/// <summary>
		///             Clears the collection of External Links.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksClear(int nOid);

		/// <summary>
		///             Swaps position of the two External Links in the collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nKey1">Int32 nKey1</param>
		/// <param name="nKey2">Int32 nKey2</param>
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksSwap(int nOid, int nKey1, int nKey2);

		/// <summary>
		///             Moves position of the External Link in the collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nKeyFrom">Int32 nKeyFrom</param>
		/// <param name="nKeyTo">Int32 nKeyTo</param>
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void ExternalLinksMove(int nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		///             Adds the External Link to the specified collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="value">Nullable&lt;long&gt; value</param>
		[OperationContract(Name = "ExternalLinksAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd_Long(long nOid, Nullable<long> value);

		/// <summary>
		///             Removes the External Link from the collection at index position.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nIndex">int nIndex</param>
		[OperationContract(Name = "ExternalLinksRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove_Long(long nOid, int nIndex);

		/// <summary>
		///             Clears the collection of External Links.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		[OperationContract(Name = "ExternalLinksClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear_Long(long nOid);

		/// <summary>
		///             Swaps position of the two External Links in the collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nKey1">Int32 nKey1</param>
		/// <param name="nKey2">Int32 nKey2</param>
		[OperationContract(Name = "ExternalLinksSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap_Long(long nOid, int nKey1, int nKey2);

		/// <summary>
		///             Moves position of the External Link in the collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nKeyFrom">Int32 nKeyFrom</param>
		/// <param name="nKeyTo">Int32 nKeyTo</param>
		[OperationContract(Name = "ExternalLinksMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        #endregion

		#region (Collection) SupplierBarcodes

		/// <summary>
		///             Adds the Supplier Barcode to the specified collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="value">Int32? value</param>
		[OperationContract(Name = "SupplierBarcodesAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesAdd(int nOid, Nullable<int> value);

		/// <summary>
		///             Removes the Supplier Barcode from the collection at index position.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nIndex">int nIndex</param>
		[OperationContract(Name = "SupplierBarcodesRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesRemove(int nOid, int nIndex);

		/// <summary>
		///             Clears the collection of Supplier Barcodes.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		[OperationContract(Name = "SupplierBarcodesClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesClear(int nOid);

		/// <summary>
		///             Swaps position of the two Supplier Barcodes in the collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nKey1">Int32 nKey1</param>
		/// <param name="nKey2">Int32 nKey2</param>
		[OperationContract(Name = "SupplierBarcodesSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesSwap(int nOid, int nKey1, int nKey2);

		/// <summary>
		///             Moves position of the Supplier Barcode in the collection.
		///             </summary>
		/// <param name="nOid">int nOid</param>
		/// <param name="nKeyFrom">Int32 nKeyFrom</param>
		/// <param name="nKeyTo">Int32 nKeyTo</param>
		[OperationContract(Name = "SupplierBarcodesMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void SupplierBarcodesMove(int nOid, int nKeyFrom, int nKeyTo);

		/// <summary>
		///             Adds the Supplier Barcode to the specified collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="value">Nullable&lt;long&gt; value</param>
		[OperationContract(Name = "SupplierBarcodesAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupplierBarcodesAdd_Long(long nOid, Nullable<long> value);

		/// <summary>
		///             Removes the Supplier Barcode from the collection at index position.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nIndex">int nIndex</param>
		[OperationContract(Name = "SupplierBarcodesRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupplierBarcodesRemove_Long(long nOid, int nIndex);

		/// <summary>
		///             Clears the collection of Supplier Barcodes.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		[OperationContract(Name = "SupplierBarcodesClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupplierBarcodesClear_Long(long nOid);

		/// <summary>
		///             Swaps position of the two Supplier Barcodes in the collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nKey1">Int32 nKey1</param>
		/// <param name="nKey2">Int32 nKey2</param>
		[OperationContract(Name = "SupplierBarcodesSwap_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupplierBarcodesSwap_Long(long nOid, int nKey1, int nKey2);

		/// <summary>
		///             Moves position of the Supplier Barcode in the collection.
		///             </summary>
		/// <param name="nOid">long nOid</param>
		/// <param name="nKeyFrom">Int32 nKeyFrom</param>
		/// <param name="nKeyTo">Int32 nKeyTo</param>
		[OperationContract(Name = "SupplierBarcodesMove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SupplierBarcodesMove_Long(long nOid, int nKeyFrom, int nKeyTo);
        #endregion
	}
}
