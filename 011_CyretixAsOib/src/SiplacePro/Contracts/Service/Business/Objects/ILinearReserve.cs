/*
 * Declares the session-bound WCF contract for linear reserves, covering creation, reload, two-axis
 * offsets, component assignment, per-field setters and verification-attribute edits. The creation
 * operations return a LinearReserve data contract, and all others name their target with the nOid,
 * nParentId and nServerId triple. Verification attributes are edited through two parallel Add,
 * Remove and Clear sets, one keyed by int and one keyed by VerificationAttributeType with its Add
 * and Remove marked Obsolete. Any operation may answer with a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	////
	//// Generated class for service contract: LinearReserve
	////
	//// Notation: 
	//// init: initializing method (only for constructors)
	//// op: method (only for non-constructors),
	//// set_[propertyName]: property setter,
	//// get_[propertyName]: property getter
	////
	[ServiceContract(Namespace="http://www.oib-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearReserve", SessionMode=SessionMode.Required)]
	public interface ILinearReserve
	{
		/// <summary>
		/// Every field argument is nullable, so a caller can send null for any of nID, the two
		/// offsets, the fixed flag, the cycle time and the head wait time.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserve CreateInitialized(int? nID, double? dOffsetX, double? dOffsetY, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime);

		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserve Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only warns at compile time, so the operation stays on the contract beside
		/// AssociationChanged_Int, which passes aid as an int.
		/// </summary>
		[OperationContract(Name="AssociationChanged"), Obsolete]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserve Create();

		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserve CreateWithInitialData(LinearReserve dcInitializeData);

		/// <summary>
		/// Reads the offset on two axes and is mirrored by SetOffset; set_OffsetX and set_OffsetY
		/// change one axis at a time.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);

		/// <summary>
		/// Assigns a component and a feeder offset, both passed as int? values, and reports the
		/// outcome as a bool; bIsFixed is a required flag.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);

		/// <summary>
		/// Computes an int from lStartTrack, an optional component shape and the pickup angle in
		/// dPickupAngle.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);

		/// <summary>
		/// Unlike the arguments of CreateInitialized, these setters take non-nullable values, so
		/// null cannot be sent through them.
		/// </summary>
		[OperationContract(Name="set_ID")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ID(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_OffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_OffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_ComponentIsFixed")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name="set_CycleTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CycleTime(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_HeadWaitTime")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// The component can be read three ways: get_ComponentNi and get_Component return the
		/// Component data contract and differ only by the ReferencePreservingDataContractFormat
		/// attribute, while get_ComponentRef returns an int.
		/// </summary>
		[OperationContract(Name="get_ComponentNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_ComponentNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_Component")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_Component(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_ComponentRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// ComponentObject repeats that three-way read and adds two setters, set_ComponentObject
		/// taking value and set_ComponentObjectRef taking nCouplerOid, both as int?.
		/// </summary>
		[OperationContract(Name="get_ComponentObjectNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_ComponentObject")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Component get_ComponentObject(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="set_ComponentObject")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_ComponentObjectRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		[OperationContract(Name="get_ComponentObjectRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This int-keyed set is the non-obsolete counterpart of the
		/// VerificationAttributeType-keyed Add and Remove below; value1 is nullable in both.
		/// </summary>
		[OperationContract(Name="VerificationAttributes_IntAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

		[OperationContract(Name="VerificationAttributes_IntRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);

		[OperationContract(Name="VerificationAttributes_IntClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="VerificationAttributesAdd"), Obsolete]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, VerificationAttributeType key1, int? value1);

		[OperationContract(Name="VerificationAttributesRemove"), Obsolete]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, VerificationAttributeType key1);

		/// <summary>
		/// Unlike VerificationAttributesAdd and VerificationAttributesRemove, this Clear is not
		/// marked Obsolete. VerificationAttributes_IntClear sits beside it and takes the same
		/// parameters.
		/// </summary>
		[OperationContract(Name="VerificationAttributesClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void VerificationAttributesClear(int nOid, int nParentId, int nServerId);
	}
}
