/*
 * Creates a new PrinterVerificationList on the server and loads the returned data into this proxy,
 * for callers that pass no session. Each constructor follows the same steps: open a logging scope,
 * open a TransactionScope on SessionInstance, lock LockObject, then retry one create call on the
 * IPrinterVerificationList channel until it succeeds or the retry limit is reached. The overloads
 * differ only in the parent folder (the caller's folder, or the session's temporary folder for
 * this type) and in whether a name and user text are sent. The server's data contract then goes
 * through LoadData, which sets the OID, fills the collections and adds the proxy to the session's
 * object cache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;

  public partial class PrinterVerificationList
  {
    /// <summary>
    /// Standard Constructor.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PrinterVerificationList()
    {
      // The scope is labelled with this overload's signature and is disposed when the constructor
      // leaves, including when an exception escapes.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList()"))
      {
        // No session is passed, so SessionInstance is whatever the base class sets up through its
        // implicit parameterless constructor. The transaction is committed only at the end; an
        // exception rethrown from the loop leaves this using block without Commit.
        using (TransactionScope ts = new TransactionScope(SessionInstance))
        {
          // The ReliableChannelHelper calls get nAttempt by ref and are the only places in the
          // loop that can change it; a successful create leaves through break instead.
          int nAttempt = 0;
          // The lock is held for the whole retry loop, so other operations that lock the same
          // object, such as LoadData and the collection handlers, cannot interleave with the
          // create. LoadData takes the same lock again, which Monitor allows on the same thread.
          lock (LockObject)
          {
            // The loop ends either by break after a successful create or when nAttempt reaches
            // SessionInstance.MaxNumberOfRetryAttempts.
            while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // While the service is marked dead and the session is not initializing, no create
                // is sent. The alive check runs instead, and continue re-tests the loop bound with
                // the updated nAttempt. During initialization the create is attempted even if the
                // service is marked dead.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                  continue;
                }

                // With no folder given, the object is created under the session's temporary folder
                // for PrinterVerificationList. The folder is fetched inside the try, so a
                // communication failure here is retried the same way as one in the create call.
                var tempFolderId = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationList).OID_Long;
                LoadData(GetChannel().CreateFromFolder_Long(tempFolderId));

                // This line runs only after LoadData returns, so the service is marked alive only
                // when both the round trip and the load have succeeded.
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ex)
              {
                // CommunicationException and SocketException count as transient errors. The helper
                // receives the attempt counter and the session, and the loop then re-checks its
                // bound.
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                // Any other exception is logged with this overload's name and rethrown unchanged,
                // so the TransactionScope is disposed without Commit.
                Logger.DoLog("PrinterVerificationList(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit runs after the lock has been released, once the loop has ended.
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor with parent specification.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PrinterVerificationList(Folder folder)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder)"))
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

                // The flow is the same as the parameterless constructor, but the caller's folder
                // is the parent. folder is dereferenced inside the try, so a null folder raises
                // NullReferenceException, which the general catch logs and rethrows.
                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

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
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="strName">Name.</param>
    /// <param name="strUserText">User text.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PrinterVerificationList(String strName, String strUserText)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(string strName,string strUserText)"))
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
                var tempFolderId = SessionInstance.GetTempFolder(ObjectServerType.PrinterVerificationList).OID_Long;
                // Name and user text go to the server as given, with no check here. The parent is
                // again the temporary folder, looked up on every attempt.
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderId, strName,  strUserText));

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
                Logger.DoLog("PrinterVerificationList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor with parent specification.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    /// <param name="strName">Name.</param>
    /// <param name="strUserText">User text.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PrinterVerificationList(Folder folder, String strName, String strUserText)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder,string strName,string strUserText)"))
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
                // The caller's folder, the name and the user text are all sent in one create call,
                // so the server receives the object with its name and text already set.
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,  strUserText));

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
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="folder">Proxy Folder object to store the new PrinterVerificationList under.</param>
    /// <param name="strName">Name.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterVerificationList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PrinterVerificationList(Folder folder, String strName)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("PrinterVerificationList(ProxyBiz.Folder folder,string strName)"))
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

                // Sends a name without user text, under the caller's folder.
                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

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
                Logger.DoLog("PrinterVerificationList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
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
