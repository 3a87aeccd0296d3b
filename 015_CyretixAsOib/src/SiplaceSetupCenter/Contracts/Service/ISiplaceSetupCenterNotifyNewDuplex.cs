using System;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	/// <summary>
	/// Two-way form of the single-event callback: every event goes through SetupCenterEvent, so new
	/// event kinds need no new operation. No fault contract is declared, so service errors reach
	/// the caller only as untyped faults.
	/// </summary>
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	public interface ISiplaceSetupCenterNotifyNewDuplex
	{
		/// <summary>
		/// Reports events in ML3 to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the events.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupCenterEvent", IsOneWay=false)]
		void SetupCenterEvent( SetupCenterEventDataRequest request );
	}
}
