/*
 * Declares a WCF service contract for reading and updating wafer maps through SetupCenter, where
 * each operation can fail with a SiplaceSetupCenterFault.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	[System.Obsolete( "Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead." )]
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	public interface IWaferMapExternalControl
	{		
		/// <summary>
		/// The Name setting publishes this operation as WaferMapPing in metadata and messages,
		/// while .NET callers still call Ping.
		/// </summary>
		[OperationContract(Name="WaferMapPing")]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		PingResponse Ping( PingRequest request );

		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		GetWaferMapResponse GetWaferMap( GetWaferMapRequest request );

		/// <summary>
		/// Returns void but is not one-way, so the caller waits for the reply and can still receive
		/// a fault.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void UpdateWaferMap( UpdateWaferMapRequest request );        
	}
}
