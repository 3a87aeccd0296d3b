using System;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	/// <summary>
	/// One-way form of SetupCenterEvent with the same Action as the duplex version; the sender gets
	/// no reply and never sees a subscriber's failure.
	/// </summary>
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	public interface ISiplaceSetupCenterNotifyNewOneWay
	{
		/// <summary>
		/// Reports events in ML3 to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the events.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupCenterEvent", IsOneWay=true)]
		void SetupCenterEvent( SetupCenterEventDataRequest request );
	}
}
