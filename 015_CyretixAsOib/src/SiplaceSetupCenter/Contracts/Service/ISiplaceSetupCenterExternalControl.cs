/*
 * Declares a WCF service contract through which an external system asks SetupCenter about
 * packaging units and components. Every operation is request-response and can fail with a
 * SiplaceSetupCenterFault as a typed SOAP fault. The two list-based calls take a list of locations
 * and return a list of ExternalControlResult. The extended status call and the component status
 * call wrap their input and output in request and response objects.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	[System.Obsolete( "Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead." )]
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	public interface ISiplaceSetupCenterExternalControl
	{		
		/// <summary>
		/// Ping takes no input, and its bool reply or a fault shows that the service answered.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		bool Ping();

		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		List<ExternalControlResult> GetPackagingUnitControlStatus( List<PackagingUnitLocation> packagingUnitLocations );

		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		List<ExternalControlResult> GetNewPackagingUnitData( List<PackagingUnitLocation> packagingUnitLocations );

		[OperationContract]
		[FaultContract( typeof( SiplaceSetupCenterFault ) )]
		GetPackagingUnitControlStatusExtendedResponse GetPackagingUnitControlStatusExtended( 
			GetPackagingUnitControlStatusExtendedRequest request );

		[OperationContract]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		ComponentStatusResponse GetComponentsStatus( ComponentStatusRequest request ); 
	}
}
