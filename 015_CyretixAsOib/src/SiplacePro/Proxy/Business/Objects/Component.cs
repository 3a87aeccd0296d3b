#pragma warning disable 1591

#region Using directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using CData = Contracts.Data.Business.Objects;
  using CService = Contracts.Service.Business;
  using INames = Cyretix.As.Oib.SiplacePro.Contracts.Data.Names;
  /// <summary>
  /// Summary description for Component.
  /// </summary>
  public sealed partial class Component :
    ServerObjectBase, IRestrictionObjectBase
  {

    #region Constructors
    /// <summary>
    /// Constructor to create a new object.
    /// </summary>
    /// <param name="folder">The Folder this object should reside in. In case the folder variable contains
    /// null or nil, the object is automatically put into the Temp Folder.</param>
    /// <param name="strName">The name of the new object. The method will throw an error if there is
    /// already an object with the same name in the folder.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Component(Folder folder, string strName)
      : base()
    {
      // The scope names this constructor in the log context, so any log lines written during the
      // create, retries included, can be traced back to this overload.
      using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder,string strName)"))
      {
        int nTry = 0;
        // The transaction scope wraps the whole retry loop, so all attempts share one transaction
        // and it is committed only once.
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          // The lock keeps other threads using this object from interleaving with the create and
          // with LoadData filling in its fields.
          lock (LockObject)
          {
            // nTry counts failed attempts and is passed by ref to the helpers so they can advance
            // it; the loop ends either on the break after a successful call or once nTry reaches
            // MaxNumberOfRetryAttempts.
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                  // Object state is filled only from the server's reply, so a failed call leaves
                  // the fields untouched and the next attempt starts clean.
                  LoadData(type);
                  // Marking the service alive after a successful call means later calls skip the
                  // forced check-alive branch.
                  SessionInstance.IsServiceAlive = true;
                  // The break must stay after LoadData, so an exception thrown while loading is
                  // still handled by the catch blocks below.
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                // Communication and socket failures are treated as transient; the helper is handed
                // the counter so the loop can try again.
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                // Any other exception ends the retry loop at once; it is logged here and then
                // rethrown with its original stack.
                Logger.DoLog("Component(ProxyBiz.Folder folder,string strName): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          // Commit is reached only when the loop exits without an exception, which is after a
          // successful call or once the retries run out.
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor to create a new object which is put into the Temp Folder. The constructor can be
    /// used in the Add-In context.
    /// </summary>
    /// <param name="session">Represents a connection and current user.</param>
    public Component(Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("Component(ProxyArch.Session session)"))
      {
        int nTry = 0;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Get the Temp folder of the current session
                  long lTempOid = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;

                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolder_Long(lTempOid);
                  LoadData(type);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Component(ProxyArch.Session session): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor to create a new object.
    /// </summary>
    /// <param name="folder">The Folder this object should reside in. In case the folder variable contains
    /// null or nil, the object is automatically put into the Temp Folder.</param>
    /// <param name="session">Represents a connection and current user.</param>
    public Component(Folder folder, Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder, ProxyArch.Session session)"))
      {
        int nTry = 0;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                  LoadData(type);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Component(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor to create a new object which is put into the Temp Folder. The constructor can be
    /// used in the Add-In context.
    /// </summary>
    /// <param name="strName">The name of the new object. The method will throw an error if there is
    /// already an object with the same name in the Temp Folder.</param>
    /// <param name="strUserText">A user defined text.</param>
    /// <param name="session">Represents a connection and current user.</param>
    public Component(
      string strName, string strUserText, Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("Component(string strName,string strUserText, ProxyArch.Session session)"))
      {
        int nTry = 0;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Get the Temp folder of the current session
                  long lTempOid = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;

                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolderWithNameUserText_Long(lTempOid, strName, strUserText);
                  LoadData(type);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Component(string strName,string strUserText, ProxyArch.Session session): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Constructor to create a new object.
    /// </summary>
    /// <param name="folder">The Folder this object should reside in. In case the folder variable contains
    /// null or nil, the object is automatically put into the Temp Folder.</param>
    /// <param name="strName">The name of the new object. The method will throw an error if there is
    /// already an object with the same name in the folder.</param>
    /// <param name="strUserText">A user defined text.</param>
    /// <param name="session">Represents a connection and current user.</param>
    public Component(
      Folder folder, string strName, string strUserText,
      Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
      {
        int nTry = 0;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                  LoadData(type);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          scope.Commit();
        }
      }
    }
    /// <summary>
    /// Constructor to create a new object.
    /// </summary>
    /// <param name="folder">The Folder this object should reside in. In case the folder variable contains
    /// null or nil, the object is automatically put into the Temp Folder.</param>
    /// <param name="strName">The name of the new object. The method will throw an error if there is
    /// already an object with the same name in the folder.</param>
    /// <param name="session">Represents a connection and current user.</param>
    public Component(
      Folder folder, string strName,
      Session session)
      : base(session)
    {
      using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
      {
        int nTry = 0;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // No communication with the service should ever happen if we are
                // not initializing and the service isn't alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // Forcing check alive will preserve the correct semantics
                  // of the following while loop. If the service is not alive,
                  // we will not enter the try block below, but we will stay
                  // in our loop until the number of max retries is reached.
                  // If the service is still not alive, MaxNumberOfRetriesReached
                  // will be thrown. Since forcing check alive can and will throw
                  // any exception, we are not catching that here, but let it propagate
                  // up the callstack.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                }
                else
                {
                  // Type returned from Service Call
                  CData::Component type = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                  LoadData(type);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException commException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
                  Logger.LogLevel.Error, e);
                throw;
              }
            }
          }

          scope.Commit();
        }
      }
    }
    /// <summary>
    /// Constructor to return an existing object.
    /// </summary>
    /// <param name="nOid">The object ID of the desired object.</param>
    /// <param name="session">Represents a connection and current user.</param>
    internal Component(
      long nOid,
      Session session)
      : base(session)
    {
      // The object is fetched by its numeric ID with the same retry rules as the create
      // constructors, but without a transaction scope.
      Load(nOid);
    }

    /// <summary>
    /// Constructor to return an existing object.
    /// </summary>
    /// <param name="strPath">The full path of the desired object.</param>
    /// <param name="session">Represents a connection and current user.</param>
    internal Component(
      string strPath,
      Session session)
      : base(session)
    {
      // The object is fetched by its full path with the same retry rules, but without a
      // transaction scope.
      Load(strPath);
    }

    /// <summary>
    /// Constructor to create an object from a serializeable server structure.
    /// </summary>
    /// <param name="data">The serializeable server structure to create an object from.</param>
    /// <param name="session">Represents a connection and current user.</param>
    internal Component(CData::Component data, Session session)
      : base(session)
    {
      // No service call happens here; the object is built only from data the server has already
      // returned.
      LoadData(data);
    }

    /// <summary>
    /// This overload takes base-class data, so the caller must pass a component contract object.
    /// </summary>
    internal Component(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
      : base(session)
    {
      // The cast throws InvalidCastException when the data is some other named object type.
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component)data);
    }

    /// <summary>
    /// This resolves many IDs with at most one successful server call. Objects already in the
    /// session cache are reused, and only the rest are requested from the server. The caller's list
    /// is modified: IDs found in the cache are removed from it.
    /// </summary>
    internal new static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
    {
      // The capacity is set from the list size before cached IDs are removed, since the result may
      // end up holding every requested ID.
      Dictionary<long, NamedObjectBase> dicExistingObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
      Dictionary<long, Contracts.Data.Business.Objects.Component> dicReturn = null;
      int nTry = 0;
      foreach (long oidOfObject in idsOfObjects)
      {
        // The "as" cast yields null when the cached object is missing or is not a Component, and
        // in both cases the ID is sent to the server.
        Component component = session.ObjectCache.GetServerObject(oidOfObject) as Component;
        if (component != null)
        {
          // The IDs must be unique. A duplicate ID that is found in the cache makes Add throw
          // ArgumentException.
          dicExistingObjects.Add(oidOfObject, component);
        }
      }
      // Cached IDs are removed in a second pass, because changing idsOfObjects inside the loop
      // above would break its enumeration. For example, for [5, 7, 9] with 7 cached, the list
      // becomes [5, 9] and only those two IDs are requested.
      foreach (KeyValuePair<long, NamedObjectBase> keyValue in dicExistingObjects)
      {
        idsOfObjects.Remove(keyValue.Key);
      }
      // When every ID was cached, the method returns early and never contacts the service.
      if (idsOfObjects.Count == 0)
        return dicExistingObjects;

      // This uses the same retry rules as the instance methods, but the static method works on the
      // passed session instead of SessionInstance, and it takes no lock and opens no transaction.
      while (nTry < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          // No communication with the service should ever happen if we are
          // not initializing and the service isn't alive.
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            // Forcing check alive will preserve the correct semantics
            // of the following while loop. If the service is not alive,
            // we will not enter the try block below, but we will stay
            // in our loop until the number of max retries is reached.
            // If the service is still not alive, MaxNumberOfRetriesReached
            // will be thrown. Since forcing check alive can and will throw
            // any exception, we are not catching that here, but let it propagate
            // up the callstack.
            ReliableChannelHelper.ForceCheckAlive(session, ref nTry);
          }
          else
          {
            // The channel is obtained by contract name for the given session, because a static
            // method has no instance channel of its own.
            dicReturn =
              SessionManager.GetChannel<IComponent>("IComponent", session).LoadMultiple(idsOfObjects);

            session.IsServiceAlive = true;
            break;
          }
        }
        catch (CommunicationException commException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, session);
        }
        catch (System.Net.Sockets.SocketException socketException)
        {
          ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, session);
        }
        catch (Exception e)
        {
          Logger.DoLog("Component.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }

      // dicReturn stays null when the loop ends without a successful call, and in that case only
      // the cached objects are returned.
      if (dicReturn != null)
      {
        foreach (KeyValuePair<long, Contracts.Data.Business.Objects.Component> keyValue in dicReturn)
        {
          // IDs that the server returns with a null value are left out, so the result can hold
          // fewer entries than the IDs requested.
          if (keyValue.Value != null)
          {
            // Each new proxy is built from the returned data, so no further service call is made
            // per object.
            Component component = new Component(keyValue.Value, session);
            dicExistingObjects.Add(keyValue.Key, component);
          }
        }
      }

      return dicExistingObjects;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Initializes the object with an object of the same class.
    /// </summary>
    /// <param name="nOid">The object ID of the desired object.</param>
    private void Load(long nOid)
    {
      // This matches the constructor retry loop but uses no transaction scope, since it only
      // reads.
      int nTry = 0;
      lock (LockObject)
      {
        while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // No communication with the service should ever happen if we are
            // not initializing and the service isn't alive.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // Forcing check alive will preserve the correct semantics
              // of the following while loop. If the service is not alive,
              // we will not enter the try block below, but we will stay
              // in our loop until the number of max retries is reached.
              // If the service is still not alive, MaxNumberOfRetriesReached
              // will be thrown. Since forcing check alive can and will throw
              // any exception, we are not catching that here, but let it propagate
              // up the callstack.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
            }
            else
            {
              // Type returned from Service Call
              CData::Component type = GetChannel().LoadNi_Long(nOid);
              LoadData(type);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException commException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("Component.Load(int nOid): Got exception!",
              Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Initializes the object with an object of the same class.
    /// </summary>
    /// <param name="strPath">The full path of the desired object.</param>
    private void Load(string strPath)
    {
      int nTry = 0;
      lock (LockObject)
      {
        while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // No communication with the service should ever happen if we are
            // not initializing and the service isn't alive.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // Forcing check alive will preserve the correct semantics
              // of the following while loop. If the service is not alive,
              // we will not enter the try block below, but we will stay
              // in our loop until the number of max retries is reached.
              // If the service is still not alive, MaxNumberOfRetriesReached
              // will be thrown. Since forcing check alive can and will throw
              // any exception, we are not catching that here, but let it propagate
              // up the callstack.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
            }
            else
            {
              // Type returned from Service Call
              CData::Component type = GetChannel().LoadNi(strPath);
              LoadData(type);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException commException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nTry, commException, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nTry, socketException, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("Component.Load(string strPath): Got exception!",
              Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }
    /// <summary>
    /// This is called with base-typed data, and it loads the data only when it is a component
    /// contract object.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // The "as" cast turns data of another type, or null, into a no-op instead of an exception,
      // so the current state stays as it was.
      var contractsComponent = data as CData.Component;
      if (contractsComponent != null)
      {
        LoadData(contractsComponent);
      }
    }
    #endregion Methods
  }
}
#pragma warning restore 1591
