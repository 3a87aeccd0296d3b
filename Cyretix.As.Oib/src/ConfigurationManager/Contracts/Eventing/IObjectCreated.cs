/*
 * Declares two WCF contracts for reporting a created object: a one-way sender contract and a
 * request-reply receiver contract. Their operations carry the same action string, so messages
 * dispatch to the same operation.
 */
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Message;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Eventing
{
    [ServiceContract(Namespace = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IObjectCreated
    {
        [OperationContract(Action = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectCreated", IsOneWay=true)]
        void ObjectCreatedReport(ObjectCreatedReportRequest request);
    }

    [ServiceContract(Namespace = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IObjectCreatedReceiver
    {
        /// <summary>
        /// Without IsOneWay this operation is request-reply, and its action must stay equal to the
        /// one in IObjectCreated.
        /// </summary>
        [OperationContract(Action = "http://www.oib-config.example/OIB/2008/05/ConfigurationManager/Contracts/Service\\ObjectCreated")]
        void ObjectCreatedReport(ObjectCreatedReportRequest request);
    }
}
