/*
 * WCF service contract for bill of materials format objects: loading them by path or id, creating
 * them in a folder, and reading or setting the settings a format holds. These settings include
 * column indexes, delimiters, range indicators, source and target folders, mapping rules and range
 * designator flags. Unlike the attachable head and barcode contracts, calls on an existing format
 * name it by nOid alone. The session is required, and every operation may fail with
 * SiplaceProInterfaceFault.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Binary;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// The namespace ends in the interface name, as in the sibling contracts; it is part of the
	/// wire contract, so clients built against it depend on the exact string.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBi" +
		"llOfMaterialsFormat")]
	public interface IBillOfMaterialsFormat
	{
	
		[OperationContract(Name="Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat Load(string strPathName);
	
		[OperationContract(Name="LoadNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat LoadNi(string strPathName);
	
		/// <summary>
		/// The id overloads of Load and LoadNi need their own wire names, LoadFromId and
		/// LoadFromIdNi, because a WCF contract may not publish two operations under one name.
		/// </summary>
		[OperationContract(Name="LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat Load(int nOid);
	
		[OperationContract(Name="LoadFromIdNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat LoadNi(int nOid);
	
		/// <summary>
		/// Three creation forms take a folder id, optionally with a name or with a name and user
		/// text, and return the new format; the CreateIdentity forms below take the same arguments
		/// but return only an Identity.
		/// </summary>
		[OperationContract(Name="CreateFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat CreateFromFolder(int nFolderId);
	
		[OperationContract(Name="CreateFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat CreateFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
	
		[OperationContract(Name="CreateFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		BillOfMaterialsFormat CreateFromFolderWithName(int nFolderId, string strName);
	
		[OperationContract(Name="CreateIdentityFromFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolder(int nFolderId);
	
		[OperationContract(Name="CreateIdentityFromFolderWithNameUserText")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithNameUserText(int nFolderId, string strName, string strUserText);
	
		[OperationContract(Name="CreateIdentityFromFolderWithName")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Identity CreateIdentityFromFolderWithName(int nFolderId, string strName);
	
		/// <summary>
		/// Obsolete and the only delete in this contract; it takes an Identity, such as the
		/// CreateIdentity forms return, rather than an nOid, and is published as DeleteFromIdentity
		/// because its C# name is Delete.
		/// </summary>
		[OperationContract(Name="DeleteFromIdentity")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void Delete(Identity identity);
	
		[OperationContract(Name="set_TreatConsecutiveDelimitersAsOne")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TreatConsecutiveDelimitersAsOne(int nOid, bool value);
	
		/// <summary>
		/// Four column index setters follow, each taking one int and none having a getter in this
		/// contract.
		/// </summary>
		[OperationContract(Name="set_RefDesignatorColumnIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignatorColumnIndex(int nOid, int value);
	
		[OperationContract(Name="set_ComponentColumnIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentColumnIndex(int nOid, int value);
	
		[OperationContract(Name="set_ComponentShapeColumnIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeColumnIndex(int nOid, int value);
	
		[OperationContract(Name="set_MappingColumnIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MappingColumnIndex(int nOid, int value);
	
		[OperationContract(Name="set_RefDesignatorRangeIndicator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_RefDesignatorRangeIndicator(int nOid, string value);
	
		[OperationContract(Name="set_ComponentNameRangeIndicator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentNameRangeIndicator(int nOid, string value);
	
		/// <summary>
		/// Source and target folders for components and component shapes are passed as strings, not
		/// as the folder ids that CreateFromFolder takes.
		/// </summary>
		[OperationContract(Name="set_ComponentSourceFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentSourceFolder(int nOid, string value);
	
		[OperationContract(Name="set_ComponentTargetFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentTargetFolder(int nOid, string value);
	
		[OperationContract(Name="set_ComponentShapeSourceFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeSourceFolder(int nOid, string value);
	
		[OperationContract(Name="set_ComponentShapeTargetFolder")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentShapeTargetFolder(int nOid, string value);
	
		/// <summary>
		/// Mapping rules are reached in three ways: get_MappingRules and its Ni form return the
		/// CadImportMappingRule contract, set_MappingRules and set_MappingRulesRef take a nullable
		/// int, and get_MappingRulesRef returns a plain int.
		/// </summary>
		[OperationContract(Name="get_MappingRulesNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		CadImportMappingRule get_MappingRulesNi(int nOid);
	
		[OperationContract(Name="get_MappingRules")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		CadImportMappingRule get_MappingRules(int nOid);
	
		[OperationContract(Name="set_MappingRules")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MappingRules(int nOid, int? value);
	
		[OperationContract(Name="set_MappingRulesRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MappingRulesRef(int nOid, int? nCouplerOid);
	
		[OperationContract(Name="get_MappingRulesRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_MappingRulesRef(int nOid);
	
		/// <summary>
		/// Field and list delimiters are set as strings; set_TreatConsecutiveDelimitersAsOne above
		/// is the related flag.
		/// </summary>
		[OperationContract(Name="set_FieldDelimiter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_FieldDelimiter(int nOid, string value);
	
		[OperationContract(Name="set_ListDelimiter")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ListDelimiter(int nOid, string value);
	
		/// <summary>
		/// The four range designator flags (dash and two dots, for component names and for ref
		/// designators) each have a get and a set operation, unlike most other settings in this
		/// contract, which are set-only.
		/// </summary>
		[OperationContract(Name="get_UseDashAsComponentNameRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseDashAsComponentNameRangeDesignator(int nOid);
	
		[OperationContract(Name="set_UseDashAsComponentNameRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseDashAsComponentNameRangeDesignator(int nOid, bool value);
	
		[OperationContract(Name="get_UseTwoDotsAsComponentNameRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseTwoDotsAsComponentNameRangeDesignator(int nOid);
	
		[OperationContract(Name="set_UseTwoDotsAsComponentNameRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseTwoDotsAsComponentNameRangeDesignator(int nOid, bool value);
	
		[OperationContract(Name="get_UseDashAsRefDesignatorRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseDashAsRefDesignatorRangeDesignator(int nOid);
	
		[OperationContract(Name="set_UseDashAsRefDesignatorRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseDashAsRefDesignatorRangeDesignator(int nOid, bool value);
	
		[OperationContract(Name="get_UseTwoDotsAsRefDesignatorRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_UseTwoDotsAsRefDesignatorRangeDesignator(int nOid);
	
		[OperationContract(Name="set_UseTwoDotsAsRefDesignatorRangeDesignator")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UseTwoDotsAsRefDesignatorRangeDesignator(int nOid, bool value);
	}
}
