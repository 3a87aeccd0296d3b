/*
 * Keeps one process-wide client session to the configuration manager service. The session holds a
 * local object cache of the loaded layout and raises change and connection events to subscribers.
 * The private constructor runs on the first read of CurrentSession. It builds the object cache,
 * the channel factory and the callback notification service, loads the layout, reads the database
 * details and then starts the check-alive timer. ForceCheckAlive asks the callback service for the
 * service process ID and compares it with the last one seen. When that ID changes, when the
 * service asks for a resync, or when a broken connection recovers, it runs Reinitialize and raises
 * unreachable or reconnect events on background threads. Most Fire methods post to the
 * SynchronizationContext captured at construction when marshalling is on, and otherwise invoke
 * handlers directly. The static settings for endpoints, timeouts and certificates feed helper
 * classes that the constructor and GetChannel read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IdentityModel.Selectors;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Interfaces;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.LogSupport;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Net.Sockets;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
    /// <summary>
    /// This is the session object that is returned by the static CurrentSession property of the Session class.
    /// </summary>
    [Serializable]
    public class Session : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Still read by the MarshalEventsToSessionCreatorThreadStatic getter, so setting it to
        /// false on the current session turns marshalling off even while the static flag stays
        /// true.
        /// </summary>
        [Obsolete("Please use the static property Session.MarshalEventsToSessionCreatorThreadStatic instead before creating the session")]
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Every Fire method and SynchronizeInvokeObject read this at the moment an event is
        /// raised, so changing it affects only later events.
        /// </summary>
        public static bool MarshalEventsToSessionCreatorThreadStatic
        {
            get
            {
                // Returns true only when the static flag is true and either no session exists yet
                // or the current session's instance field is true. For example, static true with
                // the instance field false gives false, and static false always gives false.
                if (!s_marshalEventsToSessionCreatorThreadStatic || (s_currentSession != null && !s_currentSession.MarshalEventsToSessionCreatorThread))
                {
                    return false;
                }
                
                return s_marshalEventsToSessionCreatorThreadStatic;
            }

            // The setter changes only the static flag; the instance field is left as it is.
            set { s_marshalEventsToSessionCreatorThreadStatic = value; }
        }

        /// <summary>
        /// Its Interval and Elapsed handler are set only in StartCheckAliveTimer; Dispose disables
        /// it and detaches the handler.
        /// </summary>
        private readonly Timer _timerCheckAlive = new Timer();

        /// <summary>
        /// Filled in the constructor with this session as owner. Every query method reads from it,
        /// LoadFactoryLayoutInternal repopulates it, and Dispose disposes it.
        /// </summary>
        internal readonly ObjectCache ObjectCache;

        /// <summary>
        /// Volatile so the unlocked first check in CurrentSession sees writes made by other
        /// threads. The constructor assigns it, the constructor's outer catch clears it when
        /// construction fails, and Dispose clears it.
        /// </summary>
        private static volatile Session s_currentSession;
        /// <summary>
        /// Serialises creation in CurrentSession and the read in SessionInstanceSet.
        /// </summary>
        private static readonly object CurrentSessionLock = new object();

        /// <summary>
        /// Defaults to true, so events are marshalled to the creating thread's context unless this
        /// is turned off.
        /// </summary>
        private static volatile bool s_marshalEventsToSessionCreatorThreadStatic = true;

        /// <summary>
        /// Plain static storage behind the configuration properties below; these values outlive any
        /// one session instance.
        /// </summary>
        private static string s_currentCallbackEndpointBase;
        private static string s_currentGatewayComputer;
        private static int s_currentCallbackGatewayPort;
        private static string s_currentSessionEndpoint;
        /// <summary>
        /// Null means unset, in which case CheckAliveFrequency falls back to
        /// EndpointHelper.CheckAliveFrequency.
        /// </summary>
        private static int? s_checkAliveFrequency;

        /// <summary>
        /// False until the constructor's service-dependent steps have run. ForceCheckAlive and the
        /// timer handler skip their work while it is false, and Dispose sets it back to false
        /// before tearing down.
        /// </summary>
        private volatile bool _constructed;
        /// <summary>
        /// Set only by the public Dispose, after Dispose(true) has returned; the finalizer path
        /// never sets it.
        /// </summary>
        private volatile bool _disposed;

        /// <summary>
        /// Starts true. The unreachable event is raised only while this is true and the reconnect
        /// paths set it back to true, so one outage normally raises one unreachable event followed
        /// by one reconnect.
        /// </summary>
        private bool _serviceAlive = true;
        /// <summary>
        /// Guards layout loading, channel creation and the whole of ForceCheckAlive. Monitor locks
        /// are re-entrant, so GetChannel can take it again on a thread that already holds it.
        /// </summary>
        internal readonly object LockObject = new object();

        /// <summary>
        /// Bridge created lazily by SynchronizeInvokeObject and then reused.
        /// </summary>
        private ISynchronizeInvoke _syncInvoke;
        /// <summary>
        /// Replaced on every GetChannel call with whatever ProxyEndpointHelper returns for the
        /// previous factory; set to null in Dispose.
        /// </summary>
        private ChannelFactory<IConfigurationManager> _factory;
        /// <summary>
        /// Last process ID reported by CheckAlive2; -1 means none known yet or a resync was
        /// requested.
        /// </summary>
        private int _serviceProcessId = -1;
        /// <summary>
        /// Receives callbacks from the service and answers CheckAlive2. It is stopped whenever the
        /// service is found not alive and set to null in Dispose.
        /// </summary>
        private TransactionNotificationService _transactionNotificationService;

        /// <summary>
        /// The current session instance if one has been created, or else null.
        /// </summary>
        public static Session SessionInstanceSet
        {
            // Unlike CurrentSession, this never creates a session, so it can be used to test for
            // one without connecting.
            get
            {
                lock (CurrentSessionLock)
                {
                    return s_currentSession;
                }
            }
        }

        /// <summary>
        /// The current session instance; it is created on first access.
        /// </summary>
        public static Session CurrentSession
        {
            get
            {
                // First check without the lock keeps reads cheap once the session exists.
                if (s_currentSession == null)
                {
                    lock (CurrentSessionLock)
                    {
                        // Second check inside the lock stops two racing threads from both
                        // constructing a session.
                        if (s_currentSession == null)
                        {
                            // If the constructor throws, its outer catch has already reset the
                            // field to null, so the next read tries construction again.
                            s_currentSession = new Session();
                        }
                    }
                }
                return s_currentSession;
            }
        }

        /// <summary>
        /// The CheckAliveFrequency is the frequency in milliseconds to check whether we are still connected to the CM service.
        /// It defines how often the CM proxies checks, whether the CM service is still running or whether we got reconnected.
        /// You should be careful to set a too low value since the CM service reserves ressources for each client registered.
        /// </summary>
        public static int CheckAliveFrequency
        {
            // Example: never set gives the EndpointHelper default, and after setting 5000 it
            // returns 5000.
            get { return s_checkAliveFrequency != null ? (int)s_checkAliveFrequency : EndpointHelper.CheckAliveFrequency; }
            set
            {
                // Inclusive range from 1000 to 3600000 milliseconds: 1000 is accepted and 999
                // throws. The timer interval is read only when a session starts its timer, so a
                // later change does not alter a running session.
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

        /// <summary>
        /// Determines, whether we use secure endpoints with or without encryption. Before you set this to true, you must add certificates for authentication to ProxyEndpointHelper.ClientCertificate[StoreLocation| X509FindType|StoreName| FindValue]
        /// </summary>
        public static bool UseSecureEndpoints
        {
            // The value lives in ProxyEndpointHelper, so it is shared with everything else that
            // uses that helper.
            get { return ProxyEndpointHelper.UseSecureEndpoints; }
            set { ProxyEndpointHelper.UseSecureEndpoints = value; }
        }

        /// <summary>
        /// The endpoint for reverse (callback) communication. This should be endpoint.net.msmq://localhost/private/cyretix_dltq_configuration_manager_status_q_callback or endpoint.net.tcp://computer_name:45101/oib/configuration_manager_proxy_callback with computer_name being the name than can be resolved on the server.
        /// </summary>
        public static string CurrentCallbackEndpointBase
        {
            get { return s_currentCallbackEndpointBase; }
            set
            {
                // The check runs before the assignment, so if it throws, the previous endpoint is
                // kept.
                EndpointHelper.CheckValidEndpointAddress(value);
                s_currentCallbackEndpointBase = value;
            }
        }

        /// <summary>
        /// The computer name (or IP number) of the gateway host used to connect to the CM service. It is used (in addition to CurrentCallbackGatewayPort) as route through replacement mechanism as a way of automatically connecting to servers at remote headquarters or customer sites which do not accept inbound connections by creating an outbound connection from the CM client. In this case, CurrentGatewayComputer and CurrentCallbackGatewayPort are set to name and port number of the TCP Gateway Service and the callback endpoint and session must also be set and the services endpoint and CurrentCallbackEndpointBase property must point to this gateway host machine.
        /// </summary>
        public static string CurrentGatewayComputer
        {
            // Stored without any validation, unlike the two endpoint setters.
            get { return s_currentGatewayComputer; }
            set { s_currentGatewayComputer = value; }
        }

        /// <summary>
        /// The callback port number for connecting using route through replacement mechanism as a way of automatically connecting to servers at remote headquarters or customer sites which do not accept inbound connections by creating an outbound connection from the CM client. Please also set CurrentGatewayComputer and make sure to manually set CurrentCallbackEndpointBase and CurrentSessionEndpoint too.
        /// </summary>
        public static int CurrentCallbackGatewayPort
        {
            // Stored without range checking; zero is the default when never set.
            get { return s_currentCallbackGatewayPort; }
            set { s_currentCallbackGatewayPort = value; }
        }

        /// <summary>
        /// The endpoint at which to reach the CM service for calls from the proxy to the service. E.g. net.msmq://localhost.
        /// </summary>
        public static string CurrentSessionEndpoint
        {
            get { return s_currentSessionEndpoint; }
            set
            {
                // As with the callback base, a rejected value leaves the stored endpoint
                // unchanged.
                EndpointHelper.CheckValidEndpointAddress(value);

                s_currentSessionEndpoint = value;
            }
        }

        /// <summary>
        /// This and the timeout properties below only forward to ProxyEndpointHelper; ToString
        /// reports the current values.
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }
        /// <summary>
        /// Forwarded like the timeouts; this class itself never reads it.
        /// </summary>
        public static TimeSpan KeepAliveFrequency
        {
            get { return ProxyEndpointHelper.KeepAliveFrequency; }
            set { ProxyEndpointHelper.KeepAliveFrequency = value; }
        }

        /// <summary>
        /// The endpoint the CM proxy currently uses to reach the service
        /// </summary>
        public string ServiceEndpoint
        {
            get
            {
                try
                {
                    // Prefers the address of the live factory. After Dispose the factory is null,
                    // so the configured static endpoint is returned instead.
                    if (_factory?.Endpoint.Address != null)
                    {
                        return _factory.Endpoint.Address.ToString();
                    }
                }
                catch
                {
                }
                // Also reached when reading the factory's address throws, because the empty catch
                // swallows the exception.
                return CurrentSessionEndpoint;
            }
        }

        /// <summary>
        /// The callback of endpoint currently used
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                try
                {
                    // The null-conditional returns null, not the fallback, when the notification
                    // service is missing, for example after Dispose; the configured base is
                    // returned only when reading the property throws.
                    return _transactionNotificationService?.CallbackEndpoint;
                }
                catch
                {
                }
                return CurrentCallbackEndpointBase;
            }
        }

        /// <summary>
        /// Notification when a monitored object changes.
        /// </summary>
        public event PropertyUpdateEvent PropertyUpdate;

        /// <summary>
        /// Notification when an item is added to a list property.
        /// </summary>
        public event ListAddedEvent ListAdded;

        /// <summary>
        /// Notification when an item is removed from a list.
        /// </summary>
        public event ListRemovedEvent ListRemoved;

        /// <summary>
        /// Notification when an item is about to be removed from a list.
        /// </summary>
        public event ListRemovingEvent ListRemoving;

        /// <summary>
        /// Notification when an item is moved in a list.
        /// </summary>
        public event ListMovedEvent ListMoved;

        /// <summary>
        /// Notification when an item is swapped in a list.
        /// </summary>
        public event ListSwappedEvent ListSwapped;

        /// <summary>
        /// Notification when a list is cleared.
        /// </summary>
        public event ListClearedEvent ListCleared;

        /// <summary>
        /// Notification when a dictionary is cleared.
        /// </summary>
        public event DictionaryClearedEvent DictionaryCleared;

        /// <summary>
        /// Notification when a dictionary item is added.
        /// </summary>
        public event DictionaryAddedEvent DictionaryAdded;

        /// <summary>
        /// Notification when a dictionary item is removed.
        /// </summary>
        public event DictionaryRemovedEvent DictionaryRemoved;

        /// <summary>
        /// Notification when a set is cleared.
        /// </summary>
        public event SetClearedEvent SetCleared;

        /// <summary>
        /// Notification when a set item is added.
        /// </summary>
        public event SetAddedEvent SetAdded;

        /// <summary>
        /// Notification when a set item is removed.
        /// </summary>
        public event SetRemovedEvent SetRemoved;

        /// <summary>
        /// Notification when a transaction is committed.
        /// </summary>
        public event TransactionCommitEvent TransactionCommitted;

        /// <summary>
        /// Notification when a service is unreachable.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;
        /// <summary>
        /// Notification when a service is reconnected.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Notification when a locally committed transaction is aborted.
        /// </summary>
        public event LocalTransactionAbortedEvent LocalTransactionAborted;

        /// <summary>
        /// Notification when a session is resynchronized.
        /// </summary>
        public event SessionResynchronizedEvent SessionResynchronized;

        /// <summary>
        /// Notification when a session is disposed.
        /// </summary>
        public event SessionDisposedEvent SessionDisposed;

        /// <summary>
        /// Created in the constructor and set to null in Dispose, so it is null after disposal.
        /// </summary>
        public ServiceLocator ServiceLocator { get; private set; }

        /// <summary>
        /// Set once in the constructor from the GetCMServiceDetails reply; both stay null if the
        /// service was unreachable during construction.
        /// </summary>
        public string DatabaseInstance { get; }
        public string DatabaseName { get; }

        public bool IsServiceAlive
        {
            get
            {
                // Last state recorded by ForceCheckAlive or the constructor; reading it does not
                // contact the service.
                return _serviceAlive;
            }
            set
            {
            }
        }

        internal bool Disposed
        {
            // Internal view of the volatile flag, true only after a completed public Dispose.
            get { return _disposed; }
        }

        public Enterprise Enterprise
        {
            // May call the service and block if the layout is not cached yet.
            get { return LoadFactoryLayout(); }
        }

        public ExternalReferencesManager ExternalReferencesManager
        {
            // Same lazy loading as Enterprise; a cache miss reloads the whole layout.
            get { return GetExternalReferencesManager(); }
        }

        /// <summary>
        /// Captured from the creating thread in the constructor. It can be replaced later, and the
        /// Fire methods read it each time an event is raised.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                // Returns null when marshalling is off, or when marshalling is on but no context
                // was ever available.
                if (MarshalEventsToSessionCreatorThreadStatic)
                {
                    // The bridge is built once; if SynchronizationContext is replaced afterwards,
                    // the cached bridge still wraps the earlier context.
                    if (SynchronizationContext != null && _syncInvoke == null)
                    {
                        _syncInvoke = new SynchronizeInvokeBridge(SynchronizationContext);
                    }
                    return _syncInvoke;
                }
                return null;
            }
        }

        /// <summary>
        /// Null when no message inspector is registered with ClientIdManager.
        /// </summary>
        public string ClientStatusCallbackAddress => ClientIdManager.CurrentConfigManagerMessageInspector?.ClientStatusCallbackEndpoint;

        private Session()
        {
            try
            {
                _constructed = false;
                // Null on threads without a context, such as plain or thread-pool threads; events
                // are then raised directly on whichever thread fires them.
                SynchronizationContext = SynchronizationContext.Current;
                Logger.DoLog("CM Session constructor starting, SynchronizationContext is " + (SynchronizationContext == null ? "not available" : "assigned"));

                // Publishing the instance before the inner steps means any CurrentSession read
                // made during those steps returns this instance instead of starting a second
                // construction.
                s_currentSession = this;
                ObjectCache = new ObjectCache(this);
                // The same factory call that GetChannel makes, here with no previous factory; a
                // failure here escapes the inner try and aborts construction.
                _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
                EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                // A fresh client ID is requested before any call to the service is made.
                ClientIdManager.CurrentConfigManagerMessageInspector?.Initialize(/*wantToGenerateNewClientId*/true);
                _transactionNotificationService = new TransactionNotificationService(this);
                ServiceLocator = new ServiceLocator(this);

                // Failures from here on do not abort construction. The session is still returned,
                // marked not alive, and the first check-alive pass tries to reconnect through
                // Reinitialize.
                try
                {
                    LoadFactoryLayout();
                    _transactionNotificationService.InitializeCallbackService();

                    IConfigurationManager srv = GetChannel();
                    // The reliable call wrapper uses the same endpoint cache key as GetChannel and
                    // ClearProxy.
                    GetCMServiceDetailsResponse res = EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy", srv.GetCMServiceDetails, new GetCMServiceDetailsRequest(), _factory);
                    DatabaseName = res.DatabaseName;
                    DatabaseInstance = res.DatabaseInstance;

                    // Case-insensitive substring test on the current process name; in a host whose
                    // name contains this marker, the service locator is created but not
                    // initialized.
                    var isCoreHost = Process.GetCurrentProcess().ProcessName.ToLowerInvariant().Contains("oib.core.host");
                    if (!isCoreHost)
                    {
                        ServiceLocator.Initialize();
                    }
                }
                catch (EndpointNotFoundException exc)
                {
                    // A missing endpoint is logged at Info because it only means the service is
                    // not running; any other failure is logged at Warn. Both mark the session not
                    // alive.
                    Logger.DoLog("CM Session constructor found Configuration Manager Service not to be running", Logger.LogLevel.Info, exc);
                    _serviceAlive = false;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("CM Session constructor", Logger.LogLevel.Warn, exc);
                    _serviceAlive = false;
                }

                // Set before the timer starts, so the synchronous first check in
                // StartCheckAliveTimer passes the _constructed gate.
                _constructed = true;
                StartCheckAliveTimer();
            }
            catch
            {
                // Reached only for failures outside the inner try, such as factory or cache
                // creation. Clearing the singleton lets a later CurrentSession read retry from
                // scratch.
                s_currentSession = null;
                throw;
            }
            finally
            {
                // Runs on both success and rethrow: a session that could not reach the service
                // keeps no callback listener running.
                if (!_serviceAlive)
                {
                    _transactionNotificationService?.Stop();
                }
                // Logs the ToString summary of the finished, or partly finished, session.
                Logger.DoLog(string.Format("CM Session constructor finished: {0}", this));
            }
        }

        /// <summary>
        /// The finalizer disposes all remaining resources.
        /// </summary>
        ~Session()
        {
            // Calls Dispose(false), so GC.SuppressFinalize is skipped and _disposed is never set
            // on this path.
            try
            {
                Logger.DoLog("~Session() finalizer called");
                Dispose(false);
            }
            catch (Exception exc)
            {
                Logger.DoLog("~Session() finalizer", exc);
            }
        }

        /// <summary>
        /// Sets the server certificate used between the client proxy and the server service callbacks. Used only when UseSecureEndpoints == true. Please call before the session is created.
        /// </summary>
        /// <param name="storeLocation">The X509 certificate store location. Please do not set to StoreLocation.CurrentUser if using Windows service as the service might be started under a different user account than the client. Please use StoreLocation.LocalMachine instead.</param>
        /// <param name="findType">The X509 certificate find type.</param>
        /// <param name="storeName">The X509 certificate store name.</param>
        /// <param name="findValue">The X509 certificate find value.</param>
        public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // These only store values in ProxyEndpointHelper; nothing in this class re-reads them,
            // so they matter for channels and callbacks built afterwards.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        /// <summary>
        /// Sets the client certificate used for the client proxy authentication at the server service. Used only when UseSecureEndpoints == true. Please call before the session is created.
        /// </summary>
        /// <param name="storeLocation">The X509 certificate store location. Please do not set to StoreLocation.CurrentUser if using Windows service as the service might be started under a different user account than the client. Please use StoreLocation.LocalMachine instead.</param>
        /// <param name="findType">The X509 certificate find type.</param>
        /// <param name="storeName">The X509 certificate store name.</param>
        /// <param name="findValue">The X509 certificate find value.</param>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // Stored the same way as the callback certificate, in the client-certificate slots of
            // ProxyEndpointHelper.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        /// <summary>
        ///     This method returns the complete factory layout. The
        ///     information is retrieved from either the session in
        ///     memory, as session being it a singleton, or retrieved from
        ///     the configuration manager service if this is the first time 
        ///     the layout is accessed.
        /// </summary>
        /// <returns>
        ///     A Enterprise business collection object.
        /// </returns>
        public Enterprise LoadFactoryLayout()
        {
            // The lock lets only one thread load; threads that waited then find the cached
            // Enterprise and return it without calling the service.
            lock (LockObject)
            {
                var retEnt = ObjectCache.Enterprise;
                if (retEnt != null)
                {
                    return retEnt;
                }

                // On a miss the whole layout is fetched and the cache repopulated; service
                // exceptions propagate to the caller.
                LoadFactoryLayoutInternal();
                return ObjectCache.Enterprise;
            }
        }

        /// <summary>
        /// Gets either a local object or a copy of the object with the specified OID.
        /// A local object is not copied by the service and thus allows multithreading within one process.
        /// </summary>
        /// <param name="nOID">The OID of the business object to get.</param>
        /// <param name="checkUpdates">True to check for updates and raise events, otherwise false.</param>
        /// <returns>The business object for the specified OID.</returns>
        public Isa95Base GetObject(int nOID, bool checkUpdates = false)
        {
            // Served from the object cache; checkUpdates is passed through to it unchanged.
            return ObjectCache.GetIsa95Base(nOID, checkUpdates);
        }

        public List<Isa95Base> GetAllObjects()
        {
            // Returns every Isa95Base held in the cache, without contacting the service.
            return ObjectCache.GetAllIsa95Base();
        }

        public List<T> GetAllObjects<T>() where T:Isa95Base
        {
            // Typed variant answered by the cache itself.
            return ObjectCache.GetAllIsa95BaseTyped<T>();
        }

        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey)
        {
            // A null value means any value and ObjectType.None means any type, so this returns
            // every object that has the key at all.
            return GetAllObjects(strCustomAttributeKey, null, ObjectType.None);
        }

        /// <summary>
        /// AND over keys: an object is kept only if it has every listed key. An empty key list
        /// matches every cached object.
        /// </summary>
        public List<Isa95Base> GetAllObjects(List<string> strCustomAttributeKeys)
        {
            var ents = new List<Isa95Base>();

            foreach (var isa in ObjectCache.GetAllIsa95Base())
            {
                var bMatched = true;
                foreach (var strCustomAttributeKey in strCustomAttributeKeys)
                {
                    if (!isa.CustomAttributes.ContainsKey(strCustomAttributeKey))
                    {
                        bMatched = false;
                        break;
                    }
                }
                if (bMatched)
                {
                    ents.Add(isa);
                }
            }
            return ents;
        }

        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue)
        {
            return GetAllObjects(strCustomAttributeKey, strCustomAttributeValue, ObjectType.None);
        }

        public List<Isa95Base> GetAllObjects(string strCustomAttributeKey, string strCustomAttributeValue, ObjectType type)
        {
            // Keeps an object when the type is None or equal, the key exists, and the value is
            // null or equal under case-sensitive ordinal string equality. Example: key "k", value
            // null and type None returns all objects that have "k", while value "a" also drops
            // objects whose "k" is "A".
            return ObjectCache.GetAllIsa95Base().Where(isa => ((type == ObjectType.None) || (isa.ObjectType == type)) && isa.CustomAttributes.ContainsKey(strCustomAttributeKey)).Select(isa => new { isa, strValue = isa.CustomAttributes[strCustomAttributeKey] }).Where(a => (strCustomAttributeValue == null) || (a.strValue == strCustomAttributeValue)).Select(a => a.isa).ToList();
        }

        /// <summary>
        /// Every pair must match: the key must be present, and a null value in the pair checks
        /// presence only. Comparison is ordinal and case-sensitive; an empty dictionary returns
        /// every object.
        /// </summary>
        public List<Isa95Base> GetAllObjects(Dictionary<string, string> values)
        {
            var ents = new List<Isa95Base>();

            foreach (var isa in ObjectCache.GetAllIsa95Base())
            {
                var bMatched = true;
                foreach (var a in values)
                {
                    string strValue;
                    if (!isa.CustomAttributes.TryGetValue(a.Key, out strValue) || ((a.Value != null) && (strValue != a.Value)))
                    {
                        bMatched = false;
                        break;
                    }
                }
                if (bMatched)
                {
                    ents.Add(isa);
                }
            }
            return ents;
        }

        /// <summary>
        /// Same rules as the dictionary overload above, with an optional case-insensitive
        /// comparison.
        /// </summary>
        public List<Isa95Base> GetAllObjects(Dictionary<string, string> values, bool compareValueCaseInvariant)
        {
            var ents = new List<Isa95Base>();

            foreach (var isa in ObjectCache.GetAllIsa95Base())
            {
                var bMatched = true;
                foreach (var a in values)
                {
                    string strValue;
                    if (!isa.CustomAttributes.TryGetValue(a.Key, out strValue))
                    {
                        bMatched = false;
                        break;
                    }
                    if (a.Value != null)
                    {
                        if (compareValueCaseInvariant)
                        {
                            // With the flag set, a wanted "ABC" matches a stored "abc"; without
                            // it, only exact "ABC" matches. A null stored value never matches a
                            // non-null wanted value.
                            if (!a.Value.Equals(strValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                bMatched = false;
                                break;
                            }
                        }
                        else
                        {
                            if (!a.Value.Equals(strValue))
                            {
                                bMatched = false;
                                break;
                            }
                        }
                    }
                }
                if (bMatched)
                {
                    ents.Add(isa);
                }
            }
            return ents;
        }

        /// <summary>
        /// Returns a collection with all the parent Isa95Base objects for the given Isa95Base object.
        /// </summary>
        /// <param name="isa">Business Object</param>
        /// <returns>All parent objects</returns>
        public List<Isa95Base> GetAllParentObjects(Isa95Base isa)
        {
            // Walks upward from the direct parent to the root, nearest first, and excludes isa
            // itself. It stops at the first parent that is null or not an Isa95Base; a null isa
            // throws on the Parent access.
            var ents = new List<Isa95Base>();

            for (var obj = isa.Parent as Isa95Base; obj != null; obj = obj.Parent as Isa95Base)
            {
                ents.Add(obj);
            }

            return ents;
        }

        public PersistBase GetBaseObject(int nOID)
        {
            // Cache lookup with update checking turned off.
            return ObjectCache.GetPersistBase(nOID, false);
        }

        ///<summary>
        ///Gets an object by path. In case the ObjectCache is still contained in the dictionary, the fastest method is used to look up a cached copy of the objects.
        ///If not, the service is called just asking which objects is to be replaced.
        ///</summary>
        ///<returns>
        ///The PersistBase object if found, or else null
        ///</returns>
        ///
        public PersistBase GetObject(string strPath)
        {
            // Resolved entirely by the object cache's path lookup.
            return ObjectCache.GetIsaPath(strPath);
        }

        ///<summary>
        ///Gets all objects with a given name and type. In case the ObjectCache is still contained in the dictionary, the fastest method is used to look up a cached copy of the object.
        ///If not, the service is called just asking which objects are to be replaced.
        ///</summary>
        ///<returns>
        ///A list of PersistBase objects
        ///</returns>
        ///
        public List<PersistBase> GetObjects(string strName, ObjectType type)
        {
            // Name and type matching is done by the cache; an empty list comes back when nothing
            // matches, as returned by the cache.
            return ObjectCache.GetIsa95BaseObjectsWithNameAndType(strName, type);
        }

        public List<PersistBase> GetAllBaseObjects()
        {
            // All cached persistent objects, including those that are not Isa95Base.
            return ObjectCache.GetAllPersistBase();
        }

        /// <summary>
        /// Returns a collection with Isa95Base child objects for the given Isa95Base object.
        /// </summary>
        /// <param name="isa">Business Object</param>
        /// <returns>Collection with the child objects</returns>
        public List<Isa95Base> GetAllChildObjects(Isa95Base isa)
        {
            var ents = new List<Isa95Base>();
            // The result starts with isa itself, followed by descendants in depth-first pre-order.
            // A type that GetTree does not dispatch on gives an empty list.
            GetTree(isa, ents); // GetAllChildObjects
            return ents;
        }

        /// <summary>
        /// This is a kind of ping service to be sure we are still connected to the CM service.
        /// You also get information if we needed to reconnect after the check.
        /// </summary>
        /// <returns>True if we are still connected, else false - e.g. after the service restart or failover</returns>
        public bool CheckAlive()
        {
            // Runs a check on the calling thread. Before construction completes it returns the
            // stored flag without contacting the service.
            return ForceCheckAlive();
        }

        /// <summary>
        /// Returns a string representation of the connection parameters of this object.
        /// </summary>
        /// <returns>A string representation of the connection parameters of this object.</returns>
        public override string ToString()
        {
            // Built for logging; the catch keeps whatever text was appended before a failure.
            var sb = new StringBuilder();
            try
            {
                // The marker is prepended, but the settings are still listed after disposal.
                if (_disposed)
                {
                    sb.Append("***DISPOSED***");
                }
                sb.AppendFormatSafe(" CurrentSessionEndpoint: '{0}', ", CurrentSessionEndpoint);
                sb.AppendFormatSafe(" UseSecureEndpoints: '{0}', ", UseSecureEndpoints);
                sb.AppendFormatSafe(" ServiceLocator: '{0}', ", ServiceLocator);
                sb.AppendFormatSafe(" IsServiceAlive: '{0}', ", IsServiceAlive);
                sb.AppendFormatSafe(" CheckAliveFrequency: '{0}', ", CheckAliveFrequency);
                sb.AppendFormatSafe(" TcpPortSharingEnabled: '{0}', ", EndpointHelper.TcpPortSharingEnabled);
                sb.AppendFormatSafe(" TcpPortBandWidth: '{0}', ", EndpointHelper.TcpPortBandWidth);
                sb.AppendFormatSafe(" TransactionNotificationService: '{0}', ", _transactionNotificationService);
                sb.AppendFormatSafe(" ClientStatusCallback: '{0}', ", ClientIdManager.CurrentConfigManagerMessageInspector);
                sb.AppendFormatSafe(" MarshalEventsToSessionCreatorThreadStatic: '{0}', ", MarshalEventsToSessionCreatorThreadStatic);
                // Reports whether the bridge has been created, not whether a context was captured.
                sb.AppendFormatSafe(" SynchronizationContext is set: '{0}', ", _syncInvoke != null);
                sb.AppendFormatSafe(" SendTimeout: '{0}', ", SendTimeout);
                sb.AppendFormatSafe(" ReceiveTimeout: '{0}', ", ReceiveTimeout);
                sb.AppendFormatSafe(" OpenTimeout: '{0}', ", OpenTimeout);
                sb.AppendFormatSafe(" CloseTimeout: '{0}', ", CloseTimeout);
            }
            catch
            {
                // known to fail at times in highly multithreaded contexts, never mind then
            }

            return sb.ToString();
        }

        // Internal methods

        internal void FireServiceReconnectEvent(string strComment)
        {
            // Handlers run on a new background thread, so they never run while ForceCheckAlive
            // holds LockObject and cannot stall the check. Being a background thread, it does not
            // keep the process alive.
            try
            {
                Logger.DoLog("FireServiceReconnectEvent: " + strComment);
                new Thread(FireServiceReconnect) { IsBackground = true }.Start(strComment);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Reloads the layout and raises SessionResynchronized without restarting the callback
        /// service or renewing the client ID, unlike Reinitialize.
        /// </summary>
        internal void Resynchronize()
        {
            Logger.DoLog("Session:Resynchronize called.");
            LoadFactoryLayoutInternal();
            FireSessionResynchronized();
            Logger.DoLog("Session:Resynchronize finished.");
        }

        internal bool ForceCheckAlive()
        {
            // Before construction completes, and after Dispose has started, this skips the check
            // and only returns the stored flag.
            if (this._constructed)
            {
                lock (LockObject)
                {
                    try
                    {
                        // A disposed or stopped session reports not alive without contacting the
                        // service or raising events.
                        if ((_transactionNotificationService == null) || _disposed)
                        {
                            return false;
                        }

                        // Returns the service process ID; -1 means the service asks this client to
                        // resync because updates could not be delivered.
                        var serviceProcessId = _transactionNotificationService.CheckAlive2();
                        if (_serviceProcessId != serviceProcessId)
                        {
                            Logger.DoLog("CM Proxy: CheckAlive2(): Got OIB Core service process ID: " + serviceProcessId);
                        }

                        // Resync request: reload everything and announce a reconnect. Storing -1
                        // afterwards means the next real ID is treated as a first sighting, not as
                        // a process change.
                        if (serviceProcessId == -1)
                        {
                            Reinitialize();
                            FireServiceReconnectEvent("The OIB Core service told us to resynchronize since updates could not be delivered to this CM Proxy client.");
                            _serviceAlive = true;
                        }
                        else
                        {
                            // The service answers again after an outage: rebuild the session state
                            // and announce the reconnect.
                            if (!_serviceAlive)
                            {
                                Reinitialize();
                                FireServiceReconnectEvent("The CM proxy just reconnected after a disconnect was detected.");
                                _serviceAlive = true;
                            }
                            else
                            {
                                // A different ID while alive means the service process restarted.
                                // Example: stored 4711 and new 5200 raise unreachable, then
                                // Reinitialize, then reconnect. When the stored ID is -1, as on
                                // the first check, the new ID is only recorded.
                                if ((serviceProcessId != _serviceProcessId) && (_serviceProcessId != -1))
                                {
                                    Logger.DoLog("CM Proxy: CheckAlive2(): A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, serviceProcessId);
                                    if (_serviceAlive)
                                    {
                                        FireServiceUnreachableEvent(string.Format("A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, serviceProcessId));
                                    }
                                    Reinitialize();
                                    FireServiceReconnectEvent(string.Format("A new OIB Core service process has started 1. Old ID: {0}. New ID: {1}", _serviceProcessId, serviceProcessId));
                                    _serviceAlive = true;
                                }
                            }
                        }
                        // Reached only when no exception was thrown; exception paths keep the old
                        // ID, apart from the socket path, which stores a fresh one.
                        _serviceProcessId = serviceProcessId;
                    }
                    catch (Exception exc)
                    {
                        // Dispose does not take LockObject, so the session may have been disposed
                        // while CheckAlive2 was running; report false and raise no events.
                        if ((_transactionNotificationService == null) || _disposed)
                        {
                            return false;
                        }
                        // A socket-level failure inside a communication error is treated as a
                        // restarted service, and an immediate reconnect is attempted instead of
                        // waiting for the next tick.
                        if (exc is CommunicationException && exc.InnerException is SocketException)
                        {
                            try
                            {
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent(string.Format("A new OIB Core service process has started 2. Old ID: {0}.", _serviceProcessId));
                                }
                                Reinitialize();
                                var oldServiceId = _serviceProcessId;
                                // A second CheckAlive2 after reinitializing records the new
                                // process ID; if it throws, control goes to the inner catch below
                                // and the session is marked not alive.
                                _serviceProcessId = _transactionNotificationService.CheckAlive2();
                                _serviceAlive = true;
                                FireServiceReconnectEvent(string.Format("A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldServiceId, _serviceProcessId));
                                Logger.DoLog(string.Format("CM Proxy: CheckAlive2(): A new worker process has started for this client 2. Old ID: {0}. New ID: {1}", oldServiceId, _serviceProcessId));
                            }
                            catch (Exception exc2)
                            {
                                if ((_transactionNotificationService == null) || _disposed)
                                {
                                    return false;
                                }

                                Logger.DoLog("CM Proxy: CheckAlive2() got exception 1: " + exc2, Logger.LogLevel.Warn);
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent("CheckAlive2() got exception 1:" + exc2);
                                }
                                _serviceAlive = false;
                                // Releases the cached channels, so the next call opens fresh ones
                                // instead of reusing a faulted channel.
                                ClearProxy();
                            }
                        }
                        else
                        {
                            if (exc is EndpointNotFoundException)
                            {
                                // The service is not running at all: logged at Info, with no
                                // reconnect attempt until a later check succeeds.
                                Logger.DoLog("CM Proxy: CheckAlive2() found OIB Core service not to be running: " + exc, Logger.LogLevel.Info);
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent("CheckAlive2() found OIB Core service not to be running:" + exc);
                                }
                                _serviceAlive = false;
                                ClearProxy();
                            }
                            else
                            {
                                if ((_transactionNotificationService == null) || _disposed)
                                {
                                    return false;
                                }

                                // Any other failure is logged at Warn and handled like an outage.
                                Logger.DoLog("CM Proxy: CheckAlive2() got exception 2: " + exc, Logger.LogLevel.Warn);
                                if (_serviceAlive)
                                {
                                    FireServiceUnreachableEvent("CheckAlive2() got exception 2: " + exc);
                                }
                                _serviceAlive = false;
                                ClearProxy();
                            }
                        }
                    }
                }
            }

            // The outcome of the check, or the unchanged flag when the check was skipped.
            return _serviceAlive;
        }

        internal void ClearProxy()
        {
            // Releases every channel cached under the key that GetChannel and the reliable calls
            // use, allowing one second.
            EndpointCache.ReleaseAllChannels("ConfigurationManagerProxy", System.TimeSpan.FromSeconds(1), false);
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);
                // Same background-thread dispatch as FireServiceReconnectEvent, so handlers never
                // run under LockObject.
                new Thread(FireServiceUnreachable) { IsBackground = true }.Start(strComment);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Always calls the service, with no cache check. Callers such as LoadFactoryLayout hold
        /// LockObject, and GetChannel takes it again re-entrantly.
        /// </summary>
        internal void LoadFactoryLayoutInternal()
        {
            var response = LoadCMInternal();

            // The cache is repopulated only after a successful load; on failure the exception
            // propagates and the cache is left untouched.
            ObjectCache.RepopulateObjectCache(response);
        }

        internal void FireSessionResynchronized()
        {
            try
            {
                if (SessionResynchronized != null)
                {
                    Logger.DoLog("FireSessionResynchronized() called");
                    // Posting is asynchronous, so the finished log line means only that the
                    // handler was queued. Exceptions inside a posted handler surface on the
                    // context's thread, not in this try.
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            SessionResynchronized((Session)this);
                        }, null);
                    }
                    else
                    {
                        SessionResynchronized((Session)this);
                    }
                    Logger.DoLog("FireSessionResynchronized() finished");
                }
            }
            catch (ThreadAbortException aexc)
            {
                // The runtime rethrows a ThreadAbortException at the end of the catch, so this
                // only logs it.
                Logger.DoLog("FireSessionResynchronized callback got ThreadAbortException: " + aexc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireSessionResynchronized callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Called from Dispose's finally even when teardown failed. With marshalling on, handlers
        /// run later on the context thread, after teardown.
        /// </summary>
        internal void FireSessionDisposed()
        {
            try
            {
                if (SessionDisposed != null)
                {
                    Logger.DoLog("FireSessionDisposed() called");
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            SessionDisposed((Session)this);
                        }, null);
                    }
                    else
                    {
                        SessionDisposed((Session)this);
                    }
                    Logger.DoLog("FireSessionDisposed() finished");
                }
            }
            catch (ThreadAbortException aexc)
            {
                Logger.DoLog("FireSessionDisposed callback got ThreadAbortException: " + aexc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireSessionDisposed callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal IConfigurationManager GetChannel()
        {
            lock (LockObject)
            {
                // The factory is refreshed on every call by passing the current one to the helper;
                // the channel comes from the endpoint cache under the key that ClearProxy
                // releases.
                _factory = ProxyEndpointHelper.GetChannelFactory<IConfigurationManager>("Reliable", _factory);
                return EndpointCache.GetChannel("ConfigurationManagerProxy", _factory, Logger.LogLevel.Warn);
            }
        }

        /// <summary>
        /// Dispatch pattern shared by the list, dictionary, set and transaction events below: do
        /// nothing without subscribers, post to the captured context when marshalling is on,
        /// otherwise invoke synchronously. Handler exceptions on the direct path are logged at
        /// Error and never reach the caller.
        /// </summary>
        internal void FirePropertyUpdate(PropertyUpdateArgs args)
        {
            try
            {
                if (PropertyUpdate != null)
                {
                    Logger.DoLog("FirePropertyUpdate({0}) called", args);
                    // Both the context and the marshalling flag are read at fire time, so a
                    // session with no captured context always invokes directly.
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            PropertyUpdate((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        PropertyUpdate((Session)this, args);
                    }
                    Logger.DoLog("FirePropertyUpdate() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("PropertyUpdate callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// List events follow the FirePropertyUpdate pattern; only the event and the log text
        /// differ.
        /// </summary>
        internal void FireListAdded(ListAddedArgs args)
        {
            try
            {
                if (ListAdded != null)
                {
                    Logger.DoLog("FireListAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListAdded((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListAdded((Session)this, args);
                    }
                    Logger.DoLog("FireListAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireListRemoved(ListRemovedArgs args)
        {
            try
            {
                if (ListRemoved != null)
                {
                    Logger.DoLog("FireListRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListRemoved((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListRemoved((Session)this, args);
                    }
                    Logger.DoLog("FireListRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raised before the removal; on the posted path the handler may run after the item has
        /// already gone.
        /// </summary>
        internal void FireListRemoving(ListRemovingArgs args)
        {
            try
            {
                if (ListRemoving != null)
                {
                    Logger.DoLog("FireListRemoving({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListRemoving((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListRemoving((Session)this, args);
                    }
                    Logger.DoLog("FireListRemoving() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListRemoving callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireListMoved(ListMovedArgs args)
        {
            try
            {
                if (ListMoved != null)
                {
                    Logger.DoLog("FireListMoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListMoved((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListMoved((Session)this, args);
                    }
                    Logger.DoLog("FireListMoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListMoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireListSwapped(ListSwappedArgs args)
        {
            try
            {
                if (ListSwapped != null)
                {
                    Logger.DoLog("FireListSwapped({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListSwapped((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListSwapped((Session)this, args);
                    }
                    Logger.DoLog("FireListSwapped() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListSwapped callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireListCleared(ListClearedArgs args)
        {
            try
            {
                if (ListCleared != null)
                {
                    Logger.DoLog("FireListCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            ListCleared((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        ListCleared((Session)this, args);
                    }
                    Logger.DoLog("FireListCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("ListCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dictionary events use the same dispatch as the list events.
        /// </summary>
        internal void FireDictionaryCleared(DictionaryClearedArgs args)
        {
            try
            {
                if (DictionaryCleared != null)
                {
                    Logger.DoLog("FireDictionaryCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            DictionaryCleared((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        DictionaryCleared((Session)this, args);
                    }
                    Logger.DoLog("FireDictionaryCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireDictionaryAdded(DictionaryAddedArgs args)
        {
            try
            {
                if (DictionaryAdded != null)
                {
                    Logger.DoLog("FireDictionaryAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            DictionaryAdded((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        DictionaryAdded((Session)this, args);
                    }
                    Logger.DoLog("FireDictionaryAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireDictionaryRemoved(DictionaryRemovedArgs args)
        {
            try
            {
                if (DictionaryRemoved != null)
                {
                    Logger.DoLog("FireDictionaryRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            DictionaryRemoved((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        DictionaryRemoved((Session)this, args);
                    }
                    Logger.DoLog("FireDictionaryRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("DictionaryRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }


        /// <summary>
        /// Commit notification dispatched like the others, with the args passed through unchanged.
        /// </summary>
        internal void FireTransactionCommitted(TransactionCommittedArgs args)
        {
            try
            {
                if (TransactionCommitted != null)
                {
                    Logger.DoLog("FireTransactionCommitted({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            TransactionCommitted((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        TransactionCommitted((Session)this, args);
                    }
                    Logger.DoLog("FireTransactionCommitted() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("TransactionCommitted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Unlike the other Fire methods, this never marshals and logs nothing on success: handlers
        /// always run synchronously on the calling thread.
        /// </summary>
        internal void FireLocalTransactionAborted()
        {
            try
            {
                if (LocalTransactionAborted != null)
                {
                    LocalTransactionAborted((Session)this);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("LocalTransactionAborted callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Set events use the same post-or-invoke dispatch as the list events.
        /// </summary>
        internal void FireSetCleared(SetClearedArgs args)
        {
            try
            {
                if (SetCleared != null)
                {
                    Logger.DoLog("FireSetCleared({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            SetCleared((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        SetCleared((Session)this, args);
                    }
                    Logger.DoLog("FireSetCleared() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetCleared callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }


        internal void FireSetRemoved(SetRemovedArgs args)
        {
            try
            {
                if (SetRemoved != null)
                {
                    Logger.DoLog("FireSetRemoved({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            SetRemoved((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        SetRemoved((Session)this, args);
                    }
                    Logger.DoLog("FireSetRemoved() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetRemoved callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireSetAdded(SetAddedArgs args)
        {
            try
            {
                if (SetAdded != null)
                {
                    Logger.DoLog("FireSetAdded({0}) called", args);
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            SetAdded((Session)this, args);
                        }, null);
                    }
                    else
                    {
                        SetAdded((Session)this, args);
                    }
                    Logger.DoLog("FireSetAdded() finished");
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("SetAdded callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        private Contracts.Data.ConfigurationManager LoadCMInternal()
        {
            // GetChannel also refreshes _factory, so the reliable call below receives the current
            // factory.
            var srv = GetChannel();
            // Exceptions propagate to the constructor's inner catch or to the ForceCheckAlive
            // catch, which decide how the session is marked.
            return EndpointCache.DoReliableCallFactory("ConfigurationManagerProxy", srv.LoadNi, _factory);
        }

        private static void GetTree(Isa95Base isa, List<Isa95Base> list)
        {
            // Type tests in a fixed order: each object goes to at most one typed overload, and an
            // object of any other type adds nothing.
            var enterprise = isa as Enterprise;
            var site = isa as Site;
            var area = isa as Area;
            var line = isa as ProductionLine;
            var workCell = isa as WorkCell;
            var sz = isa as StorageZone;
            var su = isa as StorageUnit;

            if (enterprise != null)
            {
                // The static type is now Enterprise, so overload resolution calls the typed
                // overload, not this dispatcher again.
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
            else if (sz != null)
            {
                GetTree(sz, list);
            }
            else if (su != null)
            {
                GetTree(su, list);
            }
        }

        private static void GetTree(Enterprise enterprise, List<Isa95Base> list)
        {
            list.Add(enterprise);
            // Sites are added in collection order, each followed by its whole subtree.
            foreach (var s in enterprise.Sites)
            {
                GetTree(s, list);
            }
        }

        private static void GetTree(Site site, List<Isa95Base> list)
        {
            // Children are visited as all areas, then lines directly under the site, then work
            // cells directly under the site. Example: a site with one area holding one line of two
            // cells gives site, area, line, cell, cell.
            list.Add(site);
            foreach (var a in site.Areas)
            {
                GetTree(a, list);
            }
            foreach (var ws in site.ProductionLines)
            {
                GetTree(ws, list);
            }
            foreach (var wc in site.WorkCells)
            {
                GetTree(wc, list);
            }
        }

        private static void GetTree(WorkCell workCell, List<Isa95Base> list)
        {
            list.Add(workCell);
            // Recurses into sub work cells, so nesting of any depth is flattened.
            foreach (var c in workCell.SubWorkCells)
            {
                GetTree(c, list);
            }
        }

        private static void GetTree(ProductionLine line, List<Isa95Base> list)
        {
            list.Add(line);
            // A line contributes itself and then its work cells with their sub cells.
            foreach (var c in line.WorkCells)
            {
                GetTree(c, list);
            }
        }

        private static void GetTree(Area area, List<Isa95Base> list)
        {
            list.Add(area);
            // An area visits lines first, then its own work cells, then storage zones; storage
            // zones are reached only through areas.
            foreach (var l in area.ProductionLines)
            {
                GetTree(l, list);
            }
            foreach (var wc in area.WorkCells)
            {
                GetTree(wc, list);
            }
            foreach (var sz in area.StorageZones)
            {
                GetTree(sz, list);
            }
        }

        private static void GetTree(StorageZone storageZone, List<Isa95Base> list)
        {
            list.Add(storageZone);
            // Each storage unit is added after its zone.
            foreach (var storageUnit in storageZone.StorageUnits)
            {
                GetTree(storageUnit, list);
            }
        }

        private static void GetTree(StorageUnit storageUnit, List<Isa95Base> list)
        {
            // A leaf: storage units contribute only themselves.
            list.Add(storageUnit);
        }

        public ExternalReferencesManager GetExternalReferencesManager()
        {
            // Same lock-and-cache pattern as LoadFactoryLayout; a miss reloads the whole layout.
            lock (LockObject)
            {
                var retExRefsMan = ObjectCache.ExternalRefsMan;
                if (retExRefsMan != null)
                {
                    return retExRefsMan;
                }

                LoadFactoryLayoutInternal();
                
                // Returns whatever the reload put into the cache, which may itself be null.
                return (retExRefsMan = ObjectCache.ExternalRefsMan);
            }
        }

        private void StartCheckAliveTimer()
        {
            // The frequency is read once here, so later changes to CheckAliveFrequency do not
            // reach this timer.
            _timerCheckAlive.Interval = CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // synchronous first call is desired
            timerCheckAlive_OnElapsed(null, null);
        }

        /// <summary>
        /// Runs on a timer thread and exits at once before construction completes or after
        /// disposal.
        /// </summary>
        private void timerCheckAlive_OnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!_constructed || _disposed)
            {
                return;
            }
            // The check runs inside the timer extension method, not directly on the handler.
            _timerCheckAlive.ExecuteTimerMethodSafe(() =>
            {
                ForceCheckAlive();
            });
        }

        private void Reinitialize()
        {
            // Skipped after a completed Dispose; exceptions from the steps below propagate to the
            // ForceCheckAlive catch.
            if (_disposed)
            {
                return;
            }

            Logger.DoLog("Session:Reinitialize called.");

            // The callback listener is stopped before the reload and restarted after it. The
            // client ID is then renewed and the locator reinitialized, matching the order used by
            // the constructor.
            _transactionNotificationService?.Stop();
            LoadFactoryLayoutInternal();
            _transactionNotificationService?.InitializeCallbackService();
            ClientIdManager.CurrentConfigManagerMessageInspector?.Restart(/*wantToGenerateNewClientId*/true);
            ServiceLocator?.Reinitialize();

            Logger.DoLog("Session:Reinitialize finished.");
        }

        /// <summary>
        /// Runs on the background thread started by FireServiceUnreachableEvent. The first argument
        /// is the factory's current address, so if _factory is null after Dispose, the direct path
        /// throws and is logged by the catch.
        /// </summary>
        private void FireServiceUnreachable(object param)
        {
            string strComment;

            try
            {
                // The thread start passes the comment as an object; it is cast back here.
                strComment = (string)param;
                if (ServiceUnreachable != null)
                {
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                        }, null);
                    }
                    else
                    {
                        // ReSharper disable once PossibleNullReferenceException
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (ThreadAbortException aexc)
            {
                Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + aexc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Counterpart of FireServiceUnreachable for reconnects, with the same address-plus-comment
        /// arguments and the same handling of a missing factory.
        /// </summary>
        private void FireServiceReconnect(object param)
        {
            string strComment;

            try
            {
                strComment = (string)param;
                if (ServiceReconnect != null)
                {
                    Logger.DoLog("FireServiceReconnect() called");
                    if (SynchronizationContext != null && MarshalEventsToSessionCreatorThreadStatic)
                    {
                        SynchronizationContext.Post(delegate
                        {
                            // ReSharper disable once PossibleNullReferenceException
                            ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                        }, null);
                    }
                    else
                    {
                        // ReSharper disable once PossibleNullReferenceException
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }
                    Logger.DoLog("FireServiceReconnect() finished");
                }
            }
            catch (ThreadAbortException aexc)
            {
                Logger.DoLog("FireServiceReconnect callback got ThreadAbortException: " + aexc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnect callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        public void Dispose()
        {
            // Repeated calls do nothing once _disposed is set. Clearing _constructed first stops
            // the timer and ForceCheckAlive from starting new checks during teardown.
            if (!_disposed)
            {
                _constructed = false;
                Dispose(true);
                // Set only after teardown, so a concurrent check during Dispose still sees
                // _disposed false but is stopped by _constructed.
                _disposed = true;
            }
        }

        /// <summary>
        /// Teardown order: callbacks, timer, cache, client ID inspector, singleton, channels,
        /// factory, locator. Any failure skips the remaining steps but is only logged.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            try
            {
                Logger.DoLog(Logger.LogLevel.Info, "ConfigurationManager: Session.Dispose({0}) called", bDisposing);

                // The callback service is stopped before anything else, so that no further
                // notifications arrive while the rest is torn down.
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
                // From here on, reading CurrentSession constructs a new session.
                s_currentSession = null;

                ClearProxy();

                _factory = null;

                ServiceLocator?.DisposeInternal();
                ServiceLocator = null;

                // Only explicit disposal suppresses the finalizer; the finalizer itself passes
                // false.
                if (bDisposing)
                {
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("Dispose", Logger.LogLevel.Error, exc);
            }
            finally
            {
                // Runs even when teardown threw, so subscribers always hear of the disposal.
                FireSessionDisposed();
            }
        }
    }
}
