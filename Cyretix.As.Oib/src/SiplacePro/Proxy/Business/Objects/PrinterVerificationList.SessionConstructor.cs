/*
 * Creates a new PrinterVerificationList under the temporary folder for this type, using the
 * session passed in rather than the one the base class would supply without an argument. It runs
 * the same locked retry loop as the other creating constructors: skip to the alive check while the
 * service is marked dead, retry on communication or socket errors, log and rethrow anything else.
 * The transaction is committed after the loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;

  public partial class PrinterVerificationList
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="session">Session info object.</param>
    public PrinterVerificationList(Session session)
      : base(session)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyArch.Session session)"))
      {
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int nAttempt = 0;
          lock (LockObject)
          {
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }

                // The parent folder is requested from SessionInstance inside the try, so a failed
                // lookup is retried like a failed create.
                var tempFolderId = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationList).OID_Long;
                LoadData(GetChannel().CreateFromFolder_Long(tempFolderId));

                // This is reached only after LoadData has filled the proxy and added it to the
                // cache.
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                // A rethrow here skips Commit below, so the transaction scope is disposed without
                // committing.
                Logger.DoLog("PrinterVerificationList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }
  }
}
