/*
 * Wraps the start and stop reports in message contracts for the eventing base class. Each class
 * sets the inherited SubscriptionTopic to its own constant in both constructors, so an instance
 * built either way is published under the started or the stopped topic. The report itself travels
 * as the single body member in the message namespace.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Message
{
    [MessageContract(WrapperNamespace = Constants.NamespaceUriMessage)]
    public class OptimizerStartedReportRequest : EventContractBase
    {
        public OptimizerStartedReportRequest()
        {
            SubscriptionTopic = Constants.OptimizationStartedTopic;
        }

        /// <summary>
        /// The topic is set again because this constructor does not chain to the parameterless one;
        /// without that line the topic would stay at whatever the base class gives it.
        /// </summary>
        public OptimizerStartedReportRequest(OptimizerStartedReport optimizerStartedReport)
        {
            SubscriptionTopic = Constants.OptimizationStartedTopic;
            OptimizerStartedReport = optimizerStartedReport;
        }

        [MessageBodyMember(Namespace = Constants.NamespaceUriMessage)]
        public OptimizerStartedReport OptimizerStartedReport
        {
            get;
            set;
        }


    }

    [MessageContract(WrapperNamespace = Constants.NamespaceUriMessage)]
    public class OptimizerStoppedReportRequest : EventContractBase
    {
        public OptimizerStoppedReportRequest()
        {
            SubscriptionTopic = Constants.OptimizationStoppedTopic;
        }

        /// <summary>
        /// Mirrors the started request but uses the stopped topic; the report argument may be null,
        /// since nothing here checks it.
        /// </summary>
        public OptimizerStoppedReportRequest(OptimizerStoppedReport optimizerStoppedReport)
        {
            SubscriptionTopic = Constants.OptimizationStoppedTopic;
            OptimizerStoppedReport = optimizerStoppedReport;
        }

        [MessageBodyMember(Namespace = Constants.NamespaceUriMessage)]
        public OptimizerStoppedReport OptimizerStoppedReport
        {
            get;
            set;
        }


    }
}
