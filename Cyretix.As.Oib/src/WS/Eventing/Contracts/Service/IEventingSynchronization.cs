using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    /// <summary>
    /// Shares the WS-Eventing namespace with the router contract; the operation names must stay
    /// distinct within it.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IEventingSynchronization
    {
        // Called by the secondary when something might be equal between primary and
        // secondary. Used to prevent conflicts in situations where the primary discards
        // messages due to "duplicate detection".

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        SynchronizeSubscriptionsResponse SynchronizeSubscriptions(
            SynchronizeSubscriptionsRequest synchronizeSubscriptionsRequest);

        // Report statistical data (i.e. messages sent, messages lost)

        [OperationContractAttribute]
        [FaultContractAttribute(typeof(OIBWSFault))]
        QueueStatisticResult ReportQueueStatisticToPrimary(QueueStatisticReport queueStatisticReport);
    }
}
