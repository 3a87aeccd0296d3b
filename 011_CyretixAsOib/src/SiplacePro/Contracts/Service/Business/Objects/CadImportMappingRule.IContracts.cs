using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using DcBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DcArchitectureObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using DcTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service Contract

	/// <summary>
	/// Service contract for the CadImportMappingRule interface
	/// <p><br /> This table defines matching rules and, based on the result, 
	/// shape assignments: <br />
	/// An algorithm to match comparison strings is implemented. 
	/// E.g. a string of a supplier part number is read from a matching file (e.g. band file) and compared against a table of 
	///strings and also with regular expressions, if selected (e.g. for the use of wild cards with 
	///standard syntax). If a match occurs, i.e. one of the strings is found in the read string, then the shape, which is associated 
	///to the matching string is assigned for the placed component. <br />
	///<br />
	///This table defines rules to select the correct shape a component. 
	///This information will be mainly used in band imports, but also in mounting card imports or in error lists while 
	///setting-up or in production. E.g. once a member of a component family will be changed to a new variant, the shape 
	///may need to be changed to the shape of the new variant in order to pick and place without a collision. <br />
	///This rule can be used to re-select the correct shape. <br />
	///If code is given, this gives directly the shape and no other matching rules apply. <br />
	///</p>
	/// For the Component data object.
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro" 
		+ "/Contracts/Service/Business/Objects/ICadImportMappingRule" ,
		SessionMode = SessionMode.Required)]
	public interface ICadImportMappingRule
	{
		#region Operation contract
		
				
		/// <summary>
		/// Load the filtered rules from a specified file
		/// </summary>
		/// <param name="strPathName">the path name of the file</param>
		/// <returns>Returns the loaded object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule Load(string strPathName);

		/// <summary>
		/// Niped equivalent of Load
		/// </summary>
		/// <param name="strPathName">the path name of the file</param>
		/// <returns>Returns the loaded object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "LoadNi")]
		[ReferencePreservingDataContractFormat()]		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule LoadNi(string strPathName);
				
		/// <summary>
		/// Reloads from the database the object identified by the nOID parameter and returns it to the caller.
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <returns>Returns the wanted object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule Load(int nOid);

		/// <summary>
		/// Niped equivalent of LoadFromId
		/// </summary>
		/// <param name="nOid">Identifier of the wanted object</param>
		/// <returns>Returns the wanted object, or null if no object is identified by nOID.</returns>
		[OperationContract(Name = "LoadFromIdNi")]
		[ReferencePreservingDataContractFormat()]		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule LoadNi(int nOid);

		/// <summary>
		/// Create and initialize a new CadImportMappingRule
		/// </summary>
		/// <param name="nFolderId">The Oib Daf folder containing the boards.</param>
		[OperationContract(Name = "CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule CreateFromFolder(int nFolderId);

		/// <summary>
		/// Create and initialize a new CadImportMappingRule
		/// </summary>
		/// <param name="nFolderId">The Oib Daf folder containing the boards.</param>
		[OperationContract(Name = "CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <summary>
		/// Create and initialize a new CadImportMappingRule
		/// </summary>
		/// <param name="nFolderId">The Oib Daf folder containing the boards.</param>
		[OperationContract(Name = "CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcBusinessObjects.CadImportMappingRule CreateFromFolderWithName(int nFolderId, string strName);
		
		/// <summary>
		/// Create and initialize a new CadImportMappingRule as an Identity object.
		/// </summary>
		/// <param name="nFolderId">The Oib Daf id folder containing the boards.</param>
		[OperationContract(Name = "CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcArchitectureObjects.Identity CreateIdentityFromFolder(int nFolderId);

		/// <summary>
		/// Create and initialize a new CadImportMappingRule as an Identity object.
		/// </summary>
		/// <param name="nFolderId">The Oib Daf id folder containing the boards.</param>
		[OperationContract(Name = "CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcArchitectureObjects.Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);

		/// <summary>
		/// Create and initialize a new CadImportMappingRule as an Identity object.
		/// </summary>
		/// <param name="nFolderId">The Oib Daf id folder containing the boards.</param>
		[OperationContract(Name = "CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		DcArchitectureObjects.Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);

		/// <summary>
		/// Deletes the object identified by the DAF id
		/// </summary>
		/// <param name="identity">The object identifier</param>	
		[OperationContract(Name = "DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void Delete(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identity);

		/// <summary>
		/// Populate the rule collections.
		/// </summary>
        /// <param name="nOid">The object id</param>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool PopulateRules(int nOid);		
		
		/// <summary>
		/// Match the given string and return the matched component shape name
		/// </summary>
        /// <param name="nOid">The object id</param>
        /// <param name="strValueToCompareForMatch">A string</param>		
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		string GetMatchedComponentShapeName(int nOid, string strValueToCompareForMatch);

		/// <summary>
		/// Sets the data member Stream
		/// </summary> 
		[OperationContract(Name = "set_Stream")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Stream(System.Int32 nOid, Nullable<System.Int32> value);


		//-----------------------------------------------------------------+
		//            CommentsAdd: Add(int key, string value)              |
		//           CommentsRemove: Remove(int key)                       |
		//           CommentsClear: Clear()                                |
		//-----------------------------------------------------------------+
		/// <summary>
		/// Objects contained into the CommentKeyValueList data member
		/// </summary> 
		[OperationContract(Name = "CommentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsAdd(System.Int32 nOid, System.Int32 key1, System.String value1);

		/// <summary>
		/// Objects contained into the CommentKeyValueList data member
		/// </summary> 
		[OperationContract(Name = "CommentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsRemove(System.Int32 nOid, System.Int32 key1);

		/// <summary>
		/// Objects contained into the CommentKeyValueList data member
		/// </summary> 
		[OperationContract(Name = "CommentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CommentsClear(System.Int32 nOid);

		//-----------------------------------------------------------------+
		//           CommentsAdd2: int add(int key, string value)          |
		//-----------------------------------------------------------------+
		[OperationContract(Name = "CommentsAdd2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int32 CommentsAdd2(System.Int32 nOid, System.Int32 key1, System.String value1);

		//-----------------------------------------------------------------+
		//            ExternalLinksAdd: Add(int value)                     |
		//           ExternalLinksRemove: Remove(int)                      |
		//           ExternalLinksClear: Clear()                           |
		//           ExternalLinksSwap: Swap(int,int)                      |
		//           ExternalLinksMove: MoveItem(int,int)                  |
		//-----------------------------------------------------------------+
		/// <summary>
		/// Objects contained into the ExternalLinks data member
		/// </summary> 
		[OperationContract(Name = "ExternalLinksAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksAdd(System.Int32 nOid, Nullable<System.Int32> value);

		/// <summary>
		/// Objects contained into the ExternalLinks data member
		/// </summary> 
		[OperationContract(Name = "ExternalLinksRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksRemove(System.Int32 nOid, System.Int32 nIndex);

		/// <summary>
		/// Objects contained into the ExternalLinks data member
		/// </summary> 
		[OperationContract(Name = "ExternalLinksClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksClear(System.Int32 nOid);

		/// <summary>
		/// Objects contained into the ExternalLinks data member
		/// </summary> 
		[OperationContract(Name = "ExternalLinksSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksSwap(System.Int32 nOid, System.Int32 nKey1, System.Int32 nKey2);

		/// <summary>
		/// Objects contained into the ExternalLinks data member
		/// </summary> 
		[OperationContract(Name = "ExternalLinksMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void ExternalLinksMove(System.Int32 nOid, System.Int32 nKeyFrom, System.Int32 nKeyTo);
		#endregion
	}

	#endregion
}
