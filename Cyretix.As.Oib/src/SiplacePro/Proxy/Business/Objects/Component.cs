using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ContractBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Component object
  /// </summary>
  public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
  {
    #region Constructors

    /// <summary>
    /// Constructor for an empty object of this type 
    /// </summary>
    /// <param name="session">Service proxy attached to each object</param>
    public Component(Session session)
      : base(session)
    {
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        int retryCount = 0;
        // The lock on LockObject keeps the retry loop and LoadData of this instance from running
        // on two threads at once.
        lock (LockObject)
        {
          // Each pass either checks the connection or creates the object. retryCount is only advanced
          // by the helper calls through ref, so a successful create leaves the loop by break and a
          // failing service ends it once MaxNumberOfRetryAttempts is reached.
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the session is initializing, the service call is tried even if the session
              // is not marked alive, so startup is not held up by the liveness check.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Without a folder the new component is placed in the session's temporary folder
                // for components; its id is fetched again on every attempt.
                System.Int64 iFolderID = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;
                LoadData(GetChannel().CreateFromFolder_Long(iFolderID));
                // A successful call marks the service alive again, so later calls on the session
                // skip the liveness check.
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
          }
        }
        // Commit is reached both after a successful create and after all retries are used up; in
        // the second case the object has no data loaded and no exception is raised.
        scope.Commit();
      }
    }

    /// <summary>
    /// Constructor for a new unsaved object with a folder as the parent 
    /// </summary>
    /// <param name="folder">Parent folder for new object</param>
    /// <param name="session">Service proxy attached to each object</param>
    public Component(Folder folder, Session session)
      : base(session)
    {
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        int retryCount = 0;
        lock (LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {

              // Same retry scheme as the parameterless constructor, but the component is created
              // in the folder given by the caller.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // folder must not be null; its OID_Long is read inside the try, so a null folder
                // ends up in the general catch and is rethrown.
                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
          }
        }
        scope.Commit();
      }
    }


    /// <summary>
    /// Constructor for a new unsaved object of this type which has the parentship with the folder id set 
    /// </summary>
    /// <param name="strName">Name of the object</param>
    /// <param name="strUserText">User text for the object</param>
    /// <param name="session">Service proxy attached to each object</param>
    public Component(string strName, string strUserText, Session session)
      : base(session)
    {
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        int retryCount = 0;
        lock (LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // there will be CommunicationException if service is not alive
              // in this case, ForceCheckAlive will retry connecting to service
              // each try increments the count 'retryCount' until time out
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                System.Int64 iFolderID = SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long;
                // The name and user text are passed to the service as given; the new component
                // goes to the session's temporary folder for components.
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(iFolderID, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
          }
        }
        scope.Commit();
      }
    }


    /// <summary>
    /// Constructor for a new unsaved object of this type 
    /// </summary>
    /// <param name="folder">The parent folder of thies object</param>
    /// <param name="strName">Name of the object</param>
    /// <param name="strUserText">User text for the object</param>
    /// <param name="session">Service proxy attached to each object</param>
    public Component(Folder folder, string strName, string strUserText, Session session)
      : base(session)
    {
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        int retryCount = 0;
        lock (LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Creates the component directly in the given folder with the given name and user
                // text.
                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
          }
        }
        scope.Commit();
      }
    }


    /// <summary>
    /// Constructor for a new unsaved object of this type 
    /// </summary>
    /// <param name="folder">Folder where to save this object</param>
    /// <param name="strName">Name of the new object</param>
    /// <param name="session">Service proxy attached to each object</param>
    public Component(Folder folder, string strName, Session session)
      : base(session)
    {
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        int retryCount = 0;
        lock (LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Creates the component in the given folder with a name but without user text.
                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
            catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
          }
        }
        scope.Commit();
      }
    }

    /// <summary>
    /// Constructor for grey instance of this object
    /// (to be used by ObjectFactory only)
    /// </summary>
    /// <param name="nOid">Id of this object</param>
    /// <param name="session">Service proxy attached to each object</param>
    internal Component(Int64 nOid, Session session)
      : base(session)
    {
      // Data is fetched here from the service by id, inside the same retry loop as the creating
      // constructors but without a transaction scope.
      Load(nOid);
    }

    /// <summary>
    /// Constructor for grey instance of this object
    /// (to be used by ObjectFactory only)
    /// </summary>
    /// <param name="strPath">String Path of this object</param>
    /// <param name="session">Service proxy attached to each object</param>
    internal Component(String strPath, Session session)
      : base(session)
    {
      // Same as loading by id, but the component is looked up by its full path.
      Load(strPath);
    }

    /// <summary>
    /// Constructor for an instance with up to date data
    /// (not to be used by client)
    /// </summary>
    /// <param name="data">Contract received from service</param>
    /// <param name="session">Service proxy attached to each object</param>
    internal Component(DataClasses.Component data, Session session)
      : base(session)
    {
      LoadData(data);
    }

    /// <summary>
    /// Constructor for an instance with up to date data
    /// (not to be used by client)
    /// </summary>
    /// <param name="data">Contract received from service</param>
    /// <param name="session">Service proxy attached to each object</param>
    internal Component(ContractBase.NamedObjectBase data, Session session)
      : base(session)
    {
      // The cast throws InvalidCastException if data is not a Component contract.
      LoadData((DataClasses.Component)data);
    }
    #endregion

    #region Static Methods

    /// <summary>
    /// Load objects from session object cache or from db
    /// </summary>
    /// <param name="idsOfObjects">Object ids</param>
    /// <param name="session">Session instance</param>
    /// <returns>Loaded objects from cache or db</returns>
    internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
    {
      // Capacity is set for the full request, since cached and newly loaded objects end up in this
      // same dictionary.
      Dictionary<Int64, NamedObjectBase> objects = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);

      Dictionary<Int64, DataClasses.Component> temp = null;
      Int32 retrialCounter = 0;

      // we get first the objects we already know from session ojbect cache
      foreach (Int64 oid in idsOfObjects)
      {
        // Only cache hits that are of type Component are taken; an entry of another type under the
        // same id is treated as not cached and is loaded from the service.
        object serverObject = (session.ObjectCache.GetServerObject(oid));
        if (serverObject is Component)
          objects.Add(oid, (NamedObjectBase)serverObject);
      }

      // we remove the objects from the list that we will load from data base
      foreach (KeyValuePair<Int64, NamedObjectBase> kvp in objects)
      {
        // Ids served from the cache are removed from the caller's list itself, so on return
        // idsOfObjects holds only the ids that were asked of the service; a caller that reuses the
        // list sees it shortened.
        idsOfObjects.Remove(kvp.Key);
      }

      // return if there are no objects to load from data base
      if (idsOfObjects.Count == 0)
        return objects;

      // now let's load the rest from data base
      while (retrialCounter < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          // there will be CommunicationException if service is not alive
          // in this case, ForceCheckAlive will retry connecting to service
          // each try increments the count 'retrialCounter' until time out
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(session, ref retrialCounter);
          }
          else
          {
            // One call fetches all remaining ids at once; the result is keyed by id.
            temp = SessionManager.GetChannel<Contracts.Service.Business.Objects.IComponent>("IComponent", session).LoadMultiple(idsOfObjects);
            session.IsServiceAlive = true; // loop termination
            break;
          }
        }
        catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retrialCounter, e, session); }
        catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retrialCounter, e, session); }
        catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
      }

      // temp stays null when every retry attempt is used up without the service answering; then
      // only the cached objects are returned and no exception reaches the caller.
      if (temp != null)
      {
        foreach (KeyValuePair<Int64, DataClasses.Component> kvp in temp)
        {
          // if the loaded object is not a new and deleted(BaseData == null)
          if (kvp.Value != null)
          {
            // Each contract received is wrapped in a new proxy object here; the object is not
            // taken from the cache.
            Component component = new Component(kvp.Value, session);
            objects.Add(kvp.Key, component);
          }
        }
      }
      return objects;
    }
    #endregion

    #region IObject Members

    /// <summary>
    /// Loads an off-line capable object of this type from db
    /// </summary>
    /// <param name="nOid">OID of object</param>
    private void Load(Int64 nOid)
    {
      int retryCount = 0;
      lock (LockObject)
      {
        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // there will be CommunicationException if service is not alive
            // in this case, ForceCheckAlive will retry connecting to service
            // each try increments the count 'retryCount' until time out
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
            }
            else
            {
              // When all attempts fail, this instance stays without data and no exception is
              // raised.
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
          catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
          catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
        }
      }
    }


    /// <summary>
    /// Loads an off-line capable object of this type from db
    /// </summary>
    /// <param name="strPath">Full path of object</param>
    private void Load(String strPath)
    {
      int retryCount = 0;
      lock (LockObject)
      {
        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // there will be CommunicationException if service is not alive
            // in this case, ForceCheckAlive will retry connecting to service
            // each try increments the count 'retryCount' until time out
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
            }
            else
            {
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
          catch (System.Net.Sockets.SocketException e) { ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance); }
          catch (Exception e) { Common.Proxy.Logging.Logger.DoLog("Component.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e); throw; }
        }
      }
    }
    #endregion

    #region Internal Methods

    /// <summary>
    /// Deep copy local private data from contract data
    /// </summary>
    /// <param name="data">Contract holding the data</param>
    internal override void LoadDataFromBase(ContractBase.ObjectBase data)
    {
      // Contracts of any other type are ignored silently and leave the current data unchanged.
      DataClasses.Component temp = data as DataClasses.Component;
      if (temp != null)
        LoadData(temp);
    }
    #endregion
  }
}
