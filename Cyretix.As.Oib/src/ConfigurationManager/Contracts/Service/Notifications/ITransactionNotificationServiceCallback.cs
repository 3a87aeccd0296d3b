namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Summary description for ITransactionNotificationServiceCallback.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    [ServiceKnownType(typeof(Area))]
	[ServiceKnownType(typeof(Enterprise))]
	[ServiceKnownType(typeof(ProductionLine))]
	[ServiceKnownType(typeof(Site))]
	[ServiceKnownType(typeof(WorkCell))]
	[ServiceKnownType(typeof(StorageUnit))]
	[ServiceKnownType(typeof(StorageZone))]
    [ServiceKnownType(typeof(ExternalReferences))]
    [ServiceKnownType(typeof(ExternalReferencesManager))]
    [ServiceKnownType(typeof(ServiceDescription))]
    public interface ITransactionNotificationServiceCallback
    {
        /// <summary>
        /// Invoked by the notification service when a transaction has completed.
        /// </summary>
        /// <param name="packet">Holds a collection of events</param>
        [OperationContract(IsOneWay = true)]
        void TransactionComplete(NotificationUserPacket packet);
    }
}
