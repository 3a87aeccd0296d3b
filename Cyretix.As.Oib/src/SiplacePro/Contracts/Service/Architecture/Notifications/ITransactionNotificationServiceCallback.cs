/*
 * Declares a WCF contract whose one operation, TransactionComplete, delivers a
 * NotificationUserPacket. Implementers must also provide Dispose.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications
{
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Notifications/")]
    public interface ITransactionNotificationServiceCallback : IDisposable
    {
        /// <summary>
        /// One-way, so the sender waits for no reply and receives no fault back.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TransactionComplete(NotificationUserPacket packet);
    }
}
