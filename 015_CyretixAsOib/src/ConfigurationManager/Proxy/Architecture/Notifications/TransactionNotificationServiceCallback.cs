/*
 * Receives transaction-complete notifications through a WCF duplex callback and passes each packet
 * to the owning TransactionNotificationService's queue. Each call runs in a logging scope built
 * from the packet's context id, operation name and client info. Any exception from queuing is
 * logged at error level and swallowed, so it never reaches the service that sent the callback.
 */
#region

using System;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

#endregion

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications
{
  /// <summary>
  /// With InstanceContextMode.Single, one instance handles every callback, so all calls share the
  /// same notification service.
  /// </summary>
  [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
  internal class TransactionNotificationServiceCallback : ITransactionNotificationServiceCallback
  {
    private readonly TransactionNotificationService _transactionNotificationService;

    internal TransactionNotificationServiceCallback(TransactionNotificationService transactionNotificationService)
    {
      _transactionNotificationService = transactionNotificationService;
    }

    #region ITransactionNotificationServiceCallback Members

    public void TransactionComplete(NotificationUserPacket packet)
    {
      using (new Log4NetRuntimeContextScope(new ContextParameters(packet.ContextId, packet.OperationName, packet.ClientInfo)))
      {
        Logger.DoLog("Starting TransactionNotificationServiceCallback.TransactionComplete(): {0}", packet);

        try
        {
          _transactionNotificationService.EnqueuePacket(packet);
        }
        catch (Exception ex)
        {
          Logger.DoLog("CM.ITransactionNotificationServiceCallback:TransactionComplete(): Got exception!",
                       Logger.LogLevel.Error,
                       ex);
        }
      }
    }

    #endregion
  }
}
