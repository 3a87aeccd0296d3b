/*
 * Declares the session-bound WCF contract for reading a scanner's type, either as a ScannerType
 * data contract or as a bare reference number. Each read has an obsolete Int32-ID form and a _Long
 * form with Int64 IDs, and every operation declares SiplaceProInterfaceFault.
 */
#region Using Directives
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// Generated code do not remove above Attributes "System.ServiceModel.ServiceContractAttribute"
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScanner")]
	public interface IScanner : IChannelPing {
		
		#region IScanner Members

		/// <summary>
		/// Returns the type as a full ScannerType data contract, serialized to the client, for the
		/// object named by OID, parent ID and server ID.
		/// </summary>
		[OperationContract(Name = "get_TypeNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType get_TypeNi(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the Ni type read.
		/// </summary>
		[OperationContract(Name = "get_TypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType get_TypeNi_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Separate wire operation from get_TypeNi with the same signature; callers choose one by
		/// name.
		/// </summary>
		[OperationContract(Name = "get_Type")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType get_Type(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// Int64-ID form of the plain type read.
		/// </summary>
		[OperationContract(Name = "get_Type_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType get_Type_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);


		/// <summary>
		/// Returns only a reference number instead of the whole object, so it is cheaper when the
		/// caller needs no fields of the type.
		/// </summary>
		[OperationContract(Name = "get_TypeRef")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		System.Int32 get_TypeRef(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);

		/// <summary>
		/// The return type widens to Int64 along with the IDs, so a reference above Int32.MaxValue
		/// is only readable here.
		/// </summary>
		[OperationContract(Name = "get_TypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int64 get_TypeRef_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		

		#endregion
	}
}
