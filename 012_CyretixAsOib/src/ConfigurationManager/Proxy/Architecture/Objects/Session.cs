using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    /// Represents a configuration manager session for accessing configuration manage data.
    /// </summary>
    [Serializable]
    public class Session : MarshalByRefObject, IDisposable
    {
        #region Members

        /// <summary>
        /// The key for channels and reliable calls in EndpointCache. ClearProxy releases every
        /// channel registered under this name.
        /// </summary>
        private const string ProxyName = "ConfigurationManagerProxy";
        internal readonly ObjectCache ObjectCache;
        private static volatile Session s_currentSession;
        private static readonly Object s_currentSessionLock = new Object();
        /// <summary>
        /// Starts true so the first failure counts as a transition to unreachable.
        /// </summary>
        private bool _serviceAlive = true;
        private bool _constructed;
        private bool _disposed;
        internal readonly object LockObject = new object();
        private static string s_currentCallbackEndpointBase;
        private static string s_currentSessionEndpoint;
        private static int? s_checkAliveFrequency;
        /// <summary>
        /// Gets and sets whether events should be marshaled into the Sesion creator thread.
        /// The Session must be created on a thread which has a SynchronizationContext (this is 
        /// the publicly visible version of the SynchronizationContext private member variable of Session).
        /// </summary>        
        public bool MarshalEventsToSessionCreatorThread = true;
        private readonly Timer _timerCheckAlive = new Timer();
        private ISynchronizeInvoke _syncInvoke;
        /// <summary>
        /// -1 means no process id has been recorded yet. ForceCheckAlive skips the restart
        /// comparison while it holds this value.
        /// </summary>
        private int _serviceProcessId = -1;
        private ChannelFactory<IConfigurationManager> _factory;
        private TransactionNotificationService _transactionNotificationService;

        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                // Builds the bridge lazily and keeps it. The bridge stays bound to the first
                // SynchronizationContext seen here, even if SynchronizationContext is reassigned
                // later.
                if (MarshalEventsToSessionCreatorThread)
                {
                    if (SynchronizationContext != null && _syncInvoke == null)
                    {
                        _syncInvoke = new SynchronizeInvokeBridge(SynchronizationContext);
                    }

                    return _syncInvoke;
                }

                return null;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Provides access to the shared current (only) sessions instance per AppDomain.
        /// </summary>
        public static Session CurrentSession
        {
            get
            {
                if (s_currentSession == null)
                {
                    lock (s_currentSessionLock)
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

        /// <summary>
        /// Gets and sets the frequency in milliseconds for checking whether the Configuration Manager service is alive
        /// in the session objects. Initializes from Cyretix.As.Oib.Common.Utilities.EndpointHelper.CheckAliveFrequency which
        /// defaults to 5 seconds (5000). Setting it to a value outside of the range [1000 .. (1000 * 60 * 60)] (1 second to 
        /// 1 hour) results in an ArgumentOutOfRangeException being thrown. Changes to this variable will affect sessions
        /// created after the assignment of the new value. 
        /// </summary>
        public static int CheckAliveFrequency
        {
            // The explicit setter value wins. Until one is set, this follows the current
            // EndpointHelper value. A change only takes effect in StartCheckAliveTimer, so a
            // session that is already running keeps its interval.
            get { return s_checkAliveFrequency ?? EndpointHelper.CheckAliveFrequency; }
            set
            {
                // The range is inclusive at both ends. 1000 (one second) and 3600000 (1000 * 60 *
                // 60, one hour) are both accepted, and 999 throws.
                if (value >= 1000 && value <= (1000 * 60 * 60))
                {
                    s_checkAliveFrequency = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be " +
                                                                          "greater or equal to 1 second (1000) " +
                                                                          "and less or equal to 1 hour (3600000).");
                }
            }
        }

        /// <summary>
        /// The value of this property will be used whenever a new Session object is created. Thus 
        /// it must be assigned a value before the session is created. This
        /// is a public way of exposing the internally get/set s_currentCallbackEndpointBase
        /// to component users.
        /// </summary>
        public static string CurrentCallbackEndpointBase
        {
            get { return s_currentCallbackEndpointBase; }
            set
            {
                EndpointHelper.CheckValidEndpointAddress(value);                
                s_currentCallbackEndpointBase = value;
            }
        }

        /// <summary>
        /// Gets the endpoint of the CM service the proxy is currently using.
        /// </summary>
        public string ServiceEndpoint
        {
            get
            {
                try
                {
                    // The null-conditional stops only a null factory. Any exception while reading
                    // the address is swallowed, and the static CurrentSessionEndpoint is returned
                    // instead.
                    if(_factory?.Endpoint.Address != null)
                    {
                        return _factory.Endpoint.Address.ToString();
                    }                    
                }
                catch
                {
                    // nothing to do, just fall through
                }

                return CurrentSessionEndpoint;
            }
        }

        /// <summary>
        /// The value of this property will be used whenever a new Session object is created. Thus 
        /// it must be assigned a value before the session is created. This
        /// is a public way of exposing the internally get/set s_currentSessionEndpoint
        /// to component users.
        /// </summary>
        public static string CurrentSessionEndpoint
        {
            get { return s_currentSessionEndpoint; }
            set
            {
                EndpointHelper.CheckValidEndpointAddress(value);                
                s_currentSessionEndpoint = value;
            }
        }

        /// <inheritdoc cref="ProxyEndpointHelper.ReceiveTimeout"/>
        // ReSharper disable once InconsistentNaming
        public static TimeSpan  ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <inheritdoc cref="ProxyEndpointHelper.OpenTimeout"/>
        // ReSharper disable once InconsistentNaming
        public static TimeSpan  OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        /// <inheritdoc cref="ProxyEndpointHelper.CloseTimeout"/>
        // ReSharper disable once InconsistentNaming
        public static TimeSpan  CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <inheritdoc cref="ProxyEndpointHelper.SendTimeout"/>
        // ReSharper disable once InconsistentNaming
        public static TimeSpan  SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// Gets the callback endpoint the CM Proxy is currently using.
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                try
                {
                    // If there is no notification service, after Dispose or when construction
                    // failed before creating it, this returns null and not
                    // CurrentCallbackEndpointBase. The fallback is reached only when the getter
                    // throws.
                    return _transactionNotificationService?.CallbackEndpoint;
                }
                catch
                {
                    // nothing to do, just fall through
                }

                return CurrentCallbackEndpointBase;
            }
        }

        /// <summary>
        /// Gets the container of types that can be used to resolve instances of IService.
        /// </summary>
        public ServiceLocator ServiceLocator { get; private set; }
        /// <summary>
        /// Gets the name of the instance of the OIB database.
        /// </summary>
        public string DatabaseInstance { get; }
        /// <summary>
        /// Gets the name of the OIB database.
        /// </summary>
        public string DatabaseName { get; }
        /// <summary>
        /// Gets whether the session has been disposed.
        /// </summary>
        internal bool Disposed => _disposed;

        /// <summary>
        /// Gets and sets whether the Configuration Manager service is alive. This is the 
        /// last known state.
        /// </summary>
        public bool IsServiceAlive
        {
            get { return _serviceAlive; }
            set { _serviceAlive = value; }
        }

        /// <summary>
        /// Gets configuration manager configuration data.
        /// </summary>
        public Enterprise Enterprise => LoadFactoryLayout();

        /// <summary>
        /// Gets the Configuration Manager External References Manager configuration.
        /// </summary>
        public ExternalReferencesManager ExternalReferencesManager => GetExternalReferencesManager();

        /// <summary>
        /// Gets and sets the SynchronizationContext, which is used for marshaling events into the GUI thread. If this
        /// is not set, events will be marshaled into a random worker thread.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        /// <summary>
        /// Gets the client status callback endpoint which is currently used on the proxy side.
        /// </summary>
        public string ClientStatusCallbackAddress
        {
            get { return ClientIdManager.CurrentConfigManagerMessageInspector?.ClientStatusCallbackEndpoint; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Notifies interested parties that a property has been updated.
        /// </summary>
        public event PropertyUpdateEvent PropertyUpdate;
        /// <summary>
        /// Notifies interested parties that a new object has been added to a list.
        /// </summary>
        public event ListAddedEvent ListAdded;
        /// <summary>
        /// Notifies interested parties that an object has been removed from a list.
        /// </summary>
        public event ListRemovedEvent ListRemoved;
        /// <summary>
        /// Notifies interested parties that an object's position in a list has been moved.
        /// </summary>
        public event ListMovedEvent ListMoved;
        /// <summary>
        /// Notifies interested parties that an object's position in a list has been swapped with another's.
        /// </summary>
        public event ListSwappedEvent ListSwapped;
        /// <summary>
        /// Notifies interested parties that a list has been cleared.
        /// </summary>
        public event ListClearedEvent ListCleared;
        /// <summary>
        /// Notifies interested parties that a dictionary has been cleared.
        /// </summary>
        public event DictionaryClearedEvent DictionaryCleared;
        /// <summary>
        /// Notifies interested parties that a new object has been added to a dictionary.
        /// </summary>
        public event DictionaryAddedEvent DictionaryAdded;
        /// <summary>
        /// Notifies interested parties that an object has been removed from a dictionary.
        /// </summary>
        public event DictionaryRemovedEvent DictionaryRemoved;
        /// <summary>
        /// Notifies interested parties that a set has been cleared.
        /// </summary>
        public event SetClearedEvent SetCleared;
        /// <summary>
        /// Notifies interested parties that a new object has been added to a set.
        /// </summary>
        public event SetAddedEvent SetAdded;
        /// <summary>
        /// Notifies interested parties that an object has been removed from a set.
        /// </summary>
        public event SetRemovedEvent SetRemoved;
        /// <summary>
        /// Notifies interested parties that a transaction has been committed.
        /// </summary>
        public event TransactionCommitEvent TransactionCommitted;
        /// <summary>
        /// Notifies interested parties that the Configuration Manager service is now not reachable.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;
        /// <summary>
        /// Notifies interested parties that the Configuration Manager service now is reachable again.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;
        /// <summary>
        /// Notifies interested parties that a locally committed transaction has been aborted.
        /// </summary>
        public event LocalTransactionAbortedEvent LocalTransactionAborted;
        /// <summary>
        /// Notifies interested parties that a the local session has been resynchronized with the Configuration Manager service.
        /// </summary>
        public event SessionResynchronizedEvent SessionResynchronized;

        #endregion

        #region Sesion Construction

        private Session()
        {
            try
            {
                _constructed = false;

                // Captures the context of whichever thread first touches CurrentSession. Marshaled
                // events go to that thread, so the first access has to come from the UI thread if
                // handlers need to run there.
                SynchronizationContext = SynchronizationContext.Current;                
                Logger.DoLog("CM Session constructor starting, SynchronizationContext is " + (SynchronizationContext == null ? "not available" : "assigned"));

                // Publishes this instance before the constructor finishes, so calls made during
                // construction (the object cache, the notification service, the layout load) that
                // reach for CurrentSession get this object instead of building a second one
                // through the getter's double-checked lock.
                s_currentSession = this;

                ObjectCache = new ObjectCache(this);

                // Creates the factory before the layout load, because LoadFactoryLayout reaches
                // the service through GetChannel and passes _factory along.
                _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
                ClientIdManager.CurrentConfigManagerMessageInspector?.Initialize(true);
                _transactionNotificationService = new TransactionNotificationService(this);

                // A failure at any step here leaves construction incomplete but not aborted: the
                // session is still built with _serviceAlive false, and DatabaseName and
                // DatabaseInstance stay null. The check-alive timer reinitializes once the service
                // answers.
                try
                {
                    LoadFactoryLayout();
                    _transactionNotificationService.InitializeCallbackService();
                    var channel = GetChannel();

                    var response = EndpointCache.DoReliableCallFactory<GetCMServiceDetailsResponse, IConfigurationManager, GetCMServiceDetailsRequest>(
                        ProxyName,
                        channel.GetCMServiceDetails,
                        new GetCMServiceDetailsRequest(),
                        _factory);

                    DatabaseName = response.DatabaseName;
                    DatabaseInstance = response.DatabaseInstance;
                }
                catch (EndpointNotFoundException epnfe)
                {
                    Logger.DoLog("CM Session constructor found Configuration Manager Service not to be running", Logger.LogLevel.Info, epnfe);
                    _serviceAlive = false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CM Session constructor", Logger.LogLevel.Warn, ex);
                    _serviceAlive = false;
                }

                // Set before the timer starts, because ForceCheckAlive does nothing until this
                // flag is true. The first check-alive call inside StartCheckAliveTimer would
                // otherwise be skipped.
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
                // Stops the callback service whenever the initial contact failed. It is also
                // stopped when the constructor itself throws, because _serviceAlive still holds
                // its initial true only when no service failure was caught.
                if (!_serviceAlive)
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
                Dispose(false);
            }
            catch(Exception e)
            {
                Logger.DoLog("~Session() finalizer", e);
            }
        }

        #region Proxy Class Helper Functions

        /// <summary>
        /// Loads the session layout data if it is not already loaded.
        /// </summary>
        public Enterprise LoadFactoryLayout()
        {
            // Holding LockObject keeps two callers from both seeing a null Enterprise and loading
            // the layout twice. It also serializes the load with ForceCheckAlive, which reloads
            // under the same lock.
            lock (LockObject)
            {
                var lEnterprise = ObjectCache.Enterprise;
                if (lEnterprise != null) 
                    return lEnterprise;

                //still not loaded, try to load it again
                LoadFactoryLayoutInternal();
                // Can still be null if the reload fills the cache with no Enterprise. A service
                // failure throws out of this method instead of returning null.
                return ObjectCache.Enterprise;
            }
        }

        /// <summary>
        /// Gets the external ID manager.  If it is not loaded, requests the CM to load it.
        /// </summary>
        public ExternalReferencesManager GetExternalReferencesManager()
        {
            lock (LockObject)
            {
                var lERM = ObjectCache.ExternalRefsMan;
                if (lERM != null)
                    return lERM;

                //ERM still not loaded, try to load it again.
                LoadFactoryLayoutInternal();
                lERM = ObjectCache.ExternalRefsMan;
                return lERM;
            }
        }

        #endregion

        #region Get Objects

        /// <summary>
        /// Gets a unique object from the Configuration Manager configuration by providing an identification number.
        /// In case the unique object already exists in the internal Configuration Manager factory configuration, 
        /// the unique object is returned without accessing the CM Service or the CM database.
        /// Accessing the CM Service and the databse only happens when the unique object has to be retrieved from the database.
        /// </summary>
        /// <param name="nOID">The unique identification number of the object. This ID is used to uniquely identify the
        /// configuration manager data object. An object can be retrieved from the cached configuration by this ID and 
        /// also the object retrieved from the configuration manager service will have this ID.</param>
        /// <param name="checkUpdates">If set to <c>true</c> will also consider single updates for either correcting the configuration
        /// or retrieving new data.
        /// For example, when a <see cref="ExternalReferencesManager.ExternalReference"/> was renamed, then the new name will only appear
        /// the first time. Use this flag to update the configuration manager configuration.</param>
        /// <returns>The unique configuration manager configuration item which matches the provided ID or <c>null</c>
        /// in case the unique object could not be found in database or configuration cache.</returns>
        public Isa95Base GetObject(int nOID, bool checkUpdates = false)
        {
            // When checkUpdates is false, a cached object is returned without asking the service.
            return ObjectCache.GetIsa95Base(nOID, checkUpdates);
        }

        /// <summary>
        /// Provides a snapshot of all item of Configuration Manager configuration data.
        /// </summary>
        public List<Isa95Base> GetAllObjects()
        {
            return ObjectCache.GetAllIsa95Base();
        }

        /// <summary>
        /// Performs a query of the Configuration Manager configuration data cache based on the custom attribute key.
        /// </summary>
        /// <param name="strCustomAttributeKey">The custom attribute key.</param>
        /// <returns>A list of Configuration Manager configuration items which contain the requested custom attribute key.</returns>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey)
        {
            return GetAllObjects(strCustomAttributeKey, null, ObjectType.None);
        }

        /// <summary>
        /// Performs a query of the Configuration Manager configuration data cache based on the custom attribute key and value.
        /// </summary>
        /// <param name="strCustomAttributeKey">The custom attribute key.</param>
        /// <param name="strCustomAttributeValue">The custom attribute value.</param>
        /// <returns>A list of Configuration Manager configuration items which contain the requested custom attribute key and value.</returns>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue)
        {
            return GetAllObjects(strCustomAttributeKey, strCustomAttributeValue, ObjectType.None);
        }


        /// <summary>
        /// Performs a query of the Configuration Manager configuration data cache based on the custom attribute key, value and the filter type.
        /// </summary>
        /// <param name="strCustomAttributeKey">The custom attribute key.</param>
        /// <param name="strCustomAttributeValue">The custom attribute value.
        /// If <c>null</c> then any value will be accepted as long as the provided custom attribute key matches.</param>
        /// <param name="type">Type of the object to be considered.
        /// If <see cref="ObjectType.None"/> all object types including <see cref="ObjectType.CfgType"/> are checked.</param>
        /// <returns>A list of Configuration Manager configuration items which contain the requested custom attribute key and value
        /// as well as match the object type.</returns>
        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue, ObjectType type)
        {
            var results = from isa in ObjectCache.GetAllIsa95Base()
                          where type == ObjectType.None || isa.ObjectType == type
                          where isa.CustomAttributes.ContainsKey(strCustomAttributeKey)
                          select new { isa, strValue = isa.CustomAttributes[strCustomAttributeKey] } into a
                          where strCustomAttributeValue == null || a.strValue == strCustomAttributeValue
                          select a.isa;

            return results.ToList();
        }

        /// <summary>
        /// Performs a and query of the Configuration Manager configuration data cache based on a dictionary of custom attribute keys and values.
        /// </summary>
        /// <param name="values">A dictionary with custom attribute keys and values. Any Isa95 item which matches <b>all</b>
        /// the key/value combinations will be returned in the function result. The value can be <c>null</c> in which 
        /// case any value will be accepted as long as the provided custom attribute key matches.</param>
        public List<Isa95Base> GetAllObjects(Dictionary<string, string> values)
        {
            var isaObjects = new List<Isa95Base>();

            foreach (Isa95Base isa in ObjectCache.GetAllIsa95Base())
            {
                var checkSuccessful = true;
                // With an empty dictionary nothing can fail, so every cached object is returned. A
                // null dictionary throws.
                foreach (var kvp in values)
                {
                    String value;
                    if (isa.CustomAttributes.ContainsKey(kvp.Key)
                        && (kvp.Value == null
                            || (value = isa.CustomAttributes[kvp.Key]) == kvp.Value))
                    {
                        continue;
                    }


                    checkSuccessful = false;
                    break;
                }

                if (checkSuccessful)
                {
                    isaObjects.Add(isa);
                }
            }

            return isaObjects;
        }

        /// <summary>
        /// Performs a and query of the Configuration Manager configuration data cache based on a dictionary of custom attribute keys and values.
        /// </summary>
        /// <param name="values">A dictionary with custom attribute keys and values. Any Isa95 item which matches <b>all</b>
        /// the key/value combinations will be returned in the function result. The value can be <c>null</c> in which 
        /// case any value will be accepted as long as the provided custom attribute key matches.</param>
        /// <param name="compareValueCaseInvariant">
        /// The equality comparison of the values in the <paramref name="values"/> parameter will be made
        /// invariant to the casing of the strings if set to <c>true</c>. cultural-specific comparison
        /// will be made if set to <c>false</c>.
        /// </param>
        public List<Isa95Base> GetAllObjects(Dictionary<string, string> values, bool compareValueCaseInvariant)
        {
            var isaObjects = new List<Isa95Base>();

            foreach (var isa in ObjectCache.GetAllIsa95Base())
            {
                var checkSuccessful = true;
                foreach (var kvp in values)
                {
                    string value;
                    if (!isa.CustomAttributes.TryGetValue(kvp.Key, out value))
                    {
                        checkSuccessful = false;
                        break;
                    }

                    // A null value in the dictionary only requires the key to be present. A null
                    // attribute value against a non-null requested value fails, because Equals is
                    // called on the requested value.
                    if (kvp.Value == null)
                    {
                        continue;
                    }

                    if (compareValueCaseInvariant)
                    {
                        // Invariant-culture, case-insensitive: "Line1" matches "LINE1". The other
                        // branch uses ordinal, case-sensitive string.Equals.
                        if (!kvp.Value.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                        {
                            checkSuccessful = false;
                            break;
                        }
                    }
                    else if (!kvp.Value.Equals(value))
                    {
                        checkSuccessful = false;
                        break;
                    }
                }

                if (checkSuccessful)
                {
                    isaObjects.Add(isa);
                }
            }


            return isaObjects;
        }      

        /// <summary>
        /// Performs a query of all parent objects of the supplied target Isa95Base Configuration Manager configuration object.
        /// </summary>
        /// <param name="isa">A targeting object to find all of it's parents.</param>
        public List<Isa95Base> GetAllParentObjects(Isa95Base isa)
        {
            var lParents = new List<Isa95Base>();

            // Walks up until Parent is not an Isa95Base. The list runs from nearest parent to root
            // and never includes isa itself. An empty list means isa has no parent of that type.
            Isa95Base base95 = isa.Parent as Isa95Base;
            while (base95 != null)
            {
                lParents.Add(base95);
                base95 = base95.Parent as Isa95Base;
            }

            return lParents;
        }

        /// <summary>
        /// Gets a unique object from the Configuration Manager configuration by providing an identification number.
        /// In case the unique object already exists in the internal Configuration Manager factory configuration, 
        /// the unique object is returned without accessing the CM Service or the CM database.
        /// Accessing the CM Service and the databse only happens when the unique object has to be retrieved from the database.
        /// </summary>
        /// <param name="nOID">The unique identification number of the object. This ID is used to uniquely identify the
        /// configuration manager data object. An object can be retrieved from the cached configuration by this ID and 
        /// also the object retrieved from the configuration manager service will have this ID.</param>
        /// <returns>The unique configuration manager configuration item which matches the provided ID or <c>null</c>
        /// in case the unique object could not be found in database or configuration cache.</returns>
        public PersistBase GetBaseObject(int nOID)
        {
            return ObjectCache.GetPersistBase(nOID, false);
        }

        /// <summary>
        /// Gets a configuration manager configuration object from the cache by request given URN/path.
        /// </summary>
        public PersistBase GetObject(String strPath)
        {
            return ObjectCache.GetIsaPath(strPath);
        }

        /// <summary>
        /// Gets a list of objects which matches the provided object information.
        /// </summary>
        /// <param name="strName">Name of the objects to return.</param>
        /// <param name="type">Type of the objects.</param>
        public List<PersistBase> GetObjects(String strName, ObjectType type)
        {
            return ObjectCache.GetIsa95BaseObjectsWithNameAndType(strName, type);
        }

        /// <summary>
        /// Provides a snapshot of all item of Configuration Manager configuration data.
        /// </summary>
        public List<PersistBase> GetAllBaseObjects()
        {
            return ObjectCache.GetAllPersistBase();
        }

        /// <summary>
        /// Gets a <c>List&lt;Isa95Base&gt;</c> of all the ISA95 base objects that are children of the given <c>Isa95Base</c>.
        /// </summary>
        /// <param name="isa">The <c>Isa95Base</c> to query the list of children.</param>
        public List<Isa95Base> GetAllChildObjects(Isa95Base isa)
        {
            var lst = new List<Isa95Base>();
            // The result starts with isa itself, followed by its descendants depth first. A type
            // not handled by the dispatch below gives an empty list.
            GetTree(isa, lst);
            return lst;
        }

        #endregion

        #region Check alive

        /// <summary>
        /// Checks whether the Configuration Manager Service is currently alive. This function checks
        /// the global timer as well as the current availability which should be the same. If it is not
        /// currently alive, re-try will be started to check to see whether the service is available again.
        /// </summary>    
        /// <remarks>
        /// This function blocks a few seconds in case no responses from the Configuration Manager Service 
        /// is received.
        /// </remarks>
        public bool CheckAlive()
        {
            return ForceCheckAlive();
        }

        #endregion

        #region Internal

        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceReconnectEvent: " + strComment);
                // Raises the event on its own background thread and does not block on it. The
                // caller holds LockObject, and a handler that goes through
                // SynchronizationContext.Send to a UI thread that is itself waiting on the session
                // would otherwise block forever. Being a background thread, it does not keep the
                // process alive.
                var thread = new Thread(FireServiceReconnect);
                thread.IsBackground = true;
                thread.Start(strComment);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void Resync()
        {
            Logger.DoLog("Session:Resync called.");

            // Unlike Reinitialize, this neither stops nor restarts the callback service, and it
            // does not take LockObject.
            LoadFactoryLayoutInternal();

            FireSessionResynchronized();

            Logger.DoLog("Session:Resync finished.");
        }

        internal bool ForceCheckAlive()
        {
            // Until the constructor sets _constructed, and again once Dispose clears it, the
            // service is not contacted, and the last known _serviceAlive is returned unchanged.
            if (_constructed)
            {
                lock (LockObject)
                {
                    if (_transactionNotificationService == null)
                    {
                        return false;
                    }

                    try
                    {
                        Logger.DoLog("CM Proxy: Calling CheckAlive2()");
                        // Call a simple function on the service
                        var processId = _transactionNotificationService.CheckAlive2();
                        Logger.DoLog("CM Proxy: CheckAlive2(): Got OIB Core service process ID: " + processId);

                        // Either case one or two requires us to resynchronize to 
                        // ensure that we have any changes that were missed because the OIB Core service was down.                        
                        if (processId == -1)
                        {
                            Reinitialize();
                            FireServiceReconnectEvent(
                                "The OIB Core service told us to resynchronize since updates could not be delivered to this CM Proxy client.");
                            _serviceAlive = true;
                        }
                        else if (!_serviceAlive)
                        {
                            // Case 1: The service was unreachable before and is reachable again,
                            // so we need to Resync with the service to get all updates and the 
                            // new process ID.                            
                            Reinitialize();
                            FireServiceReconnectEvent("The CM proxy just reconnected after a disconnect was detected.");
                            _serviceAlive = true;
                        }
                        else if (processId != _serviceProcessId && _serviceProcessId != -1)
                        {
                            // Case 2: Do a Re-Sync if the OIB Core Service's process ID has changed.
                            Logger.DoLog("CM Proxy: CheckAlive2(): A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, processId);

                            // Guards the unreachable event. That keeps a restart that was never
                            // seen as a disconnect reported as one unreachable event followed by
                            // one reconnect, so no unreachable event is raised twice.
                            if (_serviceAlive)
                            {
                                FireServiceUnreachableEvent(
                                    string.Format(
                                        "A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}",
                                        _serviceProcessId,
                                        processId));
                            }

                            Reinitialize();
                            FireServiceReconnectEvent(
                                string.Format("A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}",
                                              _serviceProcessId, processId));
                            _serviceAlive = true;
                        }

                        // Records the id on every successful check, including the branches that do
                        // nothing, so the next check compares against the most recent process.
                        _serviceProcessId = processId;
                    }
                    catch (Exception e)
                    {
                        // A CommunicationException that wraps a SocketException is handled as a
                        // service restart. The session reinitializes and calls the service again
                        // right away instead of waiting for the next timer tick. If that retry
                        // fails too, the branch falls back to marking the service down.
                        if (e is CommunicationException && e.InnerException is System.Net.Sockets.SocketException)
                        {
                            try
                            {
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent(string.Format("A new OIB Core service process has started 2. Old ID: {0}.", _serviceProcessId));
                                }

                                Reinitialize();

                                // Reconnect to the service.
                                var oldProcessId = _serviceProcessId;
                                // Reads the new process id straight after reinitializing, so the
                                // following timer check does not see a changed id and
                                // resynchronize a second time.
                                _serviceProcessId = _transactionNotificationService.CheckAlive2();
                                _serviceAlive = true;
                                FireServiceReconnectEvent(
                                    string.Format("A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldProcessId, _serviceProcessId));
                                Logger.DoLog(string.Format("CM Proxy: CheckAlive2(): A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldProcessId, _serviceProcessId));
                            }
                            catch (Exception ce)
                            {
                                Logger.DoLog("CM Proxy: CheckAlive2() got exception 1: " + ce, Logger.LogLevel.Warn);
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent("CheckAlive2() got exception 1:" + ce);
                                }
                                _serviceAlive = false;
                                ClearProxy();
                            }
                        }
                        else if (e is EndpointNotFoundException)
                        {
                            Logger.DoLog("CM Proxy: CheckAlive2() found OIB Core service not to be running: " + e, Logger.LogLevel.Info);
                            // The unreachable event is raised only when the state changes from
                            // alive to not alive. Repeated failed checks while the service stays
                            // down raise no further events.
                            if (_serviceAlive)
                            {
                                FireServiceUnreachableEvent("CheckAlive2() found OIB Core service not to be running:" + e);
                            }

                            _serviceAlive = false;
                            // Releases the cached channels so the next call builds new ones and
                            // does not reuse a faulted channel.
                            ClearProxy();
                        }
                        else
                        {
                            Logger.DoLog("CM Proxy: CheckAlive2() got exception 2: " + e, Logger.LogLevel.Warn);
                            if (_serviceAlive)
                            {
                                FireServiceUnreachableEvent("CheckAlive2() got exception 2: " + e);
                            }
                            _serviceAlive = false;
                            ClearProxy();
                        }
                    }
                }
            }

            // Read outside the lock, so a caller that races a check in progress can get the value
            // from before that check.
            return _serviceAlive;
        }

        #endregion

        #region PrivateMethods

        internal void ClearProxy()
        {
            // Gives open channels up to one second to close before they are released.
            EndpointCache.ReleaseAllChannels(ProxyName, TimeSpan.FromSeconds(1));
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);
                // Runs on a separate background thread for the same reason as
                // FireServiceReconnectEvent: ForceCheckAlive calls this while holding LockObject.
                // Because of that, the order in which a reconnect and an unreachable event reach
                // handlers is not guaranteed.
                var thread = new Thread(FireServiceUnreachable);
                thread.IsBackground = true;
                thread.Start(strComment);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void LoadFactoryLayoutInternal()
        {
            var lCfgManager = LoadCMInternal();
            ObjectCache.RepopulateObjectCache(lCfgManager);
        }

        internal void FireSessionResynchronized()
        {
            try
            {
                if (SessionResynchronized != null)
                {

                    Logger.DoLog("FireSessionResynchronized() called");

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => SessionResynchronized(this);


                        // Send, not Post: the resync and its log line wait until the handlers have
                        // finished on the creator thread.
                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        SessionResynchronized(this);
                    }

                    Logger.DoLog("FireSessionResynchronized() finished");
                }
            }
            catch (ThreadAbortException tae)
            {
                Logger.DoLog("FireSessionResynchronized callback got ThreadAbortException: " + tae);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSessionResynchronized callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal IConfigurationManager GetChannel()
        {
            // Passes the existing factory back in, so the helper can reuse it or replace it.
            // _factory is overwritten on each call, so ServiceEndpoint reports the most recent
            // one.
            _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
            
            var channel = EndpointCache.GetChannel<IConfigurationManager>(
                ProxyName,
                _factory,
                Logger.LogLevel.Warn);

            return channel;
        }

        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("FirePropertyUpdate({0}) called", args);

                    // Marshals to the creator thread only when a context was captured at
                    // construction and marshaling is turned on. Otherwise handlers run on the
                    // thread that delivered the notification. Every Fire method below repeats this
                    // pattern, and each catch logs a handler's exception without passing it on.
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => PropertyUpdate(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        PropertyUpdate(this, args);
                    }

                    Logger.DoLog("FirePropertyUpdate() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PropertyUpdate callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("FireListAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ListAdded(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ListAdded(this, args);
                    }

                    Logger.DoLog("FireListAdded() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ListAdded callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("FireListRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ListRemoved(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ListRemoved(this, args);
                    }

                    Logger.DoLog("FireListRemoved() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ListRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireListMoved(ListMovedArgs args)
        {
            try
            {
                if (ListMoved != null)
                {
                    Logger.DoLog("FireListMoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ListMoved(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ListMoved(this, args);
                    }

                    Logger.DoLog("FireListMoved() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ListMoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireListSwapped(ListSwappedArgs args)
        {
            try
            {
                if (ListSwapped != null)
                {
                    Logger.DoLog("FireListSwapped({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ListSwapped(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ListSwapped(this, args);
                    }

                    Logger.DoLog("FireListSwapped() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ListSwapped callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireListCleared(ListClearedArgs args)
        {
            try
            {
                if (ListCleared != null)
                {
                    Logger.DoLog("FireListCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ListCleared(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ListCleared(this, args);
                    }

                    Logger.DoLog("FireListCleared() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ListCleared callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireDictionaryCleared(DictionaryClearedArgs args)
        {
            try
            {
                if (DictionaryCleared != null)
                {
                    Logger.DoLog("FireDictionaryCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => DictionaryCleared(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        DictionaryCleared(this, args);
                    }

                    Logger.DoLog("FireDictionaryCleared() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("DictionaryCleared callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireDictionaryAdded(DictionaryAddedArgs args)
        {
            try
            {
                if (DictionaryAdded != null)
                {
                    Logger.DoLog("FireDictionaryAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => DictionaryAdded(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        DictionaryAdded(this, args);
                    }

                    Logger.DoLog("FireDictionaryAdded() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("DictionaryAdded callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireDictionaryRemoved(DictionaryRemovedArgs args)
        {
            try
            {
                if (DictionaryRemoved != null)
                {
                    Logger.DoLog("FireDictionaryRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => DictionaryRemoved(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        DictionaryRemoved(this, args);
                    }

                    Logger.DoLog("FireDictionaryRemoved() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("DictionaryRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("FireTransactionCommitted({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => TransactionCommitted(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        TransactionCommitted(this, args);
                    }

                    Logger.DoLog("FireTransactionCommitted() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TransactionCommitted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireLocalTransactionAborted()
        {
            try
            {
                // Unlike the other Fire methods, this one always invokes handlers on the calling
                // thread. It ignores SynchronizationContext and
                // MarshalEventsToSessionCreatorThread.
                LocalTransactionAborted?.Invoke(this);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LocalTransactionAborted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireSetCleared(SetClearedArgs args)
        {
            try
            {
                if (SetCleared != null)
                {
                    Logger.DoLog("FireSetCleared({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => SetCleared(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        SetCleared(this, args);
                    }

                    Logger.DoLog("FireSetCleared() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SetCleared callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireSetRemoved(SetRemovedArgs args)
        {
            try
            {
                if (SetRemoved != null)
                {
                    Logger.DoLog("FireSetRemoved({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => SetRemoved(this, args);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        SetRemoved(this, args);
                    }

                    Logger.DoLog("FireSetRemoved() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SetRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireSetAdded(SetAddedArgs args)
        {
            try
            {
                if (SetAdded != null)
                {
                    Logger.DoLog("FireSetAdded({0}) called", args);

                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => SetAdded(this, args);


                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        SetAdded(this, args);
                    }

                    Logger.DoLog("FireSetAdded() finished");
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SetAdded callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        private ConfigurationManager LoadCMInternal()
        {
            var channel = GetChannel();
            return EndpointCache.DoReliableCallFactory<ConfigurationManager, IConfigurationManager>(
                ProxyName,
                channel.LoadNi,
                _factory);
        }

        /// <summary>
        /// Dispatches on the runtime type to the typed overloads. Each type is tested before the
        /// next, so a subtype of an earlier type would be handled by that earlier overload.
        /// </summary>
        private static void GetTree(Isa95Base isa, List<Isa95Base> list)
        {
            Enterprise enterprise = isa as Enterprise;
            if (enterprise != null)
            {
                GetTree(enterprise, list);
                return;
            }

            Site site = isa as Site;
            if (site != null)
            {
                GetTree(site, list);
                return;
            }

            Area area = isa as Area;
            if (area != null)
            {
                GetTree(area, list);
                return;
            }

            ProductionLine line = isa as ProductionLine;
            if (line != null)
            {
                GetTree(line, list);
                return;
            }

            WorkCell workCell = isa as WorkCell;
            if (workCell != null)
            {
                GetTree(workCell, list);
                return;
            }

            StorageZone storageZone = isa as StorageZone;
            if (storageZone != null)
            {
                GetTree(storageZone, list);
                return;
            }

            StorageUnit storageUnit = isa as StorageUnit;
            if (storageUnit != null)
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

        /// <summary>
        /// Children are added in a fixed order: areas, then lines, then work cells. Each subtree is
        /// complete before the next child starts.
        /// </summary>
        private static void GetTree(Site site, List<Isa95Base> list)
        {
            list.Add(site);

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

            // Recurses with no depth limit or visited set. The walk depends on SubWorkCells
            // forming a tree.
            foreach (WorkCell wc in workCell.SubWorkCells)
            {
                GetTree(wc, list);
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

            foreach (StorageZone storageZone in area.StorageZones)
            {
                GetTree(storageZone, list);
            }
        }

        private static void GetTree(StorageZone storageZone, List<Isa95Base> list)
        {
            list.Add(storageZone);

            foreach (StorageUnit storageUnit in storageZone.StorageUnits)
            {
                GetTree(storageUnit, list);
            }
        }

        private static void GetTree(StorageUnit storageUnit, List<Isa95Base> list)
        {
            list.Add(storageUnit);
        }

        #endregion

        #region Client Update Checker

        private void StartCheckAliveTimer()
        {
            _timerCheckAlive.Interval = CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // Runs the first check synchronously on the constructing thread and not on the timer.
            // The handler's finally block is what enables the timer, so the periodic checks start
            // only after this first call returns.
            timerCheckAlive_OnElapsed(null, null);
        }

        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disables the timer for the duration of the check. A check can block for seconds
                // and reinitialize the whole cache, and System.Timers.Timer would otherwise raise
                // Elapsed again on another pool thread while this one is still running.
                _timerCheckAlive.Enabled = false;

                ForceCheckAlive();
            }
            finally
            {
                // Re-enables the timer even when ForceCheckAlive throws, so one failure cannot
                // stop the periodic checks. After Dispose this also turns the timer back on if a
                // check was still in progress when Dispose disabled it.
                _timerCheckAlive.Enabled = true;
            }
        }

        /// <summary>
        /// Order matters here. Callbacks are stopped before the cache is reloaded, so no
        /// notification gets applied to a cache that is being replaced. The callback service and
        /// the message inspector are restarted only after the fresh layout is in place. Callers
        /// hold LockObject while this runs.
        /// </summary>
        private void Reinitialize()
        {
            Logger.DoLog("Session:Reinitialize called.");

            // _transactionNotificationService is dereferenced with no null check, unlike the
            // constructor. ForceCheckAlive returns early when the service is null, so that path
            // reaches this line only with a service that exists.
            _transactionNotificationService.Stop();

            LoadFactoryLayoutInternal();

            _transactionNotificationService.InitializeCallbackService();
            ClientIdManager.CurrentConfigManagerMessageInspector?.Restart(true);

            Logger.DoLog("Session:Reinitialize finished.");
        }

        #endregion

        #region Notifications

        private void FireServiceUnreachable(object param)
        {
            try
            {
                string strComment = (string)param;

                if (ServiceUnreachable != null)
                {
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + tae);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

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
                        SendOrPostCallback sendOrPostCallbackDelegate =
                            a => ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);

                        SynchronizationContext.Send(sendOrPostCallbackDelegate, null);
                    }
                    else
                    {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }

                    Logger.DoLog("FireServiceReconnect() finished");
                }
            }
            catch (ThreadAbortException tae)
            {
                Logger.DoLog("FireServiceReconnect callback got ThreadAbortException: " + tae);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnect callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the Session
        /// </summary>
        public void Dispose()
        {
            // Ordering: _constructed is cleared first, so a timer tick that races the teardown
            // finds ForceCheckAlive inert. _disposed is set only after teardown, so a second
            // concurrent call can run Dispose(true) again.
            if (!_disposed)
            {
                _constructed = false;
                Dispose(true);
                _disposed = true;
            }
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Also runs from the finalizer, with bDisposing false. In that case the same managed
        /// teardown runs, including clearing the static current session, and GC.SuppressFinalize is
        /// skipped. Every exception is logged and swallowed.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            try
            {
                Logger.DoLog("Session.Dispose({0}) called", bDisposing);
                _transactionNotificationService?.Stop();
                _transactionNotificationService?.Dispose();
                _transactionNotificationService = null;

                // Always true here because the field is readonly and set at declaration.
                if (_timerCheckAlive != null)
                {
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                }

                ObjectCache.Dispose();

                ClientIdManager.ResetCurrentConfigurationManagerMessageInspector();
                // Clears the singleton so the next CurrentSession access builds a new session with
                // the static endpoint settings in effect at that time.
                s_currentSession = null;

                ClearProxy();
                // Cleared after ClearProxy, which releases channels by proxy name and does not use
                // the factory. Event handlers that still run afterwards and read _factory will
                // fail.
                _factory = null;
                ServiceLocator?.DisposeInternal();
                ServiceLocator = null;
                if (bDisposing)
                {
                    GC.SuppressFinalize(this);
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
