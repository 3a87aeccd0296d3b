using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Timers;

using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    ///  Represents a connection to the Auto-ID Configuration Manager Service.  Persistable Auto-ID Factory objects
    ///  provide most of their functionality through methods defined on the Session class, so
    ///  creating and opening a Session is the first thing an application does.  The session manages
    ///  the object cache, so all object access is through the session.
    ///  
    ///  <b>Single Instance Property</b>
    ///  
    ///  Only one Session exists per process. The Session constructor is private, and the static
    ///  CurrentSession property is used to create and retrieve the Session instance.
    ///  
    ///  Creating the Session object is a relatively expensive operation because it does an initial load of the factory.
    ///  
    ///  This class uses the SynchronizationContext object to make sure that event handlers fire on the UI thread if the Session was created on the UI thread.
    ///  If the application using the CM Session is not a UI application or the creator of the Session is not the UI thread, the events will be
    ///  fired as normal on a proxy process worker thread. To disable marshalling, for example for non-UI apps that have no message pumps,
    ///  set Session.MarshalEventsToSessionCreatorThread to false, and all event handlers will fire on the worker thread.
    ///
    ///  Events Marshalled to the SyncronizationContext object include:
    ///
    ///  PropertyUpdate, ListAdded, ListRemoved, ListMoved, ListSwapped, ListCleared,
    ///  DictionaryCleared, DictionaryAdded, DictionaryRemoved, SetCleared, SetAdded, SetRemoved,
    ///  TransactionCommitted, ServiceUnreachable, ServiceReconnect, and SessionResynchronized
    ///  
    /// </summary>
    [Serializable()]
    public class Session : MarshalByRefObject, IDisposable
    {
        #region Access Points

        /// <summary>
        /// Retrieves the current Auto-ID Factory Session.
        /// </summary>
        public static Session CurrentSession
        {
            get
            {   
                // The field is volatile, so this unlocked read is a valid fast path once a session
                // exists.
                if (s_currentSession == null)
                {
                    lock (CurrentSessionLock)
                    {
                        if (s_currentSession == null) //double-locked
                        {
                            // The constructor already stores itself in s_currentSession before it
                            // finishes, so this assignment writes the same instance again.
                            s_currentSession = new Session();
                        }
                    }
                }

                return s_currentSession;
            }
        }

        /// <summary>
        /// The frequency in milliseconds to check to see if the Configuration Manager is alive
        /// </summary>
        public static int CheckAliveFrequency
        {
            get
            {
                // The backing field is null until the setter runs. Until then the value comes from
                // EndpointHelper.
                if (s_checkAliveFrequency != null)
                {
                    return s_checkAliveFrequency.Value;
                }
                return EndpointHelper.CheckAliveFrequency;
            }
            set
            {
                // The range is 1000 to 3,600,000 ms inclusive (60 * 60 * 1000). For example, 500
                // or 3,600,001 throw and leave the stored value unchanged.
                if (value >= 1000 && value <= 1000 * 60 * 60)
                {
                    s_checkAliveFrequency = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
                }
            }
        }

        /// <summary>
        /// Base of the callback endpoint, for example: "net.tcp://ServerName:8666"
        /// This applies to any Sessions created after this is set.
        /// </summary>
        public static string CurrentCallbackEndpointBase
        {
            get
            {
                return s_currentCallbackEndpointBase;
            }
            set
            {
                // Validation runs before the store, so a rejected address leaves the previous
                // value in place.
                EndpointHelper.CheckValidEndpointAddress(value);
                s_currentCallbackEndpointBase = value;
            }
        }

        /// <summary>
        /// The current session endpoint, for example: "net.tcp://localhost:8000"
        /// </summary>
        public static string CurrentSessionEndpoint
        {
            get
            {
                return s_currentSessionEndpoint;
            }
            set
            {
                // Validation runs before the store here as well, so a rejected address keeps the
                // previous endpoint.
                EndpointHelper.CheckValidEndpointAddress(value);
                s_currentSessionEndpoint = value;
            }
        }

        /// <summary>
        /// The maximum amout of time to wait for the reception of a message.
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                // These timeouts live in the static ProxyEndpointHelper, so they are shared by the
                // whole process rather than held per session.
                return ProxyEndpointHelper.ReceiveTimeout;
            }
            set
            {
                ProxyEndpointHelper.ReceiveTimeout = value;
            }
        }
        /// <summary> 
        /// The open timeout used for the service bindings.
        /// </summary>
		public static TimeSpan OpenTimeout
        {
            get
            {
                return ProxyEndpointHelper.OpenTimeout;
            }
            set
            {
                ProxyEndpointHelper.OpenTimeout = value;
            }
        }

        /// <summary> 
        /// The close timeout used for the service bindings.
        /// </summary>
		public static TimeSpan CloseTimeout
        {
            get
            {
                return ProxyEndpointHelper.CloseTimeout;
            }
            set
            {
                ProxyEndpointHelper.CloseTimeout = value;
            }
        }
        /// <summary> 
        /// The send timeout used for the service bindings.
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get
            {
                return ProxyEndpointHelper.SendTimeout;
            }
            set
            {
                ProxyEndpointHelper.SendTimeout = value;
            }
        }

        /// <summary>
        /// The endpoint for the Configuration Manager Service. For example: "net.tcp://localhost:8000"
        /// Falls back to CurrentSessionEndpoint if the channel factory has no address.
        /// </summary>
        public string ServiceEndpoint
        {
            get
            {
                try
                {
                    // Any exception while reading the factory's address is swallowed. The static
                    // CurrentSessionEndpoint is then returned, as it is when there is no factory,
                    // for example after Dispose.
                    if (_factory?.Endpoint.Address != null)
                        return _factory.Endpoint.Address.ToString();
                }
                catch
                {
                    //ignored
                }

                return CurrentSessionEndpoint;
            }
        }

        /// <summary>
        /// The OIB callback endpoint. For example: "net.tcp://ServerName:8666". This is where the
        /// TransactionNotificationService receives the callbacks for updates.
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                try
                {
                    // This returns null when there is no notification service, for example after
                    // Dispose. CurrentCallbackEndpointBase is returned only if the getter throws.
                    return _transactionNotificationService?.CallbackEndpoint;
                }
                catch
                {
                    return CurrentCallbackEndpointBase;
                }
            }
        }

        /// <summary>
        /// The Service Locator methods can be accessed through this object.
        /// </summary>
        public ServiceLocator ServiceLocator { get; private set; }

        /// <summary>
        /// The database instance name of the active session.
        /// </summary>
        public string DatabaseInstance { get; }
        #endregion

        #region Properties and Fields
        /// <summary>
        ///  The check alive timer reset this property to true, if the configuration manager is found to be running
        /// </summary>
        public bool IsServiceAlive
        {
            get { return _serviceAlive; }
            set { _serviceAlive = value; }
        }

        /// <summary>
        ///  The one single ObjectCache that is shared by all TransactionSessions accessed through this Manager.
        /// </summary>
        internal readonly ObjectCache ObjectCache;

        internal bool Disposed => _disposed;

        /// <summary>
        /// The Enterprise object is the singleton that is the first link in the Auto-ID Factory hierarchy.
        /// Accessing this property will trigger loading the Auto-ID Factory if it is not loaded.
        /// </summary>
        public Enterprise Enterprise => LoadFactoryLayout();

        /// <summary>
        /// The ExternalReferencesManager object is the singleton that provides access to external reference attribute values.
        /// Accessing this property will trigger loading the Auto-ID Factory if it is not already loaded.
        /// </summary>
        public ExternalReferencesManager ExternalReferencesManager => GetExternalReferencesManager();

        // the SynchronizationContext object representing the STA of the UI thread during construction.
        public SynchronizationContext SynchronizationContext { get; set; }

        #endregion

        #region Variables

        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        private static readonly object CurrentSessionLock = new object();

        private bool _constructed;
        private bool _disposed;
        private bool _serviceAlive = true;

        internal readonly object LockObject = new object();
        private int _serviceProcessId = -1;

        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                // The result is null whenever marshalling is off, so callers fire on the current
                // thread.
                if (MarshalEventsToSessionCreatorThread)
                {
                    if (SynchronizationContext != null)
                    {
                        // The bridge is built once and cached. A later change to
                        // SynchronizationContext does not replace it, and it is still returned if
                        // the property is set to null afterwards.
                        if (_syncInvoke == null)
                        {
                            // On Windows CE, SynchronizationContext does not support Send, which
                            // currently the proxy uses to fire events. Using this object instead
                            // addresses that problem.
                            _syncInvoke = new SynchronizeInvokeBridge(SynchronizationContext);
                        }
                    }
                    return _syncInvoke;
                }
                return null;
            }
        }

        // Used for WCF clients, other non-WCF clients to the core service must use the TransactionNotificationService
        // since it supports CheckAlive2(), and WCF clients can reconnect gracefully (other clients can not)
        public string ClientStatusCallbackAddress => ClientIdManager.CurrentConfigManagerMessageInspector?.ClientStatusCallbackEndpoint;

        public event PropertyUpdateEvent PropertyUpdate;
        public event ListAddedEvent ListAdded;
        public event ListRemovedEvent ListRemoved;
        public event ListMovedEvent ListMoved;
        public event ListSwappedEvent ListSwapped;
        public event ListClearedEvent ListCleared;
        public event DictionaryClearedEvent DictionaryCleared;
        public event DictionaryAddedEvent DictionaryAdded;
        public event DictionaryRemovedEvent DictionaryRemoved;
        public event SetClearedEvent SetCleared;
        public event SetAddedEvent SetAdded;
        public event SetRemovedEvent SetRemoved;
        public event TransactionCommitEvent TransactionCommitted;
        public event ServiceUnreachableEvent ServiceUnreachable;
        public event ServiceReconnectEvent ServiceReconnect;
        public event LocalTransactionAbortedEvent LocalTransactionAborted;
        public event SessionResynchronizedEvent SessionResynchronized;

        // set to true (the default) to fire all events on the thread that created the Session (which might be the UI thread),
        // or to false to fire them on the proxy client worker thread. Only applies when a SynchronizationContext is available.
        public bool MarshalEventsToSessionCreatorThread = true;
        #endregion

        private Session()
        {
            try
            {
                _constructed = false;
                // The context is captured from whichever thread first reads CurrentSession, and
                // that thread decides where marshalled events run. On a thread without a context
                // the value is null and events fire on the notifying thread.
                SynchronizationContext = SynchronizationContext.Current;

                Logger.DoLog("CM Session constructor starting, SynchronizationContext is " + (SynchronizationContext == null ? "not available" : "assigned"));

                // Note: the session must be assigned before the IConfigurationManager channel is created, because
                // creating the channel implicitly refers to the CurrentSession.
                s_currentSession = this;
                ObjectCache = new ObjectCache(this);

                _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
                // The inspector is optional. When present, it is initialised before any service
                // call is made.
                if (ClientIdManager.CurrentConfigManagerMessageInspector != null)
                {
                    ClientIdManager.CurrentConfigManagerMessageInspector.Initialize(true);
                }

                _transactionNotificationService = new TransactionNotificationService(this);

                try
                {
                    // The layout is loaded before the callback service starts. A failure anywhere
                    // in this block still leaves the session constructed, with the service marked
                    // not alive. DatabaseInstance stays null when the details call did not
                    // complete, and a missing layout is loaded again on the next Enterprise
                    // access.
                    LoadFactoryLayout();
                    _transactionNotificationService.InitializeCallbackService();

                    var service = GetChannel();

                    // The details call goes through the factory just assigned, under the same
                    // "ConfigurationManagerProxy" key the cached channels use.
                    DatabaseInstance = EndpointCache.DoReliableCallFactory(
                    "ConfigurationManagerProxy",
                               new EndpointCache.RMDel<GetCMServiceDetailsResponse, GetCMServiceDetailsRequest>(service.GetCMServiceDetails),
                               new GetCMServiceDetailsRequest(),
                       _factory).DatabaseInstance;
                }
                catch (EndpointNotFoundException e)
                {
                    Logger.DoLog("CM Session constructor found Configuration Manager Service not to be running", Logger.LogLevel.Info,e);
                    // An absent service is logged at Info level and any other failure at Warn.
                    // Both only mark the service not alive, so construction carries on.
                    _serviceAlive = false;
                }
                catch (Exception e)
                {
                    Logger.DoLog("CM Session constructor", Logger.LogLevel.Warn, e);
                    _serviceAlive = false;
                }

                // This must be set before the timer starts, because ForceCheckAlive returns the
                // stored flag without contacting the service while it is false.
                _constructed = true;
                ServiceLocator = new ServiceLocator(this);
                StartCheckAliveTimer();
            }
            catch
            {
                s_currentSession = null;
                throw;
            }
            finally
            {
                // This runs after the first check alive in StartCheckAliveTimer. If that check
                // reconnected and set the flag back to true, the notification service keeps
                // running.
                if(!_serviceAlive)
                {
                    _transactionNotificationService?.Stop();
                }

                Logger.DoLog("CM Session constructor leaving");
            }
        }

        ~Session()
        {
            try
            {
                Logger.DoLog("~Session() finalizer called");
                // Exceptions are caught here because an exception escaping a finalizer terminates
                // the process.
                Dispose(false);
            }
            catch (Exception e)
            {
                Logger.DoLog("~Session() finalizer", new object[]{e});
            }
        }

        #region Loading
        /// <summary>
        ///  Returns the Enterprise object. Loads the FactoryLayout if it hasn't been loaded yet.
        /// </summary>
        /// <returns></returns>
        public Enterprise LoadFactoryLayout()
        {
            // The lock makes concurrent first callers share a single load. A null Enterprise, for
            // example after a failed load in the constructor, triggers a new load on the next
            // access. A failure during the load propagates to the caller.
            lock (LockObject)
            {
                Enterprise enterprise = ObjectCache.Enterprise;
                if (enterprise != null) return enterprise;

                LoadFactoryLayoutInternal();
                return ObjectCache.Enterprise;
            }
        }

        /// <summary>
        ///  Returns the ExternalReferencesManager object. Causes Load if it hasn't been done yet.
        /// </summary>
        /// <returns></returns>
        public ExternalReferencesManager GetExternalReferencesManager()
        {
            lock (LockObject)
            {
                // The same rule applies here: a missing manager triggers a full layout load under
                // the lock.
                ExternalReferencesManager man = ObjectCache.ExternalRefsMan;
                if (man != null) return man;

                LoadFactoryLayoutInternal();
                man = ObjectCache.ExternalRefsMan;
                return man;
            }
        }

        #endregion

        #region Queries

        /// <summary>
        /// Retrieves an ISA95Base object from the Auto-ID Factory by its OID.
        /// </summary>
        /// <param name="nOID">The object identifiier of the object being retrieved.</param>
        /// <param name="checkUpdates">Check for updates (the object was updated by another client) before returning the ISA95Base object.</param>
        /// <returns>The ISA95Base object that contains this ID.</returns>
        public Isa95Base GetObject(int nOID, bool checkUpdates = false)
        {
            return ObjectCache.GetIsa95Base(nOID, checkUpdates);
        }

        /// <summary>
        /// Returns all Isa95Base objects in the object cache.
        /// </summary>
        public List<Isa95Base> GetAllObjects()
        {
            return ObjectCache.GetAllIsa95Base();
        }

        /// <summary>
        /// Returns a list of Isa95Base objects that have a custom attribute that matches the specified key.
        /// </summary>
        /// <param name="strCustomAttributeKey">The custom attribute key, such as "Line"</param>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey)
        {
            return GetAllObjects(strCustomAttributeKey, null, ObjectType.None);
        }

        /// <summary>
        /// Returns a list of Isa95Base objects that have a custom attribute that matches the specified key and value.
        /// </summary>
        /// <param name="strCustomAttributeKey">The custom attribute key, such as "Line"</param>
        /// <param name="strCustomAttributeValue">The custom attribute value, such as "7-1"</param>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue)
        {
            return GetAllObjects(strCustomAttributeKey, strCustomAttributeValue, ObjectType.None);
        }

        /// <summary>
        /// Returns a list of Isa95Base objects that have a custom attribute that matches the specified key and value,
        /// and match the ObjectType requested.
        /// </summary>
        /// <param name="strCustomAttributeKey">The case sensitive custom attribute key, such as "Line"</param>
        /// <param name="strCustomAttributeValue">The case sensitive custom attribute value, such as "7-1", or null to get any value</param>
        /// <param name="type">The object type, such as ObjectType.WorkCell, or ObjectType.None if the type doesn't matter</param>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue, ObjectType type)
        {
            // ObjectType.None matches every type, and a null value matches any stored value.
            // Values are compared with string ==, which is ordinal and case-sensitive. Objects
            // that lack the key are excluded.
            var list = ObjectCache.GetAllIsa95Base()
                .Where(isa => type == ObjectType.None || isa.ObjectType == type)
                .Where(isa => isa.CustomAttributes.ContainsKey(strCustomAttributeKey))
                .Select(isa => new { isa, strValue = isa.CustomAttributes[strCustomAttributeKey] })
                .Where(b => strCustomAttributeValue == null || b.strValue == strCustomAttributeValue)
                .Select(b => b.isa).ToList();

            return list;
        }

        /// <summary>
        ///  Returns a list of Isa95Base objects that have all of the specified custom attribute keys and matching values
        /// </summary>
        /// <param name="values">A dictionary of custom attribute keys and values. Null for value means a wildcard for this key.</param>
        public List<Isa95Base> GetAllObjects(Dictionary<String, String> values)
        {
            // An empty dictionary matches every object in the cache. A key missing from an object
            // excludes it, even when the requested value is null.
            List<Isa95Base> list = new List<Isa95Base>();
            foreach (Isa95Base isa in ObjectCache.GetAllIsa95Base())
            {
                bool bAllValuesMatch = true;
                foreach (KeyValuePair<String, String> kvp in values)
                {
                    if (isa.CustomAttributes.ContainsKey(kvp.Key))
                    {
                        string value = isa.CustomAttributes[kvp.Key];
                        // String == here is ordinal and case-sensitive.
                        if (kvp.Value == null || value == kvp.Value)
                        {
                            continue;
                        }
                    }
                    bAllValuesMatch = false;
                    break;
                }

                if (bAllValuesMatch)
                {
                    list.Add(isa);
                }
            }

            return list;
        }


        /// <summary>
        ///  Returns a list of Isa95Base objects that have all of the specified custom attribute keys and matching values.
        ///  You can specify whether or not culture invariant string-culture non-sensitive comparison is used to compare the values.
        /// </summary>
        /// <param name="values">A dictionary of custom attribute keys and values. Null for value means a wildcard for this key.</param>
        /// <param name="compareValueCaseInvariant">Force a case invariant compare of the custom attribute values to the values dictionary</param>
        public List<Isa95Base> GetAllObjects(Dictionary<String, String> values, bool compareValueCaseInvariant)
        {
            List<Isa95Base> list = new List<Isa95Base>();
            foreach (Isa95Base isa in ObjectCache.GetAllIsa95Base())
            {
                bool bAllValuesMatch = true;
                foreach (KeyValuePair<String, String> kvp in values)
                {
                    // A null requested value matches any stored value, including null. A stored
                    // null never matches a non-null requested value, since Equals(null) returns
                    // false.
                    if (isa.CustomAttributes.TryGetValue(kvp.Key, out string value))
                    {
                        if (kvp.Value == null)
                        {
                            continue;
                        }

                        // The comparison uses the invariant culture and ignores case, so "line-7"
                        // matches "LINE-7" whatever the thread's current culture is.
                        if (compareValueCaseInvariant)
                        {
                            if (kvp.Value.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Without the flag, Equals is ordinal and case-sensitive, matching the
                            // overload that takes no flag.
                            if (kvp.Value.Equals(value))
                            {
                                continue;
                            }
                        }
                    }
                    bAllValuesMatch = false;
                    break;
                }

                if (bAllValuesMatch)
                {
                    list.Add(isa);
                }
            }

            return list;
        }

        /// <summary>
        ///  Returns all ISA objects that are up the parent containment hierarchy starting with 
        ///  the parent of the given ISA.
        /// </summary>
        /// <param name="isa"></param>
        /// <returns></returns>
        public List<Isa95Base> GetAllParentObjects(Isa95Base isa)
        {
            List<Isa95Base> list = new List<Isa95Base>();

            // The walk starts at the parent, so isa itself is not in the result. Ancestors come
            // nearest first: for the path Enterprise/Site/Area, passing the area gives Site and
            // then Enterprise. The walk stops at the first Parent that is not an Isa95Base.
            Isa95Base parent = isa.Parent as Isa95Base;
            while (parent != null)
            {
                list.Add(parent);
                parent = parent.Parent as Isa95Base;
            }

            return list;
        }

        /// <summary>
        /// Retrieves a PersistBase object from the Auto-ID Factory by its OID.
        /// </summary>
        /// <param name="nOID">The OID of the object</param>
        public PersistBase GetBaseObject(int nOID)
        {
            return ObjectCache.GetPersistBase(nOID, false);
        }



        /// <summary>
        /// Retrieves a single ISA95 object from the Auto-ID Factory by path.
        /// </summary>
        /// <param name="strPath">The location of the ISA95 object in the hierarchy, for example: Enterprise/Site/Area</param>
        public PersistBase GetObject(string strPath)
        {
            return ObjectCache.GetIsaPath(strPath);
        }

        /// <summary>
        /// Retrieves a collection of ISA95 objects by name and object type
        /// </summary>
        /// <param name="strName">The case sensitive name of the object to retrieve</param>
        /// <param name="type">The object type of the objects to retrieve</param>
        public List<PersistBase> GetObjects(string strName, ObjectType type)
        {
            return ObjectCache.GetIsa95BaseObjectsWithNameAndType(strName, type);
        }

        /// <summary>
        /// Retrieves a collection of every object, including non Isa95 objects, that are in the object cache.
        /// </summary>
        public List<PersistBase> GetAllBaseObjects()
        {
            return ObjectCache.GetAllPersistBase();
        }

        public List<Isa95Base> GetAllChildObjects(Isa95Base isa)
        {
            List<Isa95Base> list = new List<Isa95Base>();
            // This is a pre-order walk with isa itself as the first entry. For a Site the list
            // holds the site, then each area with its subtree, then the site's own lines, then its
            // work cells.
            GetTree(isa, list);
            return list;
        }

        #endregion

        /// <summary>
        /// Checks to see if the Configuration Manager is alive and updates the IsServiceAlive property.
        /// </summary>
        /// <returns>True if the service is alive.</returns>
        public bool CheckAlive()
        {
            return ForceCheckAlive();
        }

        #region Fire Events

        /// <summary>
        /// Fires the Service Recconect event
        /// </summary>
        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceReconnectEvent: " + strComment);

                // The handler runs on a new background thread, so the checker, which holds
                // LockObject, does not wait for it. Two events started back to back may reach
                // handlers in either order. A background thread does not keep the process alive.
                ParameterizedThreadStart pts = FireServiceReconnect;
                Thread myThread = new Thread(pts) { IsBackground = true };
                myThread.Start(strComment);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Loads factory - resync the session.
        /// </summary>
        internal void Resync()
        {
            // Unlike Reinitialize, Resync neither restarts the notification service nor takes
            // LockObject.
            Logger.DoLog("Session:Resync called.");

            // We're going to reload the session here, rather than try to update the objects flagged as having been updated
            LoadFactoryLayoutInternal();

            //Notify the client that the wake up call has finished
            FireSessionResynchronized();

            Logger.DoLog("Session:Resync finished.");
        }


        /// <summary>
        /// Checks to see if the Configuration Manager is alive and updates the IsServiceAlive property
        /// </summary>
        /// <returns>True if the service is alive.</returns>
        internal bool ForceCheckAlive()
        {
            // The flag is also false after Dispose, so a timer tick that arrives during or after
            // disposal returns without contacting the service.
            if (!_constructed)
            {
                return _serviceAlive; //there's no need to reconnect if the session isn't constructed, the CM Session constructor will eventually do it's own CheckAlive at the end anyway.
            }

            // LoadFactoryLayout takes the same lock, so a reload triggered here cannot interleave
            // with a first-time load. Monitor locks are reentrant, which lets Reinitialize reload
            // the layout while this lock is held.
            lock (LockObject)
            {
                try
                {
                    if (_transactionNotificationService == null)
                    {
                        return false;
                    }

                    Logger.DoLog("Calling CheckAlive2()");
                    // The returned process id drives three outcomes. A value of -1 forces a full
                    // resynchronisation. An id different from the stored one means the service
                    // process restarted. Any successful call after a failed check counts as a
                    // reconnect.
                    int processId = _transactionNotificationService.CheckAlive2();
                    Logger.DoLog("CheckAlive2(): Got OIB Core service process ID: " + processId);

                    if (processId == -1) //the core service is telling us the client needs to resynchronize because of network failure
                    {
                        Reinitialize();
                        FireServiceReconnectEvent("The OIB Core service told us to resynchronize since updates could not be delivered to this client.");
                        _serviceAlive = true;
                    }
                    else
                    {
                        // After a failed check, a successful one always reloads and reconnects,
                        // whether or not the process id changed.
                        if (!_serviceAlive) //reconnecting
                        {
                            Reinitialize();
                            FireServiceReconnectEvent("The proxy just reconnected after a disconnect was detected.");
                            _serviceAlive = true;
                        }
                        else if ((processId != _serviceProcessId) && (_serviceProcessId != -1))
                        {
                            // A restart is detected only once a real id has been stored. For
                            // example, a stored 4120 and a returned 5032 fire ServiceUnreachable,
                            // reload, fire ServiceReconnect, and then store 5032.
                            Logger.DoLog("CheckAlive2(): A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, processId);
                            if (_serviceAlive)
                            {
                                FireServiceUnreachableEvent(string.Format("A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, processId));
                            }
                            Reinitialize();
                            FireServiceReconnectEvent(string.Format("A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, processId));
                            _serviceAlive = true;
                        }
                    }
                    // The id is stored even when it is -1. The next check then sees
                    // _serviceProcessId == -1 and only records the new id, without treating it as
                    // a restart. For example, the sequence 4120, -1, 5032 gives one
                    // resynchronisation and no restart detection.
                    _serviceProcessId = processId;
                }
                catch (Exception e)
                {
                    // A socket-level communication failure is treated as a possible service
                    // restart. One immediate reinitialise and a fresh CheckAlive2 call are
                    // attempted before the service is declared unreachable.
                    if (e is CommunicationException && e.InnerException is System.Net.Sockets.SocketException)
                    {
                        try
                        {
                            if (_serviceAlive)
                                FireServiceUnreachableEvent(string.Format("A new OIB Core service process has started 2. Old ID: {0}.", _serviceProcessId));
                            Reinitialize();
                            // The old id is kept so that the reconnect message can show the id
                            // from before the re-query.
                            int oldServiceProcessId = _serviceProcessId;
                            _serviceProcessId = _transactionNotificationService.CheckAlive2();
                            _serviceAlive = true;
                            FireServiceReconnectEvent(string.Format("A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldServiceProcessId, _serviceProcessId));
                            Logger.DoLog(string.Format("CheckAlive2(): A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldServiceProcessId, _serviceProcessId));
                        }
                        catch (Exception ni)
                        {
                            Logger.DoLog("CheckAlive2() got exception 1: " + ni, Logger.LogLevel.Warn);
                            // ServiceUnreachable fires only on the change from alive to not alive,
                            // so repeated failed checks do not raise it again. The other failure
                            // branches below follow the same rule.
                            if (_serviceAlive)
                            {
                                FireServiceUnreachableEvent("CheckAlive2() got exception 1:" + ni);
                            }
                            _serviceAlive = false;
                            ClearProxy();
                        }
                    }
                    else if (e is EndpointNotFoundException)
                    {
                        Logger.DoLog("CheckAlive2() found OIB Core service not to be running: " + e, Logger.LogLevel.Info);
                        if (_serviceAlive)
                        {
                            FireServiceUnreachableEvent("CheckAlive2() found OIB Core service not to be running:" + e);
                        }
                        _serviceAlive = false;
                        ClearProxy();
                    }
                    else
                    {
                        Logger.DoLog("CheckAlive2() got exception 2: " + e, Logger.LogLevel.Warn);
                        if (_serviceAlive)
                        {
                            FireServiceUnreachableEvent("CheckAlive2() got exception 2: " + e);
                        }
                        _serviceAlive = false;
                        ClearProxy();
                    }
                }
            }
            return _serviceAlive;
        }


        /// <summary>
        /// Releases all channels of the Configuration Manager proxy.
        /// </summary>
        internal void ClearProxy()
        {
            // This waits up to one second while releasing every channel cached under the
            // "ConfigurationManagerProxy" key, the key GetChannel and the reliable calls use.
            EndpointCache.ReleaseAllChannels("ConfigurationManagerProxy", TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Fires the Service Unreachable event
        /// </summary>
        /// <param name="strComment"></param>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);

                // As with the reconnect event, the handler runs on its own background thread and
                // the caller does not wait for it.
                ParameterizedThreadStart pts = FireServiceUnreachable;
                Thread myThread = new Thread(pts) { IsBackground = true };
                myThread.Start(strComment);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region Internals
        /// <summary>
        /// Loads the factory, causing a RepopulateObjectCache
        /// </summary>
        internal void LoadFactoryLayoutInternal()
        {
            ConfigurationManager.Contracts.Data.ConfigurationManager configurationManager;

            // The whole configuration is fetched before the cache is touched. A failed load throws
            // and leaves the current cache as it was.
            configurationManager = LoadCMInternal();
            ObjectCache.RepopulateObjectCache(configurationManager);
        }
        #endregion


        #region Events

        /// <summary>
        /// Fires the Session Resycnhronized event
        /// </summary>
        internal void FireSessionResynchronized()
        {
            try
            {
                if (SessionResynchronized != null)
                {
                    Logger.DoLog("FireSessionResynchronized() called");

                    // The flag and the context are read each time an event fires, so a change to
                    // MarshalEventsToSessionCreatorThread takes effect from the next event.
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            SessionResynchronized.Invoke(this);
                        };
                        // Send blocks this thread until the handler has run on the creator's
                        // context, so the notification is not finished until the handlers return.
                        // Exceptions that reach the catch below are logged and never passed back
                        // to the notifier.
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        SessionResynchronized(this);
                    }

                    Logger.DoLog("FireSessionResynchronized() finished");
                }
            }
            catch (ThreadAbortException e)
            {
                // The runtime raises a ThreadAbortException again at the end of the catch block,
                // so this block only logs it.
                Logger.DoLog("FireSessionResynchronized callback got ThreadAbortException: " + e);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireSessionResynchronized callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        ///  Returns an ConfigurationManager proxy object which can be used to communicate with the core service.
        /// </summary>
        internal IConfigurationManager GetChannel()
        {
            // The factory is refreshed through the helper before each channel request. The channel
            // comes from EndpointCache under the "ConfigurationManagerProxy" key, which is the key
            // ClearProxy releases.
            _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
            return EndpointCache.GetChannel<IConfigurationManager>("ConfigurationManagerProxy",_factory,Logger.LogLevel.Warn);
        }

        /// <summary>
        /// Fires the PropertyUpdate event
        /// </summary>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("FirePropertyUpdate({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            PropertyUpdate(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        PropertyUpdate(this, args);
                    }

                    Logger.DoLog("FirePropertyUpdate() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("PropertyUpdate callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the ListAdded event
        /// </summary>
        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("FireListAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ListAdded(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ListAdded(this, args);
                    }

                    Logger.DoLog("FireListAdded() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ListAdded callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the ListRemoved event
        /// </summary>
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("FireListRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ListRemoved(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ListRemoved(this, args);
                    }

                    Logger.DoLog("FireListRemoved() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ListRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the ListMoved event
        /// </summary>
        internal void FireListMoved(ListMovedArgs args)
        {
            try
            {
                if (ListMoved != null)
                {
                    Logger.DoLog("FireListMoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ListMoved(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ListMoved(this, args);
                    }

                    Logger.DoLog("FireListMoved() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ListMoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the ListSwapped event
        /// </summary>
        internal void FireListSwapped(ListSwappedArgs args)
        {
            try
            {
                if (ListSwapped != null)
                {
                    Logger.DoLog("FireListSwapped({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ListSwapped(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ListSwapped(this, args);
                    }

                    Logger.DoLog("FireListSwapped() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ListSwapped callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the ListCleared event
        /// </summary>
        internal void FireListCleared(ListClearedArgs args)
        {
            try
            {
                if (ListCleared != null)
                {
                    Logger.DoLog("FireListCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ListCleared(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ListCleared(this, args);
                    }

                    Logger.DoLog("FireListCleared() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ListCleared callback got exception: " + e,Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the DictionaryCleared event
        /// </summary>
        internal void FireDictionaryCleared(DictionaryClearedArgs args)
        {
            try
            {
                if (DictionaryCleared != null)
                {
                    Logger.DoLog("FireDictionaryCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            DictionaryCleared(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        DictionaryCleared(this, args);
                    }

                    Logger.DoLog("FireDictionaryCleared() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("DictionaryCleared callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the DictionaryAdded event
        /// </summary>
        internal void FireDictionaryAdded(DictionaryAddedArgs args)
        {
            try
            {
                if (DictionaryAdded != null)
                {
                    Logger.DoLog("FireDictionaryAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            DictionaryAdded(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        DictionaryAdded(this, args);
                    }

                    Logger.DoLog("FireDictionaryAdded() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("DictionaryAdded callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the DictionaryRemoved event
        /// </summary>
        internal void FireDictionaryRemoved(DictionaryRemovedArgs args)
        {
            try
            {
                if (DictionaryRemoved != null)
                {
                    Logger.DoLog("FireDictionaryRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            DictionaryRemoved(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        DictionaryRemoved(this, args);
                    }

                    Logger.DoLog("FireDictionaryRemoved() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("DictionaryRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the TransactionCommitted event
        /// </summary>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("FireTransactionCommitted({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            TransactionCommitted(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        TransactionCommitted(this, args);
                    }

                    Logger.DoLog("FireTransactionCommitted() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("TransactionCommitted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the LocalTransactionAborted event
        /// </summary>
        internal void FireLocalTransactionAborted()
        {
            try
            {
                // Unlike the other events, this one is never marshalled. Its handlers always run
                // on the calling thread.
                LocalTransactionAborted?.Invoke(this);
            }
            catch (Exception e)
            {
                Logger.DoLog("LocalTransactionAborted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the SetCleared event
        /// </summary>
        internal void FireSetCleared(SetClearedArgs args)
        {
            try
            {
                if (SetCleared != null)
                {
                    Logger.DoLog("FireSetCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            SetCleared(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        SetCleared(this, args);
                    }

                    Logger.DoLog("FireSetCleared() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("SetCleared callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the SetRemoved event
        /// </summary>
        internal void FireSetRemoved(SetRemovedArgs args)
        {
            try
            {
                if (SetRemoved != null)
                {
                    Logger.DoLog("FireSetRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            SetRemoved(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        SetRemoved(this, args);
                    }

                    Logger.DoLog("FireSetRemoved() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("SetRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the SetAdded event
        /// </summary>
        internal void FireSetAdded(SetAddedArgs args)
        {
            try
            {
                if (SetAdded != null)
                {
                    Logger.DoLog("FireSetAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            SetAdded(this, args);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        SetAdded(this, args);
                    }

                    Logger.DoLog("FireSetAdded() finished");
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("SetAdded callback got exception: " + e, Logger.LogLevel.Error);
            }
        }
        #endregion

        #region Privates


        /// <summary>
        ///  Gets a new ConfigurationManager object from the Service.  The updated object will reflect the
        ///  current values in the database.
        /// </summary>
        private ConfigurationManager.Contracts.Data.ConfigurationManager LoadCMInternal()
        {
            IConfigurationManager service = GetChannel();
            return EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy",
               new EndpointCache.RMDel<ConfigurationManager.Contracts.Data.ConfigurationManager>(service.LoadNi),_factory
               );
        }


        private static void GetTree(Isa95Base isa, List<Isa95Base> list)
        {
            // Only these seven types are walked. Any other Isa95Base, or a null isa, adds nothing
            // and the list stays empty.
            Enterprise enterprise = isa as Enterprise;
            Site site = isa as Site;
            Area area = isa as Area;
            ProductionLine line = isa as ProductionLine;
            WorkCell workCell = isa as WorkCell;
            StorageZone storageZone = isa as StorageZone;
            StorageUnit storageUnit = isa as StorageUnit;

            if (enterprise != null)
            {
                // Each branch passes a variable whose static type is the concrete class, so
                // overload resolution binds to the matching typed overload. Passing isa itself
                // would bind back to this method and recurse without end.
                GetTree(enterprise, list);
            }
            else if (site != null)
            {
                GetTree(site, list);
            }
            else if (area != null)
            {
                GetTree(area, list);
            }
            else if (line != null)
            {
                GetTree(line, list);
            }
            else if (workCell != null)
            {
                GetTree(workCell, list);
            }
            else if (storageZone != null)
            {
                GetTree(storageZone, list);
            }
            else if (storageUnit != null)
            {
                GetTree(storageUnit, list);
            }
        }

        private static void GetTree(Enterprise enterprise, List<Isa95Base> list)
        {
            list.Add(enterprise);

            foreach (Site site in enterprise.Sites)
            {
                GetTree(site, list);
            }
        }

        private static void GetTree(Site site, List<Isa95Base> list)
        {
            list.Add(site);

            // In this walk, storage zones are reached only through areas. A site's own collections
            // are areas, lines and work cells.
            foreach (Area area in site.Areas)
            {
                GetTree(area, list);
            }

            foreach (ProductionLine line in site.ProductionLines)
            {
                GetTree(line, list);
            }

            foreach (WorkCell workCell in site.WorkCells)
            {
                GetTree(workCell, list);
            }
        }

        private static void GetTree(WorkCell workCell, List<Isa95Base> list)
        {
            list.Add(workCell);

            // Sub work cells are walked recursively, so nested cells appear depth-first right
            // after their parent.
            foreach (WorkCell child in workCell.SubWorkCells)
            {
                GetTree(child, list);
            }
        }

        private static void GetTree(ProductionLine line, List<Isa95Base> list)
        {
            list.Add(line);

            foreach (WorkCell workCell in line.WorkCells)
            {
                GetTree(workCell, list);
            }
        }

        private static void GetTree(Area area, List<Isa95Base> list)
        {
            list.Add(area);

            foreach (ProductionLine line in area.ProductionLines)
            {
                GetTree(line, list);
            }

            foreach (WorkCell workCell in area.WorkCells)
            {
                GetTree(workCell, list);
            }

            foreach (StorageZone zone in area.StorageZones)
            {
                GetTree(zone, list);
            }
        }

        private static void GetTree(StorageZone storageZone, List<Isa95Base> list)
        {
            list.Add(storageZone);

            foreach (StorageUnit unit in storageZone.StorageUnits)
            {
                GetTree(unit, list);
            }
        }

        /// <summary>
        /// A storage unit is a leaf in this walk and adds only itself.
        /// </summary>
        private static void GetTree(StorageUnit storageUnit, List<Isa95Base> list)
        {
            list.Add(storageUnit);
        }

        #endregion Privates

        #region Timer

        private static int? s_checkAliveFrequency;
        private static string s_currentCallbackEndpointBase;
        private static string s_currentSessionEndpoint;
        private static volatile Session s_currentSession;
        private TransactionNotificationService _transactionNotificationService;
        private ISynchronizeInvoke _syncInvoke;
        private ChannelFactory<IConfigurationManager> _factory;
        private void StartCheckAliveTimer()
        {
            // The interval is read only here. Setting CheckAliveFrequency later does not change
            // the interval of a session that is already running.
            _timerCheckAlive.Interval = CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // The first check runs synchronously on the constructing thread with a null sender.
            // Its finally block is what first enables the timer, so periodic checks begin only
            // after this initial check returns.
            timerCheckAlive_OnElapsed(null, null);
        }

        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is disabled while the check runs, so a slow check cannot overlap the
                // next tick. The finally block turns it back on even when the check throws.
                _timerCheckAlive.Enabled = false;
                ForceCheckAlive();
            }
            finally
            {
                _timerCheckAlive.Enabled = true;
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Reinitializes the Session
        /// </summary>
        private void Reinitialize()
        {
            Logger.DoLog("Session:Reinitialize called.");
            // Notifications are stopped while the cache is repopulated and started again
            // afterwards. The message inspector is restarted last.
            _transactionNotificationService.Stop();
            LoadFactoryLayoutInternal();
            _transactionNotificationService.InitializeCallbackService();
            ClientIdManager.CurrentConfigManagerMessageInspector?.Restart(true);
            Logger.DoLog("Session:Reinitialize finished.");
        }

        /// <summary>
        /// Fires the service unreachable event
        /// </summary>
        /// <param name="param"></param>
        private void FireServiceUnreachable(object param)
        {
            try
            {
                // The comment arrives as an object because this method is a
                // ParameterizedThreadStart target.
                string strComment = (string)param;
                if (ServiceUnreachable != null)
                {
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            // The handler receives the factory's endpoint address and the comment.
                            ServiceUnreachable.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ServiceUnreachable.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (ThreadAbortException e)
            {
                Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + e);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the service reconnect event.
        /// </summary>
        /// <param name="param"></param>
        private void FireServiceReconnect(object param)
        {
            try
            {
                string strComment = (string)param;
                if (ServiceReconnect != null)
                {
                    Logger.DoLog("FireServiceReconnect() called");

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback fireEvent = (object obj) =>
                        {
                            ServiceReconnect.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                        };
                        SynchronizationContext.Send(fireEvent, null);
                    }
                    else
                    {
                        ServiceReconnect.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                    }

                    Logger.DoLog("FireServiceReconnect() finished");
                }
            }
            catch (ThreadAbortException e)
            {
                Logger.DoLog("FireServiceReconnect callback got ThreadAbortException: " + e);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceReconnect callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #endregion Functions
        #region IDisposable Members

        /// <summary>
        /// <p>Releases the object cache, the notification service and the channels, and sets the current session to null.
        /// A new Session, with a complete reload of the OIB factory, is created the next time CurrentSession is accessed.
        /// </p>
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                // This is cleared first, so a check alive tick that is already queued returns
                // early instead of reloading during disposal.
                _constructed = false;
                Dispose(true);
                _disposed = true;
            }
        }

        private void Dispose(bool bDisposing)
        {
            // One try block covers every step. An exception stops the remaining cleanup steps and
            // is only logged, so Dispose itself never throws.
            try
            {
                Logger.DoLog("Session.Dispose({0}) called", bDisposing);

                // Notifications and the timer are stopped before the object cache is disposed.
                _transactionNotificationService?.Stop();
                _transactionNotificationService?.Dispose();
                _transactionNotificationService = null;

                if (_timerCheckAlive != null)
                {
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                }

                ObjectCache.Dispose();

                ClientIdManager.ResetCurrentConfigurationManagerMessageInspector();

                // With the static field cleared, the next read of CurrentSession constructs a new
                // Session with a full reload.
                s_currentSession = null;

                ClearProxy();
                _factory = null;

                ServiceLocator?.DisposeInternal();
                ServiceLocator = null;

                // Only the explicit Dispose path suppresses finalization. The finalizer calls this
                // method with false.
                if (bDisposing)
                {
                    GC.SuppressFinalize(this); //we don't need the finalize anymore -- only fire it off if a dispose() wasn't used!
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Dispose", Logger.LogLevel.Error, e);
            }
        }
        #endregion

    }
}
