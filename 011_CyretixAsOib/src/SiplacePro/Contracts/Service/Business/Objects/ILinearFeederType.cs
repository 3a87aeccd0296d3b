/*
 * Declares the session-bound WCF contract for linear-feeder types. These are addressed by nOid
 * alone, without the parent and server ids used by the feeder contracts. A type can be loaded by
 * path name or by id, and its geometry is read back through out parameters carried in the reply.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	////
	//// Generated class for service contract: LinearFeederType
	////
	//// Notation: 
	//// init: initializing method (only for constructors)
	//// op: method (only for non-constructors),
	//// set_[propertyName]: property setter,
	//// get_[propertyName]: property getter
	////
	[ServiceContract(Namespace="http://www.oib-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFeederType", SessionMode=SessionMode.Required)]
	public interface ILinearFeederType
	{
		/// <summary>
		/// Returns a bool verdict on lStartTrack for the type named by nOid.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AcceptStartTrack(int nOid, int lStartTrack);

		[OperationContract(Name="Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType Load(string strPathName);

		[OperationContract(Name="LoadNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType LoadNi(string strPathName);

		/// <summary>
		/// This overloads Load with an int, so the wire name LoadFromId keeps it apart from the
		/// string-based Load. LoadNi and LoadFromIdNi pair with these two, differing only by the
		/// ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name="LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType Load(int nOid);

		[OperationContract(Name="LoadFromIdNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearFeederType LoadNi(int nOid);

		/// <summary>
		/// GetSize and GetOffsetZeroPoint return three axes, while GetOffsetHole1Hole2 returns only
		/// X and Y.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

		[OperationContract(Name="get_HasCombinableReserves")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		bool get_HasCombinableReserves(int nOid);
	}
}
