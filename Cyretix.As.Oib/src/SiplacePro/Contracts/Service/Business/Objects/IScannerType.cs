/*
 * Declares the session-bound WCF contract for fetching ScannerType objects from the server, by
 * path name or by numeric OID, one at a time or many in one request. Overloads share a C# name but
 * get distinct wire names through OperationContract.Name, because WCF does not allow two
 * operations with the same name in one contract.
 */
#region Using Directives
using System;
using System.Collections.Generic;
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
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScannerType")]
	public interface IScannerType : IChannelPing {
		
		#region IScannerType Members

		/// <summary>
		/// Looks up a type by its path name string and returns the serialized data contract.
		/// </summary>
		[OperationContract(Name = "Load")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType Load(System.String strPathName);


		/// <summary>
		/// Ni variant of the path lookup, a separate wire operation.
		/// </summary>
		[OperationContract(Name = "LoadNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType LoadNi(System.String strPathName);
		

		/// <summary>
		/// Shares the C# name Load with the path overload but goes out as LoadFromId, which keeps
		/// the wire names unique.
		/// </summary>
		[OperationContract(Name = "LoadFromId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType Load(System.Int32 nOid);

		/// <summary>
		/// Int64-ID form; an OID above 2,147,483,647 can only be loaded here.
		/// </summary>
		[OperationContract(Name = "LoadFromId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType Load_Long(System.Int64 nOid);
		

		/// <summary>
		/// Ni variant of the ID lookup, wire name LoadFromIdNi.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType LoadNi(System.Int32 nOid);

		/// <summary>
		/// Int64-ID form of the Ni ID lookup.
		/// </summary>
		[OperationContract(Name = "LoadFromIdNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType LoadNi_Long(System.Int64 nOid);

		
		/// <summary>
		/// Loads many types in one round trip. The result is keyed by ID, so a repeated ID in the
		/// input can appear at most once in it, and the key order need not follow the list order.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType> LoadMultiple(List<long> idsOfObjects);

		#endregion
	}
}
