/*
 * Declares the WCF service contract through which a client works on attachable head objects held
 * by the service. Through it a client can create and reload heads, read and set the static head,
 * position index and omit flag, query travel range, and edit the segment list. The interface keeps
 * no state. Every operation on an existing head names it by the same three ints (nOid, nParentId,
 * nServerId). The three create operations take none of them and return an AttachableHead data
 * contract. Any operation may fail with a typed SiplaceProInterfaceFault.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Binary;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF refuse a binding that cannot carry a session, so all calls
	/// from one proxy share a session. The namespace is split only across two literals; the joined
	/// string is part of the wire identity, so changing it breaks existing clients.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAtt" +
		"achableHead")]
	public interface IAttachableHead
	{
	
		/// <summary>
		/// Name sets the operation's wire name, so renaming the C# method alone leaves clients
		/// working, while changing Name does not.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHead Reload(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Obsolete; AssociationChanged_Int below carries the same association as a plain int, and
		/// since it sets no Name its wire name is the method name.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
	
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHead Create();
	
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHead CreateWithInitialData(AttachableHead dcInitializeData);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SpatialCube GetTravelRangeCube(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Both selectors come back through out parameters, which WCF returns as parts of the
		/// reply; the _Int form returns them as ints.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void GetTravelRangeSelectors(int nOid, int nParentId, int nServerId, out StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector, out StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetTravelRangeSelectors_Int(int nOid, int nParentId, int nServerId, out int pnStaticSupportPinPickerTypeTravelRangeSelector, out int pnStaticTableTravelRangeSelector);
	
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void InitSegments(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// Matches get_StaticAttachableHead in signature and fault and differs only by its wire
		/// name and the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name="get_StaticAttachableHeadNi")]
		[ReferencePreservingDataContractFormat()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StaticAttachableHead get_StaticAttachableHeadNi(int nOid, int nParentId, int nServerId);
	
		[OperationContract(Name="get_StaticAttachableHead")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		StaticAttachableHead get_StaticAttachableHead(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// set_StaticAttachableHead and set_StaticAttachableHeadRef both take a nullable int, so a
		/// client can send null, while get_StaticAttachableHeadRef returns a plain int.
		/// </summary>
		[OperationContract(Name="set_StaticAttachableHead")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StaticAttachableHead(int nOid, int nParentId, int nServerId, int? value);
	
		[OperationContract(Name="set_StaticAttachableHeadRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
	
		[OperationContract(Name="get_StaticAttachableHeadRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId);
	
		[OperationContract(Name="set_HeadPositionIndex")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HeadPositionIndex(int nOid, int nParentId, int nServerId, int value);
	
		[OperationContract(Name="set_OmitHead")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OmitHead(int nOid, int nParentId, int nServerId, bool value);
	
		[OperationContract(Name="get_SupportsOmit")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_SupportsOmit(int nOid, int nParentId, int nServerId);
	
		[OperationContract(Name="get_IsAnySegmentFixed")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_IsAnySegmentFixed(int nOid, int nParentId, int nServerId);
	
		/// <summary>
		/// The segment operations address the list differently: SegmentsAdd takes a nullable value,
		/// SegmentsRemove an index, and SegmentsSwap and SegmentsMove two keys each.
		/// </summary>
		[OperationContract(Name="SegmentsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SegmentsAdd(int nOid, int nParentId, int nServerId, int? value);
	
		[OperationContract(Name="SegmentsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SegmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);
	
		[OperationContract(Name="SegmentsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SegmentsClear(int nOid, int nParentId, int nServerId);
	
		[OperationContract(Name="SegmentsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SegmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
	
		[OperationContract(Name="SegmentsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SegmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
	
		/// <summary>
		/// Unlike CreateWithInitialData, this takes the initial values as separate arguments: the
		/// static head is required, while position index and omit flag may be null.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AttachableHead CreateInitialized(int objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead);
	}
}
