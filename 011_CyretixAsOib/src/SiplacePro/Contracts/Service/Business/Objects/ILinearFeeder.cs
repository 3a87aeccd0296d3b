/*
 * Declares the session-bound WCF contract for linear-feeder objects, covering creation, reload,
 * offset and flag setters, type assignment and edits to the reserve collection. The creation
 * operations return a LinearFeeder data contract without needing an existing object. Every other
 * operation names its target through the nOid, nParentId and nServerId triple. Any call may end in
 * a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	////
	//// Generated class for service contract: LinearFeeder
	////
	//// Notation: 
	//// init: initializing method (only for constructors)
	//// op: method (only for non-constructors),
	//// set_[propertyName]: property setter,
	//// get_[propertyName]: property getter
	////
	[ServiceContract(Namespace="http://www.oib-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFeeder", SessionMode=SessionMode.Required)]
	public interface ILinearFeeder
	{
		/// <summary>
		/// The feeder fields are all nullable arguments, so a caller can supply only some of them;
		/// objType alone is a required int.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeeder CreateInitialized(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, int objType);

		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeeder Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only warns at compile time, so the operation stays callable on the wire.
		/// AssociationChanged_Int passes aid as an int instead.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeeder Create();
		
		/// <summary>
		/// This overloads Create in C#, so it needs its own Name; WCF refuses a contract with two
		/// operations both called Create.
		/// </summary>
		[OperationContract(Name = "CreateOverloadedConstructor")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeeder Create(int? initObj);

		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeeder CreateWithInitialData(LinearFeeder dcInitializeData);

		/// <summary>
		/// WCF carries pdX, pdY and pdZ back together in the reply message. SetOffset writes all
		/// three axes at once, while set_OffsetX, set_OffsetY and set_OffsetZ each change a single
		/// axis.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetAllFixed(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// pFeederType and sourceFeeder are int? values rather than objects, so the caller
		/// identifies the referenced item by a number it already holds.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutFeederType(int nOid, int nParentId, int nServerId, int? pFeederType);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void CopyComponents(int nOid, int nParentId, int nServerId, int? sourceFeeder);

		/// <summary>
		/// Returns a LinearReserve data contract selected by nDivision.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserve LinearReserveFromDivision(int nOid, int nParentId, int nServerId, int nDivision);

		[OperationContract(Name="set_StartTrack")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_Fixed")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name="set_OffsetX")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_OffsetY")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_OffsetZ")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// get_TypeNi differs from get_Type only in the ReferencePreservingDataContractFormat
		/// attribute. get_TypeRef returns an int instead of a LinearFeederType.
		/// </summary>
		[OperationContract(Name="get_TypeNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType get_TypeNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_Type")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType get_Type(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// set_Type and set_TypeRef both take int? arguments, named value and nCouplerOid
		/// respectively.
		/// </summary>
		[OperationContract(Name="set_Type")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Type(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_TypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		[OperationContract(Name="get_TypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TypeRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Reserves are keyed: Add takes key1 and value1, Remove takes only key1, and Clear takes
		/// neither.
		/// </summary>
		[OperationContract(Name="LinearReservesAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LinearReservesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

		[OperationContract(Name="LinearReservesRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LinearReservesRemove(int nOid, int nParentId, int nServerId, int? key1);

		[OperationContract(Name="LinearReservesClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LinearReservesClear(int nOid, int nParentId, int nServerId);
	}
}
