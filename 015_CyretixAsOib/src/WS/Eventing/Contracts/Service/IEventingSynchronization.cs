/*
 * WCF contract in the WS-Eventing 2004/08 namespace with two two-way operations. One synchronizes
 * subscriptions through request and response messages, and the other sends a QueueStatisticReport
 * and gets a QueueStatisticResult back; both declare OIBWSFault.
 */
using System.ServiceModel;
using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
    [ServiceContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public interface IEventingSynchronization
    {
        [OperationContract, FaultContract(typeof(OIBWSFault))]
        SynchronizeSubscriptionsResponse SynchronizeSubscriptions(
            SynchronizeSubscriptionsRequest synchronizeSubscriptionsRequest);
        [OperationContract, FaultContract(typeof(OIBWSFault))]
        QueueStatisticResult ReportQueueStatisticToPrimary(QueueStatisticReport queueStatisticReport);
    }
}
