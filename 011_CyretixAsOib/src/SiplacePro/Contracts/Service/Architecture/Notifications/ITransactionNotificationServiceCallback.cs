/*
 * Declares the callback through which a completed transaction is reported as a
 * NotificationUserPacket. Because the interface extends IDisposable, implementers must also
 * provide Dispose.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/")]
    public interface ITransactionNotificationServiceCallback : IDisposable {
        
        /// <summary>
        /// IsOneWay means the sender gets no reply, and no fault comes back from the handler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void TransactionComplete(NotificationUserPacket packet);
    }
}
