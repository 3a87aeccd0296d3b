/*
 * Declares a read-only, session-bound WCF contract for fixed linear reserves. It offers no create,
 * reload or setter operations, only an offset read and type lookups, each addressed by nOid,
 * nParentId and nServerId and able to fail with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	////
	//// Generated class for service contract: LinearFixedReserve
	////
	//// Notation: 
	//// init: initializing method (only for constructors)
	//// op: method (only for non-constructors),
	//// set_[propertyName]: property setter,
	//// get_[propertyName]: property getter
	////
	[ServiceContract(Namespace="http://www.oib-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFixedReserve", SessionMode=SessionMode.Required)]
	public interface ILinearFixedReserve
	{
		/// <summary>
		/// Returns a three-axis offset, whereas ILinearReserve.GetOffset returns only X and Y.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

		[OperationContract(Name="get_TypeRefNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserveType get_TypeRefNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_TypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LinearReserveType get_TypeRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Returns an int, where get_TypeRef and get_TypeRefNi return a LinearReserveType; those
		/// two differ only by the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name="get_TypeRefRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TypeRefRef(int nOid, int nParentId, int nServerId);
	}
}
