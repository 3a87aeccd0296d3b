/*
 * Declares a session-bound WCF contract for an adjustable nozzle magazine on the service. Each
 * call names the magazine by nOid, nParentId and nServerId, except the three create operations. It
 * reads and writes the magazine's type, assigned nozzle, fixed flag and magazine type string. It
 * also lists the nozzle sort order, places nozzle types in receptacles and swaps the magazine with
 * another one. Each association uses a set of calls: get returns a data object, set and set…Ref
 * take an Int32? identifier, and get…Ref returns an Int32.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Transactions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Communication.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Application;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Status.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means every proxy must use a binding that supports WCF sessions.
    /// </summary>
    [ServiceContract(SessionMode = System.ServiceModel.SessionMode.Required, Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdjustableNozzleMagazine")]
	public interface IAdjustableNozzleMagazine
	{

		[OperationContract (Name = "Reload")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdjustableNozzleMagazine Reload(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "AssociationChanged")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		[Obsolete()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);


		[OperationContract (Name = "Create")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdjustableNozzleMagazine Create();


		[OperationContract (Name = "CreateWithInitialData")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdjustableNozzleMagazine CreateWithInitialData(AdjustableNozzleMagazine dcInitializeData);


		/// <summary>
		/// receptacleNC and nozzleType are both Int32?, so either may be sent as null.
		/// </summary>
		[OperationContract]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void PutNozzleType(int nOid, int nParentId, int nServerId, Int32? receptacleNC, Int32? nozzleType);


		/// <summary>
		/// CanSwap and SwapMagazines both take the other magazine as Int32? and return a Boolean. A
		/// caller can ask first and still check the result of the swap itself.
		/// </summary>
		[OperationContract]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Boolean CanSwap(int nOid, int nParentId, int nServerId, Int32? magazine);


		[OperationContract]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		System.Boolean SwapMagazines(int nOid, int nParentId, int nServerId, Int32? magazine);


		/// <summary>
		/// Identical to get_Type except for ReferencePreservingDataContractFormat, which changes
		/// how the returned NozzleMagazineType is serialized. The separate Name keeps the two
		/// operations distinct on the wire.
		/// </summary>
		[OperationContract (Name = "get_TypeNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		NozzleMagazineType get_TypeNi(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_Type")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		NozzleMagazineType get_Type(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// set_Type takes the new type as an Int32? identifier, while get_Type returns the object.
		/// set_TypeRef and get_TypeRef carry the same link as nCouplerOid and as an Int32.
		/// </summary>
		[OperationContract (Name = "set_Type")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_Type(int nOid, int nParentId, int nServerId, Int32? value);


		[OperationContract (Name = "set_TypeRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_TypeRef(int nOid, int nParentId, int nServerId, Int32? nCouplerOid);


		[OperationContract (Name = "get_TypeRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Int32 get_TypeRef(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "set_Fixed")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_Fixed(int nOid, int nParentId, int nServerId, System.Boolean value);


		/// <summary>
		/// get_MagazineTray, get_FixedEmpty and get_Invalid have no matching setter in this
		/// contract.
		/// </summary>
		[OperationContract (Name = "get_MagazineTray")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Int32 get_MagazineTray(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_MagazineType")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.String get_MagazineType(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "set_MagazineType")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_MagazineType(int nOid, int nParentId, int nServerId, System.String value);


		/// <summary>
		/// ArrayList is untyped, so the data contract serializer can carry its elements only if
		/// their runtime types are known to it. The Ni form again differs only by
		/// ReferencePreservingDataContractFormat.
		/// </summary>
		[OperationContract (Name = "get_NozzleSortListNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		ArrayList get_NozzleSortListNi(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_NozzleSortList")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		ArrayList get_NozzleSortList(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// Follows the same get, Ni, set, set…Ref and get…Ref pattern as Type, here for the
		/// NozzleType assigned to the magazine.
		/// </summary>
		[OperationContract (Name = "get_AssignedNozzleToMagazineNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		NozzleType get_AssignedNozzleToMagazineNi(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_AssignedNozzleToMagazine")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		NozzleType get_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "set_AssignedNozzleToMagazine")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId, Int32? value);


		[OperationContract (Name = "set_AssignedNozzleToMagazineRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void set_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId, Int32? nCouplerOid);


		[OperationContract (Name = "get_AssignedNozzleToMagazineRef")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Int32 get_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_FixedEmpty")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Boolean get_FixedEmpty(int nOid, int nParentId, int nServerId);


		[OperationContract (Name = "get_Invalid")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		System.Boolean get_Invalid(int nOid, int nParentId, int nServerId);


		/// <summary>
		/// key1 and value1 are Int32? and may be null. NozzlesRemove identifies an entry by key1
		/// alone.
		/// </summary>
		[OperationContract (Name = "NozzlesAdd")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void NozzlesAdd(int nOid, int nParentId, int nServerId, Int32? key1, Int32? value1);


		[OperationContract (Name = "NozzlesRemove")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void NozzlesRemove(int nOid, int nParentId, int nServerId, Int32? key1);


		[OperationContract (Name = "NozzlesClear")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		
		void NozzlesClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Unlike Create, this takes objType and a nullable bFixed, so bFixed may be sent as null.
		/// </summary>
		[OperationContract (Name = "CreateInitialized")]
		[FaultContract (typeof(SiplaceProInterfaceFault))]
		AdjustableNozzleMagazine CreateInitialized(int objType, bool? bFixed);
	}
}
