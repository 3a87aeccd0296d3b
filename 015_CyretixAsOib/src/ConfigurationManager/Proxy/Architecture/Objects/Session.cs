#region Using statements

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Timers;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;

using Log4NetRuntimeContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;
using ObjectType = Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType;

#endregion

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /* This is the Session object as a singleton where we manage only one instance that is the
     * current session. Applications use the static CurrentSession member to access the current session instance.
     */
    [Serializable]
    public class Session : MarshalByRefObject, IDisposable
    {
        private static volatile bool s_marshalEventsToSessionCreatorThreadStatic = true;

        internal readonly ObjectCache ObjectCache;

        private static readonly object CurrentSessionLock = new object();
        private static volatile Session s_currentSession;
        private static string s_currentCallbackEndpointBase;
        private static string s_currentGatewayComputer;
        private static int s_currentCallbackGatewayPort;
        private static string s_currentSessionEndpoint;
        private volatile bool _constructed; //volatile because it might not have been reset on another thread
        private volatile bool _disposed; // volatile to prevent multiple disposals. volatile because could be accessed from several threads.
        private ISynchronizeInvoke _syncInvoke;
        private ChannelFactory<Contracts.Service.IConfigurationManager> _factory;
        private TransactionNotificationService _transactionNotificationService;

        #region Properties

        /* Set this true for the current session to have relevant standard .net events marshaled onto the thread
         * that constructed the current session which it is important to declare prior to constructing the session.
         * This is important to marshal events to the GUI thread in a windows application
         */
        public static bool MarshalEventsToSessionCreatorThreadStatic
        {
            get
            {
                // Marshaling needs both the static switch and the obsolete per-instance flag of
                // the current session to be true. With no session yet, the static switch decides
                // alone.
                if (s_marshalEventsToSessionCreatorThreadStatic)
                {
                    // Only marshall if the parameter is true AND the current context used to create the relevant session as set (if its not set, it should cease to be a problem when the session is recreated!)
                    if (s_currentSession == null || s_currentSession.MarshalEventsToSessionCreatorThread)
                    {
                        return true;
                    }
                }
                return false;
            }

            set { s_marshalEventsToSessionCreatorThreadStatic = value; }
        }

        /* Use this method to find out if the CurrenOIBSession instance was set without recreating it in case
         * it was lost during garbage collection / reinitialization.
         */
        public static Session SessionInstanceSet
        {
            get
            {
                lock (CurrentSessionLock) return s_currentSession;
            }
        }

        // Synchronized access to current session ensuring that it is set within all threads and with the most recent creation
        // the only way to release it is to call dispose on the session.
        public static Session CurrentSession
        {
            get
            {
                using (new Log4NetRuntimeContextScope("CurrentSession"))
                {
                    // thread-safe implementation of lazy initialization
                    if (s_currentSession == null)
                    {
                        lock (CurrentSessionLock)
                        {
                            if (s_currentSession == null)
                            {
                                s_currentSession = new Session();
                            }
                        }
                    }

                    return s_currentSession;
                }
            }
        }

        /* Session specific Check Alive frequency in milliseconds.
         * 
         * When no value has been set, the configured check alive frequency is returned.
         * The setter accepts values from 1 second up to 1 hour.
         */
        static int? s_checkAliveFrequency;
        public static int CheckAliveFrequency
        {
            // With no value set explicitly, the configured frequency from EndpointHelper is used.
            get { return s_checkAliveFrequency ?? EndpointHelper.CheckAliveFrequency; }
            set
            {
                // The valid range is 1000 to 3600000 ms inclusive. For example 999 or 3600001
                // throws, while 1000 (one second) is accepted. The value is read once, in
                // StartCheckAliveTimer, so a change has no effect on the running timer of a
                // session that already exists.
                if (value >= 1000 && value <= 3600000)
                {
                    s_checkAliveFrequency = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
                }
            }
        }

        /* Set this value to true to force all endpoints used to use config endpoints with Transport security */
        public static bool UseSecureEndpoints
        {
            get => ProxyEndpointHelper.UseSecureEndpoints;
            set => ProxyEndpointHelper.UseSecureEndpoints = value;
        }

        /* Static base address of the callback endpoint; it can be set before a session is instantiated and is validated on set. */
        public static string CurrentCallbackEndpointBase
        {
            get
            {
                return s_currentCallbackEndpointBase;
            }
            set
            {
                // In order to access this endpoint, the host name needs to be set in the DOM and the Port associated
                // to the Certificate that is used by the CM Proxy.
                EndpointHelper.CheckValidEndpointAddress(value);
                s_currentCallbackEndpointBase = value;
            }
        }

        /* Sets a gateway computer to tunnel callbacks through */
        public static string CurrentGatewayComputer
        {
            get
            {
                return s_currentGatewayComputer;
            }
            set
            {
                s_currentGatewayComputer = value;
            }
        }

        /* Sets the port to tunnel callbacks through the gateway computer */
        public static int CurrentCallbackGatewayPort
        {
            get
            {
                return s_currentCallbackGatewayPort;
            }
            set
            {
                s_currentCallbackGatewayPort = value;
            }
        }

        // Static endpoint address of the service; validated on set.
        public static string CurrentSessionEndpoint
        {
            get
            {
                return s_currentSessionEndpoint;
            }
            set
            {
                // In order to access this endpoint, the host name needs to be set in the DOM and the Address reserved and the Port associated
                // to the Certificate that is used by the CM Proxy.
                EndpointHelper.CheckValidEndpointAddress(value);
                s_currentSessionEndpoint = value;
            }
        }

        // Passes these values on to the ProxyEndpointHelper static members, which are used to ensure the property grid can display properties but the session may not be instantiated yet

        public static TimeSpan ReceiveTimeout
        {
            get => ProxyEndpointHelper.ReceiveTimeout;
            set => ProxyEndpointHelper.ReceiveTimeout = value;
        }

        public static TimeSpan OpenTimeout
        {
            get => ProxyEndpointHelper.OpenTimeout;
            set => ProxyEndpointHelper.OpenTimeout = value;
        }

        public static TimeSpan CloseTimeout
        {
            get => ProxyEndpointHelper.CloseTimeout;
            set => ProxyEndpointHelper.CloseTimeout = value;
        }

        public static TimeSpan SendTimeout
        {
            get => ProxyEndpointHelper.SendTimeout;
            set => ProxyEndpointHelper.SendTimeout = value;
        }

        public static TimeSpan KeepAliveFrequency
        {
            get => ProxyEndpointHelper.KeepAliveFrequency;
            set => ProxyEndpointHelper.KeepAliveFrequency = value;
        }

        // Active endpoint at the moment
        public string ServiceEndpoint
        {
            get
            {
                try
                {
                    // Reading the endpoint can throw once the factory is torn down. Any failure
                    // falls back to the configured static endpoint, so this getter never throws.
                    if (_factory?.Endpoint.Address != null)
                    {
                        return _factory.Endpoint.Address.ToString();
                    }
                }
                catch
                {
                }
                return CurrentSessionEndpoint;
            }
        }

        public string CallbackEndpoint
        {
            get
            {
                try
                {
                    // This returns null, without falling back, when there is no notification
                    // service; the fallback is used only when reading the endpoint throws.
                    return _transactionNotificationService?.CallbackEndpoint;
                }
                catch
                {
                }
                return CurrentCallbackEndpointBase;
            }
        }

        public Business.Objects.ServiceLocator ServiceLocator { get; private set; }

        public string DatabaseInstance { get; }
        public string DatabaseName { get; }
        public Version OIBVersion { get; }

        /// <summary>
        /// The setter is intentionally a no-op, so the value reflects only what ForceCheckAlive has
        /// determined.
        /// </summary>
        public bool IsServiceAlive { get { return _serviceAlive; } set { ;} } //set is useless

        internal bool Disposed => _disposed;

        /* Returns the root item in the Enterprise<-Site<-Area<-WC hierarchy, a.k.a. in the DOM tree.
         * 
         * Uses the in-memory ISA95 model
         * Returns null if no enterprise is found, but an empty OIB namespace should always have an enterprise object.
         */
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise Enterprise => LoadFactoryLayout();

        /* Provides access to the ExternalReferenceManager object's functions.
         */
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ExternalReferencesManager ExternalReferencesManager => GetExternalReferencesManager();

        /* Stores the synchonization context that is expected to be used for firing marshaled events */
        public SynchronizationContext SynchronizationContext { get; set; }

        /* Returns an ISynchronizeInvoke bridge over the synchronization context of the session creator thread
         * when events are to be marshaled; returns null when events must be raised on the current thread.
         */
        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                if (MarshalEventsToSessionCreatorThreadStatic)
                {
                    // The bridge is created lazily and then reused. Once created, it is not
                    // rebuilt if SynchronizationContext is later reassigned.
                    if ((SynchronizationContext != null) && _syncInvoke == null)
                    {
                        _syncInvoke = new SynchronizeInvokeBridge(SynchronizationContext);
                    }
                    return _syncInvoke;
                }
                // A null return tells callers to invoke handlers synchronously on the thread that
                // is raising the event.
                return null; // must be done on current thread
            }
        }

        // shortcut for identifying the client
        public string ClientStatusCallbackAddress => ClientIdManager.CurrentConfigManagerMessageInspector?.ClientStatusCallbackEndpoint;

        #endregion

        #region Events

        // Arbitrary property update event which should be used reliably only in Developer Classes
        public event PropertyUpdateEvent PropertyUpdate;

        // List has been added to WMP using the factory
        public event ListAddedEvent ListAdded;

        // List has been removed from the factory
        public event ListRemovedEvent ListRemoved;

        // List is being removed from the factory
        public event ListRemovingEvent ListRemoving;

        // List has been moved within the factory
        public event ListMovedEvent ListMoved;

        // List has been swapped within the factory (not currently supported)
        public event ListSwappedEvent ListSwapped;

        // List has been cleared
        public event ListClearedEvent ListCleared;

        // This event notification fires when the objects list has been instructed to completely clear its contents.
        public event DictionaryClearedEvent DictionaryCleared;

        // Indicates that the dictionary setup has added an object to the factory
        public event DictionaryAddedEvent DictionaryAdded;

        // Indicates that the dictionary setup has removed an object from the factory
        public event DictionaryRemovedEvent DictionaryRemoved;

        // This event indicates to listeners that the factory objects dictionary has been cleared
        public event SetClearedEvent SetCleared;

        // This event  listeners that the factory objects dictionary has added an item
        public event SetAddedEvent SetAdded;

        // This event indicates to listeners that the factory objects dictionary has removed an item
        public event SetRemovedEvent SetRemoved;

        // WCF callback indicates that a transaction on an object has been committed
        public event TransactionCommitEvent TransactionCommitted;

        // When the proxy can't connect to the WCF Service
        // This identifies when the service has become unreachable.
        public event ServiceUnreachableEvent ServiceUnreachable;

        // Indicates that the lost connection between the WCF Service has now reconnected, which
        //  only requires reinitialization of the session callback.
        public event ServiceReconnectEvent ServiceReconnect;

        /* WCF callback indicates that a local pending transaction has been aborted
         *   */
        public event LocalTransactionAbortedEvent LocalTransactionAborted;

        // The session was resynchronized
        public event SessionResynchronizedEvent SessionResynchronized;

        // This event notification fires when the session is disposed
        public event SessionDisposedEvent SessionDisposed;

        #endregion

        #region Private Members

        // Indicates to the session that standard .net event objects should be marshaled onto the synchronization context of the session creation thread. This is required for any applications with an event-driven GUI
        // This property is obsolete - please use the static property MarshalEventsToSessionCreatorThreadStatic instead
        [Obsolete("Please use the static property Session.MarshalEventsToSessionCreatorThreadStatic instead before creating the session")]
        public bool MarshalEventsToSessionCreatorThread = true;

        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        private bool _serviceAlive = true;
        internal readonly object LockObject = new object();
        private int _serviceProcessId = -1; //-1 means CheckAlive has not yet returned a process ID
        #endregion

        #region Private Methods

        // Only allow Current session creation
        private Session()
        {
            using (new Log4NetRuntimeContextScope("Session"))
            {
                try
                {
                    _constructed = false;

                    // The context is captured only here, on the constructing thread; events posted
                    // later land on this context. A thread with no synchronization context
                    // (console, service, thread pool) leaves it null, and every event is then
                    // raised on whichever thread fires it.
                    SynchronizationContext = SynchronizationContext.Current; //gets this context the instant they new up a session, not anywhere else
                    // The constructor publishes itself as the current session before any loading,
                    // so code reached from ObjectCache, TransactionNotificationService or
                    // ServiceLocator that reads CurrentSession gets this instance instead of
                    // recursing into the lazy initializer and constructing a second session.
                    Logger.DoLog("CM Session constructor starting, SynchronizationContext is " + (SynchronizationContext == null ? "not available" : "assigned"));

                    s_currentSession = this;

                    ObjectCache = new ObjectCache(this);

                    _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IConfigurationManager>("Reliable", _factory);

                    // Forces client setup to have been completed
                    ClientIdManager.CurrentConfigManagerMessageInspector?.Initialize(true);
                    
                    // Initializes the transaction notification service
                    _transactionNotificationService = new TransactionNotificationService(this);
                    ServiceLocator = new Business.Objects.ServiceLocator(this);

                    try
                    {
                        // We need to load our factory
                        LoadFactoryLayout();

                        _transactionNotificationService.InitializeCallbackService();

                        Contracts.Service.IConfigurationManager channel = GetChannel();
                        GetCMServiceDetailsResponse response = EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy", channel.GetCMServiceDetails, new GetCMServiceDetailsRequest(), _factory);

                        DatabaseName = response.DatabaseName;
                        DatabaseInstance = response.DatabaseInstance;
                        Version oibversion;
                        // OIBVersion stays null when the service reports an empty or unparsable
                        // version string.
                        if (!string.IsNullOrEmpty(response.OIBVersion) && Version.TryParse(response.OIBVersion, out oibversion))
                        {
                            OIBVersion = oibversion;
                        }

                        //VC++ host does not even take registrations ... don't bother
                        if (!System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLowerInvariant().Contains("oib.core.host"))
                        {
                            ServiceLocator.Initialize();
                        }

                    }
                    catch (EndpointNotFoundException ex)
                    {
                        // Proceed as expected, but in a 'Service-Is-Down' state
                        Logger.DoLog("CM Session constructor found Configuration Manager Service not to be running", Logger.LogLevel.Info, ex);
                        _serviceAlive = false;
                    }
                    catch (Exception ex)
                    {
                        // Ignore service -hang exceptions, but indicate that the service is down!
                        Logger.DoLog("CM Session constructor", Logger.LogLevel.Warn, ex);
                        _serviceAlive = false;
                    }

                    // _constructed is set only after loading has succeeded or failed. The
                    // check-alive timer and ForceCheckAlive both do nothing until this flag is
                    // true, so a half-built session is never probed or reinitialized.
                    _constructed = true;
                    // The timer is started even when the service was found down, so a later
                    // successful probe can reach the reconnect branch in ForceCheckAlive and
                    // reload the layout.
                    StartCheckAliveTimer();
                }
                catch
                {
                    s_currentSession = null;
                    throw;
                }
                finally //best to print exceptions in any case
                {
                    // Stopping the notification service when the service is not alive keeps its
                    // callback endpoint from staying open for a service that cannot reach it. It
                    // runs in the finally block, so it also applies when an exception escapes the
                    // constructor.
                    if (!_serviceAlive)
                    {
                        // Immediately stop the transaction notification service
                        _transactionNotificationService?.Stop();
                    }

                    Logger.DoLog($"CM Session constructor finished: {this}");
                }
            }
        }

        // Finalizer releases the session resources
        ~Session()
        {
            try
            {
                Logger.DoLog("~Session() finalizer called");
                // Finalizer path: Dispose(false) tears down the same shared state but skips
                // SuppressFinalize.
                Dispose(false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("~Session() finalizer", ex);
            }
        }

        // Prefer setting everything in configuration files:
        //  1. Client settings for the client certificate
        //  2. ServiceModel settings for the endpoint identity, which says the client certificate is expected to be signed by the CA accessible on the service, and also for the service certificate which says the name is expected to be "SFM".
        // 
        // You need to set the correct certificate information for the client to be able to authenticate the Configuration Manager service.  This is
        // required because Logging is the first thing attempted when starting a Core application, and Logging accesses Configuration Manager.
        public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        // Prefer setting everything in configuration files:
        //  1. Client settings for the client certificate
        //  2. ServiceModel settings for the endpoint identity, which says the client certificate is expected to be signed by the CA accessible on the service, and also for the service certificate which says the name is expected to be "SFM".
        // 
        // You need to set the correct certificate information for the client to be able to authenticate the Configuration Manager service.  This is
        // required because Logging is the first thing attempted when starting a Core application, and Logging accesses Configuration Manager.
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            Logger.DoLog(Logger.LogLevel.Info, "CMSession.SetCertificateForClientAuthentication() current values set: {0}", ProxyEndpointHelper.ClientSecurityParameters);
        }

        /// <summary>
        /// Retrieves the current Enterprise (root element) from the factory
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise LoadFactoryLayout()
        {
            using (new Log4NetRuntimeContextScope("LoadFactoryLayout"))
            {
                // LockObject serializes the reload with ForceCheckAlive and GetChannel, so a
                // reconnect cannot repopulate the cache while a lazy load is already in progress.
                lock (LockObject)
                {
                    Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise ent = ObjectCache.Enterprise;
                    // A cached enterprise is returned without contacting the service; only an
                    // empty cache triggers a full reload.
                    if (ent != null) return ent;
                    LoadFactoryLayoutInternal();
                    // This can still return null when the service has no enterprise.
                    return ObjectCache.Enterprise;
                }
            }
        }

        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ExternalReferencesManager GetExternalReferencesManager()
        {
            using (new Log4NetRuntimeContextScope("GetExternalReferencesManager"))
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ExternalReferencesManager externalReferencesManager = ObjectCache.ExternalRefsMan;
                    if (externalReferencesManager != null) return externalReferencesManager;
                    // A missing manager triggers a full layout reload, which also refreshes the
                    // enterprise and all other cached objects.
                    LoadFactoryLayoutInternal();
                    externalReferencesManager = ObjectCache.ExternalRefsMan;
                    return externalReferencesManager;
                }
            }
        }

        /// <summary>
        /// Gets a Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base object by OID in the local cache (or falls back to getting the object directly)
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base GetObject(int nOID, bool checkUpdates = false)
        {
            using (new Log4NetRuntimeContextScope("GetObject"))
            {
                return ObjectCache.GetIsa95Base(nOID, checkUpdates);
            }
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects()
        {
            return ObjectCache.GetAllIsa95Base();
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects of the specified type from the local cache
        /// </summary>
        /// <typeparam name="T">Type of ISA95 object</typeparam>
        public List<T> GetAllObjects<T>() where T : Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base
        {
            return ObjectCache.GetAllIsa95BaseTyped<T>();
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that have a particular custom attribute key
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(string strCustomAttributeKey)
        {
            return GetAllObjects(strCustomAttributeKey, null, ObjectType.None);
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that have a particular custom attribute key
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(List<string> strCustomAttributeKeys)
        {
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> retList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> isaList = ObjectCache.GetAllIsa95Base();
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa in isaList)
            {
                bool bAdd = true;
                // An object is kept only if it has every listed key; an empty key list keeps all
                // objects. A null list throws.
                foreach (var k in strCustomAttributeKeys)
                {
                    if (!isa.CustomAttributes.ContainsKey(k))
                    {
                        bAdd = false;
                        break;
                    }
                }
                if (bAdd) retList.Add(isa);
            }
            return retList;
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that have a particular custom attribute key and value
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue)
        {
            return GetAllObjects(strCustomAttributeKey, strCustomAttributeValue, ObjectType.None);
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that are a specified type and have a particular custom attribute key and value
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue, ObjectType type)
        {
            // ObjectType.None matches any type. A null value matches any value for the key;
            // otherwise the comparison is ordinal and case-sensitive.
            return ObjectCache.GetAllIsa95Base()
                .Where(isa => type == ObjectType.None || isa.ObjectType == type)
                .Where(isa => isa.CustomAttributes.ContainsKey(strCustomAttributeKey))
                .Select(isa => new { isa, strValue = isa.CustomAttributes[strCustomAttributeKey] })
                .Where(a => strCustomAttributeValue == null || a.strValue == strCustomAttributeValue)
                .Select(a => a.isa)
                .ToList();
        }

        /// <summary>
		/// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that have all of the dictionary (string)key-(string)value custom attributes specified
		/// If the Dictionary has a null value for a particular key, then the query returns any value for that key in custom attributes
		/// </summary>
		public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(Dictionary<string, string> values)
        {
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> retList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> isaList = ObjectCache.GetAllIsa95Base();

            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa in isaList)
            {
                bool bAdd = true;
                foreach (KeyValuePair<string, string> val in values)
                {
                    string strCAValue;
                    // A key that is absent always excludes the object. A null value in the
                    // dictionary requires only that the key be present. An empty dictionary
                    // returns every cached object.
                    if (!isa.CustomAttributes.TryGetValue(val.Key, out strCAValue) || (val.Value != null && strCAValue != val.Value))
                    {
                        bAdd = false;
                        break;
                    }
                }
                if (bAdd) retList.Add(isa);
            }
            return retList;
        }

        /// <summary>
        /// Gets a list of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objects from the local cache that have all of the dictionary (string)key-(string)value custom attributes specified
        /// If the Dictionary has a null value for a particular key, then the query returns any value for that key in custom attributes
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllObjects(Dictionary<string, string> values, bool compareValueCaseInvariant)
        {
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> retList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> isaList = ObjectCache.GetAllIsa95Base();
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa in isaList)
            {
                bool bAdd = true;
                foreach (KeyValuePair<string, string> val in values)
                {
                    string strCAValue;
                    if (isa.CustomAttributes.TryGetValue(val.Key, out strCAValue))
                    {
                        // A null requested value accepts any stored value. Otherwise the value is
                        // compared either case-insensitively in the invariant culture, or
                        // ordinally; a missing key falls through and excludes the object.
                        if (val.Value == null) continue;
                        if (compareValueCaseInvariant)
                        {
                            if (val.Value.Equals(strCAValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                continue;
                            }
                        }
                        else if (val.Value.Equals(strCAValue)) continue;
                    }
                    bAdd = false;
                    break;
                }
                if (bAdd) retList.Add(isa);
            }
            return retList;
        }

        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllParentObjects(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa)
        {
            var retList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
            // Parents are returned nearest first and the root last. The walk stops at the first
            // parent that is not an Isa95Base.
            for (var parent = isa.Parent as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base; parent != null; parent = parent.Parent as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base)
            {
                retList.Add(parent);
            }
            return retList;
        }

        // Gets a Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase object directly from the service
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase GetBaseObject(int nOID)
        {
            using (new Log4NetRuntimeContextScope("GetBaseObject"))
            {
                return ObjectCache.GetPersistBase(nOID, false);
            }
        }

        /// <summary>
        /// Retrieves an object from the factory based upon a path 
        /// (e.g. MyFactory/Site/Area1, where MyFactory is the factory root and 'Enterprise', Site and Area are level names and 'Site' and 'Area1' are isa95 names
        /// The path does not include the factory's name
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase GetObject(string strPath)
        {
            // The path is resolved against the local cache only.
            return ObjectCache.GetIsaPath(strPath);
        }

        /// <summary>
        /// Gets a set of Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase objects from the service that match a name and type
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase> GetObjects(string strName, ObjectType type)
        {
            return ObjectCache.GetIsa95BaseObjectsWithNameAndType(strName, type);
        }

        /// <summary>
        /// Gets all objects directly from the Persist Cache
        /// </summary>
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.PersistBase> GetAllBaseObjects()
        {
            return ObjectCache.GetAllPersistBase();
        }

        // Gets the complete hierarchical subtree based on any given object acting as the root
        public List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> GetAllChildObjects(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa)
        {
            List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> isaList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
            // The result is in pre-order, starting with the given object. A type not listed in
            // GetTree yields an empty list.
            GetTree(isa, isaList);
            return isaList;
        }

        public bool CheckAlive()
        {
            return ForceCheckAlive();
        }

        #endregion

        #region Internal Members

        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (_disposed) strBuilder.Append("***DISPOSED***");
                strBuilder.AppendFormatSafe(" CurrentSessionEndpoint: '{0}', ", CurrentSessionEndpoint);
                strBuilder.AppendFormatSafe(" UseSecureEndpoints: '{0}', ", UseSecureEndpoints);
                strBuilder.AppendFormatSafe(" ServiceLocator: '{0}', ", ServiceLocator);
                strBuilder.AppendFormatSafe(" IsServiceAlive: '{0}', ", IsServiceAlive);
                strBuilder.AppendFormatSafe(" CheckAliveFrequency: '{0}', ", CheckAliveFrequency);
                strBuilder.AppendFormatSafe(" TcpPortSharingEnabled: '{0}', ", EndpointHelper.TcpPortSharingEnabled);
                strBuilder.AppendFormatSafe(" TcpPortBandWidth: '{0}', ", EndpointHelper.TcpPortBandWidth);
                strBuilder.AppendFormatSafe(" TransactionNotificationService: '{0}', ", _transactionNotificationService);
                strBuilder.AppendFormatSafe(" ClientStatusCallback: '{0}', ", ClientIdManager.CurrentConfigManagerMessageInspector);
                strBuilder.AppendFormatSafe(" MarshalEventsToSessionCreatorThreadStatic: '{0}', ", MarshalEventsToSessionCreatorThreadStatic);
                strBuilder.AppendFormatSafe(" SynchronizationContext is set: '{0}', ", _syncInvoke != null);
                strBuilder.AppendFormatSafe(" SendTimeout: '{0}', ", SendTimeout);
                strBuilder.AppendFormatSafe(" ReceiveTimeout: '{0}', ", ReceiveTimeout);
                strBuilder.AppendFormatSafe(" OpenTimeout: '{0}', ", OpenTimeout);
                strBuilder.AppendFormatSafe(" CloseTimeout: '{0}', ", CloseTimeout);
            }
            catch
            {
            }
            return strBuilder.ToString();
        }

        // Fires event indicating that the service has reconnected to us
        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceReconnectEvent: " + strComment);
                // The event is raised on a new background thread, so the handlers never run while
                // ForceCheckAlive holds LockObject. The caller's logging context is handed along
                // with it, so log entries stay correlated.
                var proc = new Thread(FireServiceReconnect) { IsBackground = true };
                ContextParameters currentParams = Log4NetRuntimeContextScope.CurrentParameters;
                proc.Start(new object[] { strComment, currentParams });
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void Resynchronize()
        {
            Logger.DoLog("Session:Resynchronize called.");
            // Resynchronize reloads the layout without restarting the callback service or the
            // service locator, unlike Reinitialize.
            LoadFactoryLayoutInternal();
            FireSessionResynchronized();
            Logger.DoLog("Session:Resynchronize finished.");
        }

        internal bool ForceCheckAlive()
        {
            using (new Log4NetRuntimeContextScope("ForceCheckAlive"))
            {
                if (_constructed)
                {
                    // Concurrent timer ticks and explicit CheckAlive calls run one at a time, and
                    // so do the reinitializations they trigger.
                    lock (LockObject)
                    {
                        try
                        {
                            // After Dispose the notification service is null, so a tick that was
                            // already queued reports not alive and does nothing else.
                            if (_transactionNotificationService == null || _disposed)
                            {
                                return false;
                            }
                            // check alive2 is the same as checkalive, but the service will
                            // return a process ID to identify that a new service worker process started
                            int nProcID = _transactionNotificationService.CheckAlive2();
                            if (this._serviceProcessId != nProcID)
                            {
                                Logger.DoLog("CM Proxy: CheckAlive2(): Got OIB Core service process ID: " + nProcID);
                            }
                            // -1 from the service means notifications to this client were lost.
                            // The cache is rebuilt even though the connection itself is fine.
                            if (nProcID == -1)
                            {
                                // We need to refresh the cached ConfigurationManager class, before firing this event
                                Reinitialize();
                                this.FireServiceReconnectEvent("The OIB Core service told us to resynchronize since updates could not be delivered to this CM Proxy client.");
                                _serviceAlive = true;
                            }
                            else if (!this._serviceAlive)
                            {
                                // We need to refresh the cached ConfigurationManager class, before firing this event
                                Reinitialize();
                                this.FireServiceReconnectEvent("The CM proxy just reconnected after a disconnect was detected.");
                                _serviceAlive = true;
                            }
                            else if ((nProcID != _serviceProcessId) && (_serviceProcessId != -1))
                            {
                                Logger.DoLog("CM Proxy: CheckAlive2(): A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}",
                                    _serviceProcessId, nProcID);
                                // ServiceUnreachable is fired only on the transition from alive to
                                // not alive, so listeners are not notified again on repeated
                                // failures.
                                if (_serviceAlive) this.FireServiceUnreachableEvent($"A new OIB Core service process has started 1. Old ID: {_serviceProcessId}. New ID: {nProcID}");
                                Reinitialize();
                                this.FireServiceReconnectEvent($"A new OIB Core service process has started 1. Old ID: {_serviceProcessId}. New ID: {nProcID}");
                                _serviceAlive = true;
                            }
                            // Every path that completes without throwing records the current ID,
                            // which is the baseline for the next restart comparison.
                            _serviceProcessId = nProcID;
                        }
                        catch (Exception ex)
                        {
                            // A socket reset inside a communication exception is treated as a
                            // likely restart. One immediate reconnect is attempted before the
                            // service is declared down.
                            if (ex is CommunicationException && ex.InnerException is SocketException)
                            {
                                // Identifies a fault in the communication....
                                // Code can be SocketError.ConnectionAborted (10053) or SocketError.ConnectionReset (10054) which indicates the service is no more
                                if (_serviceAlive) this.FireServiceUnreachableEvent($"A new OIB Core service process has started 2. Old ID: {_serviceProcessId}.");

                                try
                                {
                                    Reinitialize();
                                    // and did it work?
                                    int nOldId = _serviceProcessId;
                                    _serviceProcessId = _transactionNotificationService.CheckAlive2();
                                    _serviceAlive = true;
                                    FireServiceReconnectEvent($"A new worker process has started for this client 2. Old ID: {nOldId}. New ID: {_serviceProcessId}");
                                    Logger.DoLog($"CM Proxy: CheckAlive2(): A new worker process has started for this client 2. Old ID: {nOldId}. New ID: {_serviceProcessId}");
                                }
                                catch (Exception theEx)
                                {
                                    // Dispose may have run concurrently; in that case the failure
                                    // is not reported and false is returned.
                                    if (_transactionNotificationService == null || _disposed)
                                    {
                                        return false;
                                    }
                                    Logger.DoLog("CM Proxy: CheckAlive2() got exception 1: " + theEx, Logger.LogLevel.Warn);
                                    if (_serviceAlive) this.FireServiceUnreachableEvent("CheckAlive2() got exception 1:" + theEx);
                                    _serviceAlive = false;

                                    // Releasing the pooled channels forces the next call to open a
                                    // new connection, instead of reusing one that has faulted.
                                    ClearProxy();
                                }
                            }
                            else if (ex is EndpointNotFoundException)
                            {
                                // message indicates that nobody is listening ... could be
                                // 1 the firewall is closed and can be fixed
                                // 2 the host is listening only on a different endpoint
                                // 3 the service is physically not on the network any more
                                Logger.DoLog("CM Proxy: CheckAlive2() found OIB Core service not to be running: " + ex, Logger.LogLevel.Info);
                                if (_serviceAlive) this.FireServiceUnreachableEvent("CheckAlive2() found OIB Core service not to be running:" + ex);
                                _serviceAlive = false;

                                ClearProxy();
                            }
                            else
                            {
                                if (_transactionNotificationService == null || _disposed)
                                {
                                    return false;
                                }
                                Logger.DoLog("CM Proxy: CheckAlive2() got exception 2: " + ex, Logger.LogLevel.Warn);
                                if (_serviceAlive) this.FireServiceUnreachableEvent("CheckAlive2() got exception 2: " + ex);
                                _serviceAlive = false;

                                ClearProxy();
                            }
                        }
                    }
                }
                return _serviceAlive;
            }
        }

        /* Use this method to force a reconnect attempt on the next call to our factory by releasing
         * all pooled channels of the proxy
         * */
        internal void ClearProxy()
        {
            // This releases every pooled channel under the ConfigurationManagerProxy key, with a
            // one-second close timeout.
            EndpointCache.ReleaseAllChannels("ConfigurationManagerProxy", TimeSpan.FromSeconds(1), false);
        }

        // Handles unreachability event
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);
                var proc = new Thread(FireServiceUnreachable) { IsBackground = true };
                ContextParameters currentParams = Log4NetRuntimeContextScope.CurrentParameters;
                proc.Start(new object[] { strComment, currentParams });
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Reloads the configuration from the service and repopulates the object cache
        internal void LoadFactoryLayoutInternal()
        {
            // The layout is always fetched from the service, and the cache is replaced wholesale;
            // the cached enterprise is not consulted.
            Contracts.Data.ConfigurationManager manager = LoadCMInternal();
            this.ObjectCache.RepopulateObjectCache(manager);
        }

        // Fires event indicating that the proxy client has asked that the factory should be resynchronized (usually due to reconnection being established)
        internal void FireSessionResynchronized()
        {
            try
            {
                if (SessionResynchronized != null)
                {
                    Logger.DoLog("FireSessionResynchronized() called");
                    // Events are posted asynchronously, so the "finished" log entry can come
                    // before the handlers have run. Exceptions thrown by posted handlers are not
                    // caught here.
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                SessionResynchronized(this);
                            }
                        }, null);
                    }
                    else
                    {
                        SessionResynchronized(this);
                    }
                    Logger.DoLog("FireSessionResynchronized() finished");
                }
            }
            catch (ThreadAbortException exc)
            {
                // ok: ignore. Called if the session is being disposed.
                Logger.DoLog("FireSessionResynchronized callback got ThreadAbortException: " + exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireSessionResynchronized callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that the proxy client has been disposed
        internal void FireSessionDisposed()
        {
            try
            {
                if (SessionDisposed != null)
                {
                    Logger.DoLog("FireSessionDisposed() called");
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                SessionDisposed(this);
                            }
                        }, null);
                    }
                    else
                    {
                        SessionDisposed(this);
                    }
                    Logger.DoLog("FireSessionDisposed() finished");
                }
            }
            catch (ThreadAbortException exc)
            {
                // ok: ignore. Called if the session is being disposed.
                Logger.DoLog("FireSessionDisposed callback got ThreadAbortException: " + exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireSessionDisposed callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal Contracts.Service.IConfigurationManager GetChannel()
        {
            lock (LockObject)
            {
                // The factory is rebuilt or reused on every call, because ClearProxy or Dispose
                // may have released or nulled it.
                _factory = ProxyEndpointHelper.GetChannelFactory<Contracts.Service.IConfigurationManager>("Reliable", _factory);
                return EndpointCache.GetChannel<Contracts.Service.IConfigurationManager>("ConfigurationManagerProxy",
                    _factory, Logger.LogLevel.Warn);
            }
        }

        // Fires event indicating that a property has been updated
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("FirePropertyUpdate({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                PropertyUpdate(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        PropertyUpdate(this, args);
                    }
                    Logger.DoLog("FirePropertyUpdate() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("PropertyUpdate callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a list item has been added
        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("FireListAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListAdded(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListAdded(this, args);
                    }
                    Logger.DoLog("FireListAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a list item has been removed
        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("FireListRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListRemoved(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListRemoved(this, args);
                    }
                    Logger.DoLog("FireListRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a list item is being removed
        internal void FireListRemoving(ListRemovingArgs args)
        {
            try
            {
                if (ListRemoving != null)
                {
                    Logger.DoLog("FireListRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListRemoving(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListRemoving(this, args);
                    }
                    Logger.DoLog("FireListRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListRemoving callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a list item has been moved
        internal void FireListMoved(ListMovedArgs args)
        {
            try
            {
                if (ListMoved != null)
                {
                    Logger.DoLog("FireListMoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListMoved(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListMoved(this, args);
                    }
                    Logger.DoLog("FireListMoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListMoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that list items have been swapped
        internal void FireListSwapped(ListSwappedArgs args)
        {
            try
            {
                if (ListSwapped != null)
                {
                    Logger.DoLog("FireListSwapped({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListSwapped(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListSwapped(this, args);
                    }
                    Logger.DoLog("FireListSwapped() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListSwapped callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a list has been cleared
        internal void FireListCleared(ListClearedArgs args)
        {
            try
            {
                if (ListCleared != null)
                {
                    Logger.DoLog("FireListCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                ListCleared(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        ListCleared(this, args);
                    }
                    Logger.DoLog("FireListCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a dictionary has been cleared
        internal void FireDictionaryCleared(DictionaryClearedArgs args)
        {
            try
            {
                if (DictionaryCleared != null)
                {
                    Logger.DoLog("FireDictionaryCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                DictionaryCleared(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        DictionaryCleared(this, args);
                    }
                    Logger.DoLog("FireDictionaryCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a dictionary item has been added
        internal void FireDictionaryAdded(DictionaryAddedArgs args)
        {
            try
            {
                if (DictionaryAdded != null)
                {
                    Logger.DoLog("FireDictionaryAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                DictionaryAdded(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        DictionaryAdded(this, args);
                    }
                    Logger.DoLog("FireDictionaryAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a dictionary item has been removed
        internal void FireDictionaryRemoved(DictionaryRemovedArgs args)
        {
            try
            {
                if (DictionaryRemoved != null)
                {
                    Logger.DoLog("FireDictionaryRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                DictionaryRemoved(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        DictionaryRemoved(this, args);
                    }
                    Logger.DoLog("FireDictionaryRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a transaction has been committed
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("FireTransactionCommitted({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                TransactionCommitted(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        TransactionCommitted(this, args);
                    }
                    Logger.DoLog("FireTransactionCommitted() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("TransactionCommitted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a local pending transaction has been aborted
        internal void FireLocalTransactionAborted()
        {
            try
            {
                // This event is always raised synchronously on the calling thread, never marshaled
                // to the creator's context.
                LocalTransactionAborted?.Invoke(this);
            }
            catch (Exception exc)
            {
                Logger.DoLog("LocalTransactionAborted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a set has been cleared
        internal void FireSetCleared(SetClearedArgs args)
        {
            try
            {
                if (SetCleared != null)
                {
                    Logger.DoLog("FireSetCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                SetCleared(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        SetCleared(this, args);
                    }
                    Logger.DoLog("FireSetCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a set item has been removed
        internal void FireSetRemoved(SetRemovedArgs args)
        {
            try
            {
                if (SetRemoved != null)
                {
                    Logger.DoLog("FireSetRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                SetRemoved(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        SetRemoved(this, args);
                    }
                    Logger.DoLog("FireSetRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that a set item has been added
        internal void FireSetAdded(SetAddedArgs args)
        {
            try
            {
                if (SetAdded != null)
                {
                    Logger.DoLog("FireSetAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        ContextParameters context = Log4NetRuntimeContextScope.CurrentParameters;
                        SynchronizationContext.Post(state =>
                        {
                            using (new Log4NetRuntimeContextScope(context))
                            {
                                SetAdded(this, args);
                            }
                        }, null);
                    }
                    else
                    {
                        SetAdded(this, args);
                    }
                    Logger.DoLog("FireSetAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        #endregion
        #region Traversal Methods

        private Contracts.Data.ConfigurationManager LoadCMInternal()
        {
            Contracts.Service.IConfigurationManager channel = GetChannel();
            return EndpointCache.DoReliableCallFactory<Contracts.Data.ConfigurationManager, Contracts.Service.IConfigurationManager>("ConfigurationManagerProxy", channel.LoadNi, _factory);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isa, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise enterprise = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site site = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Area area = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Area;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine line = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell workCell = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageZone storageZone = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageZone;
            Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageUnit storageUnit = isa as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageUnit;

            // The dispatch goes to the most specific overload. Each overload adds its node first
            // and then descends into its children.
            if (enterprise != null) GetTree(enterprise, list);
            else if (site != null) GetTree(site, list);
            else if (area != null) GetTree(area, list);
            else if (line != null) GetTree(line, list);
            else if (workCell != null) GetTree(workCell, list);
            else if (storageZone != null) GetTree(storageZone, list);
            else if (storageUnit != null) GetTree(storageUnit, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Enterprise enterprise, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(enterprise);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site site in enterprise.Sites) GetTree(site, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Site site, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(site);
            // A site lists its areas, then its production lines, then its work cells, and the
            // child lists are walked in that order.
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Area area in site.Areas) GetTree(area, list);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine line in site.ProductionLines) GetTree(line, list);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell workCell in site.WorkCells) GetTree(workCell, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell workCell, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(workCell);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell subWorkCell in workCell.SubWorkCells) GetTree(subWorkCell, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine line, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(line);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell workCell in line.WorkCells) GetTree(workCell, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Area area, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(area);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ProductionLine line in area.ProductionLines) GetTree(line, list);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.WorkCell workCell in area.WorkCells) GetTree(workCell, list);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageZone storageZone in area.StorageZones) GetTree(storageZone, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageZone storageZone, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(storageZone);
            foreach (Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageUnit zone in storageZone.StorageUnits) GetTree(zone, list);
        }

        private static void GetTree(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.StorageUnit storageUnit, List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            list.Add(storageUnit);
        }

        #endregion

        #region Check Alive

        private void StartCheckAliveTimer()
        {
            // Enabled is never set in the code shown, so the timer only starts if
            // ExecuteTimerMethodSafe enables it.
            _timerCheckAlive.Interval = CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;

            // Then kick it off
            timerCheckAlive_OnElapsed(null, null);
        }

        //Check Alive at the configured check alive frequency
        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            // Ticks that arrive after Dispose, or before construction finishes, are ignored.
            if (!_constructed || _disposed) return;

            _timerCheckAlive.ExecuteTimerMethodSafe(() => { ForceCheckAlive(); }); //no need to touch anything in the private members; just force the check alive
        }

        private void Reinitialize()
        {
            using (new Log4NetRuntimeContextScope("Reinitialize"))
            {
                Logger.DoLog("Session:Reinitialize called.");
                // The order matters. The callback is stopped, the layout is reloaded, and only
                // then is the callback started again, so no notifications are applied to a cache
                // that is being replaced.
                _transactionNotificationService?.Stop();
                LoadFactoryLayoutInternal();
                _transactionNotificationService?.InitializeCallbackService();

                // The message inspector is optional, as in the constructor.
                ClientIdManager.CurrentConfigManagerMessageInspector?.Restart(true);

                ServiceLocator?.Reinitialize();
                Logger.DoLog("Session:Reinitialize finished.");
            }
        }

        // Fires event indicating that the service has become unreachable.
        private void FireServiceUnreachable(object param)
        {
            try
            {
                var strComment = (string)((object[])param)[0];
                ContextParameters context = (ContextParameters)((object[])param)[1];
                using (new Log4NetRuntimeContextScope(context))
                {
                    if (ServiceUnreachable != null)
                    {
                        if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                        {
                            SynchronizationContext.Post(state =>
                            {
                                using (new Log4NetRuntimeContextScope(context))
                                {
                                    // _factory may already be null after Dispose. The resulting
                                    // exception is caught and logged, and the handler is not
                                    // called.
                                    ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                                }
                            }, null);
                        }
                        else
                        {
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                        }
                    }
                }
            }
            catch (ThreadAbortException exc)
            {
                // ok: ignore. Called if the session is being disposed.
                Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        // Fires event indicating that the service has reconnected to us
        private void FireServiceReconnect(object param)
        {
            try
            {
                var strComment = (string)((object[])param)[0];
                ContextParameters context = (ContextParameters)((object[])param)[1];
                using (new Log4NetRuntimeContextScope(context))
                {
                    if (ServiceReconnect != null)
                    {
                        Logger.DoLog("FireServiceReconnect() called");
                        if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                        {
                            SynchronizationContext.Post(state =>
                            {
                                using (new Log4NetRuntimeContextScope(context))
                                {
                                    ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                                }
                            }, null);
                        }
                        else
                        {
                            ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                        }
                        Logger.DoLog("FireServiceReconnect() finished");
                    }
                }
            }
            catch (ThreadAbortException exc)
            {
                // ok: ignore. Called if the session is being disposed.
                Logger.DoLog("FireServiceReconnect callback got ThreadAbortException: " + exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnect callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }


        #endregion

        #region Dispose

        // All objects follow this pattern for initialization and finalization

        public void Dispose()
        {
            if (!_disposed)
            {
                // _constructed is cleared before teardown so that timer ticks arriving during
                // Dispose exit early.
                _constructed = false;
                Dispose(true);
                // _disposed is set only after Dispose(true) has returned, so two threads disposing
                // at the same moment can both run the teardown.
                _disposed = true;
            }
        }

        private void Dispose(bool bDisposing)
        {
            try
            {
                Logger.DoLog(Logger.LogLevel.Info, "ConfigurationManager: Session.Dispose({0}) called", bDisposing);

                // The notification service is stopped before the timer is disabled. A tick already
                // inside ForceCheckAlive then sees a null service and returns.
                _transactionNotificationService?.Stop();
                _transactionNotificationService?.Dispose();
                _transactionNotificationService = null;

                if (_timerCheckAlive != null)
                {
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= new ElapsedEventHandler(timerCheckAlive_OnElapsed);
                }

                ObjectCache.Dispose(); //empties things
                ClientIdManager.ResetCurrentConfigurationManagerMessageInspector();

                // Clearing the singleton lets the next CurrentSession access create a fresh
                // session. This also happens when the finalizer disposes an older instance.
                s_currentSession = null; //ends here!

                // Make sure the proxy we use is cleared and will be reinstantiated on the next call attempt
                ClearProxy();
                _factory = null;

                ServiceLocator?.DisposeInternal();
                ServiceLocator = null;

                // ensure we don't call the finalizer
                if (bDisposing) GC.SuppressFinalize(this);
            }
            catch (Exception exc)
            {
                Logger.DoLog("Dispose", Logger.LogLevel.Error, exc);
            }
            finally
            {
                // SessionDisposed is raised even when the teardown threw, and also from the
                // finalizer thread.
                FireSessionDisposed();
            }
        }

        #endregion //Dispose
    }
}
