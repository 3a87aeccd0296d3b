/*
 * Holds the client-side state of one connection to a remote session service: endpoint address,
 * retry settings, transaction counters, caches and event-marshaling settings. Most server data is
 * reached through GetChannel() calls wrapped in ReliableChannelHelper.ExecuteDelegate, and the
 * manager objects built from those replies are created on first access and then reused. Version,
 * server and session details are read from the locally held _dataSession snapshot without a remote
 * call. Static members share process-wide settings and counters across all sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Timers;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using CommentManager = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CommentManager;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	[Serializable]
	public sealed partial class Session : IProxy, IDisposable
	{
		/// <summary>
		/// Static counters, shared by every Session in the process rather than held per instance.
		/// </summary>
		private static int s_numberAliveSessions;

		private static int s_currentInstanceId;
		/// <summary>
		/// Null until LogCheckAliveAsInfo first reads the registry; after that it holds the cached
		/// result for the rest of the process.
		/// </summary>
		private static bool? s_logCheckAliveAsInfo;

		/// <summary>
		/// Is the time zone the adapter is currently running in. Is used for conversion
		///  into local time for display of dates/times. If no value is set, then the time
		///  zone of the computer the proxy (client) is running in is used.
		/// </summary>
		[NonSerialized]
		private TimeZoneInfo _adapterTimeZone;

		[NonSerialized]
		private EndpointAddress _address;

		/// <summary>
		/// NonSerialized fields are not written by binary serialization, and a formatter-restored
		/// instance does not run field initializers, so such fields come back as defaults (false
		/// here, not true).
		/// </summary>
		[NonSerialized]
		private bool _bAutoGarbageCollection = true;

		/// <summary>
		/// Volatile so Disposed reads the latest value from any thread without taking a lock.
		/// </summary>
		[NonSerialized]
		private volatile bool _bDisposed;

		/// <summary>
		/// Starts true, so IsInitializing reports true from construction until this flag is
		/// cleared.
		/// </summary>
		[NonSerialized]
		private volatile bool _bInitializing = true;

		[NonSerialized] private volatile bool _bServiceAlive = true;
		[NonSerialized] private volatile bool _bReinitializedProxy;

		[NonSerialized]
		private readonly object _lockObjectInitializing = new object();

		[NonSerialized]
		private readonly object _reinitializedLockObject = new object();

		[NonSerialized]
		private Dictionary<long, Folder> _listDeleteFoldersWaitingForUpdate = new Dictionary<long, Folder>();

		[NonSerialized]
		private Dictionary<long, Identity> _listDeleteServerObjectsWaitingForUpdate = new Dictionary<long, Identity>();

		[NonSerialized]
		private readonly Dictionary<long, ObjectBase> _rollbackReloads = new Dictionary<long, ObjectBase>();

		[NonSerialized]
		private readonly Dictionary<long, ObjectBase> _commitReloads = new Dictionary<long, ObjectBase>();

		/// <summary>
		/// Returned by reference through MapOids, so callers read and change this same dictionary.
		/// </summary>
		[NonSerialized] private Dictionary<long, long> _mapOids = new Dictionary<long, long>();
		/// <summary>
		/// Both retry settings start from the ReliableChannelHelper defaults. They are not
		/// NonSerialized, so a serialized session keeps values tuned through
		/// MaxNumberOfRetryAttempts and RetryFrequency.
		/// </summary>
		private uint _maxNumberOfRetryAttempts = (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts;
		private uint _retryFrequency = (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency;
		[NonSerialized]
		private int _nAutoGarbageCollectionTimeout;
		[NonSerialized]
		private int _nTransactionCount;

		/// <summary>
		/// Empty string marks "not fetched yet" for DatabaseId.
		/// </summary>
		[NonSerialized] private string _strDatabaseId = string.Empty;
		[NonSerialized] private string _strCallbackEndpointBase;
		private PerformanceFacade _performanceFacade;
		[NonSerialized] private PrivateHelpers _privateHelpersToBeRemovedAgain;
		[NonSerialized] private ProductionDataManager _productionDataManager;
		[NonSerialized] private RollbackManager _rollbackManager;
		[NonSerialized] private SecurityManager _securityManager;
		private SPIVersionInformation _spiVersionInfo;

		[NonSerialized] private SubscriptionService _subscriptionService;
		private ISynchronizeInvoke _syncInvoke;
		[NonSerialized] private SystemMonitor _systemMonitor;
		[NonSerialized] private TimeStampManager _timeStampManager;
		[NonSerialized] private TransactionNotificationService _transactionNotificationService;
		[NonSerialized] private uint _transactionNumber;
		[NonSerialized] private VisionDataManager _visionDataManager;
		/// <summary>
		/// -1 means no worker process id is known; WorkerProcessId returns it unchanged.
		/// </summary>
		[NonSerialized] private int _workerProcessId = -1;
		[NonSerialized] internal ClientIdMessageInspector ClientIdMessageInspector;
		/// <summary>
		/// Each new session copies the process-wide default; changing
		/// MarshalEventsToSessionCreatorThread later affects only this instance.
		/// </summary>
		private bool _bMarshalEventsToSessionCreatorThread = MarshalEventsToSessionCreatorThreadGlobal;
		private bool _cachingResourceObjects;
		[NonSerialized] private ChannelFactory<ISession> _factory;

		private int _instanceId;

		[NonSerialized]
		private ClientUpdateService _clientUpdateService;

		[NonSerialized]
		private CommentManager _commentManager;

		[NonSerialized]
		private CommonQueries.CommonQueries _commonQueries;

		[NonSerialized]
		private Contracts.Data.Architecture.Objects.Session _dataSession;

		[NonSerialized]
		internal readonly object LockObject = new object();

		#region Auto-GC-Stuff

		[NonSerialized]
		private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();

		#endregion Auto-GC-Stuff

		/// <summary>
		/// Captures the SynchronizationContext of the thread that constructs the session. On a
		/// thread without one, such as a plain worker thread, this is null and
		/// SynchronizeInvokeObject then yields null.
		/// </summary>
		private readonly SynchronizationContext _sync = SynchronizationContext.Current;
		/// <summary>
		/// A Mutex is owned by the thread that acquired it and must be released on that same
		/// thread.
		/// </summary>
		[NonSerialized]
		private readonly Mutex _transactionMutex = new Mutex();

		/// <summary>
		/// this constructor is used on deserialization
		/// </summary>
		internal Session(EndpointAddress address)
		{
			// The three caches are created before Initialize(address), so they are non-null once
			// construction returns. The finally block logs the elapsed milliseconds even when
			// Initialize throws.
			var begTime = DateTime.Now;
			try
			{
				ObjectCache = new ObjectCache(this);
				FolderCache = new FolderCache(this);
				IdentityCache = new IdentityCache(this);
				Initialize(address);
			}
			finally
			{
				Logger.DoLog("*** Session({0}) construction took {1} ms", address, (DateTime.Now - begTime).TotalMilliseconds);
			}
		}

		~Session()
		{
			// Exceptions are caught and only logged, because an exception escaping a finalizer
			// terminates the process.
			try
			{
				Logger.DoLog("~Session() finalizer called");
				Dispose();
			}
			catch (Exception ex)
			{
				Logger.DoLog("~Session() finalizer", ex);
			}
		}

		public static Session CurrentSession => SessionManager.CurrentSession;

		public static bool TcpPortSharingEnabled
		{
			get { return EndpointHelper.TcpPortSharingEnabled; }
			set { EndpointHelper.TcpPortSharingEnabled = value; }
		}

		public static int TcpPortBandWidth
		{
			get { return EndpointHelper.TcpPortBandWidth; }
			set { EndpointHelper.TcpPortBandWidth = value; }
		}

		public static bool ObjectCacheSynchronizeTimerEnabled
		{
			get { return ObjectCache.SynchronizeCachedObjects; }
			set { ObjectCache.SynchronizeCachedObjects = value; }
		}

		public static TimeSpan ObjectCacheSynchronizeFrequency
		{
			get { return ObjectCache.SynchronizeFrequency; }
			set { ObjectCache.SynchronizeFrequency = value; }
		}

		internal static Session InitializingSessionForDeserialization { get; private set; }

		internal static long ProxySymbolicId
		{
			// Each read returns the shared static value and then decrements it, so successive
			// reads yield strictly decreasing ids.
			get { return s_proxySymbolicId--; }
		}

		private static bool LogCheckAliveAsInfo
		{
			get
			{
				// The registry is read once per process. Only an integer value that is non-zero
				// turns logging on. A missing key, a missing value or a value of another type
				// gives false.
				if (!s_logCheckAliveAsInfo.HasValue)
				{
					bool bOn = false;
					try
					{
						object valueObj = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\SIPLACE\\SIPLACE OIB")?.GetValue("LogCheckAliveAsInfo");
						if (valueObj is int)
							bOn = (int)valueObj != 0;
					}
					catch (Exception ex)
					{
						// A failed registry read is traced and cached as false, so it is not
						// retried.
						System.Diagnostics.Trace.WriteLine("ERROR: LogCheckAliveAsInfo: Can not get registry value; " + ex);
					}
					s_logCheckAliveAsInfo = bOn;
				}
				return s_logCheckAliveAsInfo.Value;
			}
		}

		#region IProxy Members

		public long NextUsedDatabaseOID
		{
			get
			{
				try
				{
					// The delegate is bound to the channel that GetChannel() returns at this
					// moment. Failures are logged and rethrown with `throw;`, which keeps the
					// original stack trace.
					return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetNextUsedDatabaseOID);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:DatabaseId: Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		#endregion IProxy Members

		public bool MarshalEventsToSessionCreatorThread
		{
			get
			{
				return _bMarshalEventsToSessionCreatorThread;
			}
			set
			{
				// Assigning the current value does nothing. A real change resets the notification
				// service's timer synchronizing object so the new setting applies to its events;
				// the null-conditional skips this while that service does not exist.
				if (value != _bMarshalEventsToSessionCreatorThread)
				{
					_bMarshalEventsToSessionCreatorThread = value;
					TransactionNotificationService?.ResetTimerSynchronizingObject();

					Logger.DoLog(Logger.LogLevel.Info, "Session.MarshalEventsToSessionCreatorThread was set to " + value.ToString());
				}
			}
		}

		/// <summary>
		/// Get common queries for this session
		/// </summary>
		/// <returns>Common queries for this session</returns>
		public CommonQueries.CommonQueries CommonQueries
		{
			// Built on first access and then reused for the session's lifetime.
			get { return _commonQueries ?? (_commonQueries = new CommonQueries.CommonQueries(this)); }
		}

		public uint NestedTransactionCount
		{
			// The signed nesting counter is exposed as unsigned.
			get { return (uint)_nTransactionCount; }
		}

		public uint TransactionNumber
		{
			get { return _transactionNumber; }
		}

		public uint MaxNumberOfRetryAttempts
		{
			get { return _maxNumberOfRetryAttempts; }
			set
			{
				if (value == _maxNumberOfRetryAttempts)
					return;
				_maxNumberOfRetryAttempts = value;
			}
		}

		public uint RetryFrequency
		{
			get { return _retryFrequency; }
			set { _retryFrequency = value; }
		}

		/// <summary>
		/// Returns a flag indicating if the session has already been disposed
		/// </summary>
		public bool Disposed
		{
			get { return _bDisposed; }
		}

		public SubscriptionService SubscriptionService
		{
			get { return _subscriptionService; }
		}

		public SystemMonitor SystemMonitor
		{
			get { return _systemMonitor; }
		}

		public ClientUpdateService ClientUpdateService
		{
			get { return _clientUpdateService; }
		}

		public TransactionNotificationService TransactionNotificationService
		{
			get { return _transactionNotificationService; }
		}

		public IdentityList IdentityList { get; private set; }

		public Units Units { get; private set; }

		public TimeStampManager TimeStampManager
		{
			get
			{
				// The first access makes a remote call and wraps the reply. Later accesses return
				// the same object without contacting the server. The other manager properties
				// below use the same pattern.
				if (_timeStampManager == null)
				{
					_timeStampManager = new TimeStampManager(this,
						ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetTimeStampManager));
				}
				return _timeStampManager;
			}
		}

		public ProductionDataManager ProductionDataManager
		{
			get
			{
				if (_productionDataManager == null)
				{
					_productionDataManager =
						new ProductionDataManager(
							ReliableChannelHelper.ExecuteDelegate(this,
																  this,
																  GetChannel().GetProductionDataManager),
						this);
				}
				return _productionDataManager;
			}
		}

		public SecurityManager SecurityManager
		{
			get
			{
				if (_securityManager == null)
				{
					_securityManager =
						new SecurityManager(ReliableChannelHelper.ExecuteDelegate(this,
																				  this,
																				  GetChannel().GetSecurityManager),
						this);
				}
				return _securityManager;
			}
		}

		public Dictionary<string, string> SystemIllegalChars
		{
			get
			{
				// Unlike the managers above, this is fetched from the server again on every
				// access.
				return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetSystemIllegalChars);
			}
		}

		public CommentManager CommentManager
		{
			get
			{
				if (_commentManager == null)
				{
					_commentManager =
						new CommentManager(ReliableChannelHelper.ExecuteDelegate(this,
																				  this,
																				  GetChannel().GetCommentManager),
						this);
				}
				return _commentManager;
			}
		}

		public VisionDataManager VisionDataManager
		{
			get
			{
				if (_visionDataManager == null)
				{
					_visionDataManager =
						new VisionDataManager(
							ReliableChannelHelper.ExecuteDelegate(this,
																  this,
																  GetChannel().GetVisionDataManager),
						this);
				}
				return _visionDataManager;
			}
		}

		public string ServerName
		{
			// Fields read from _dataSession are dereferenced directly, so they need an initialized
			// session; SessionId is the only one that checks for null.
			get { return _dataSession.ServerName; }
		}

		public string ProductVersion
		{
			get { return _dataSession.ProductVersion; }
		}

		public string ModelVersion
		{
			get { return _dataSession.ModelVersion; }
		}

		public Version ProductVersion2
		{
			// Version(string) throws when the text is null or is not dotted numeric components.
			// ProductVersion gives the raw string without parsing.
			get { return new Version(_dataSession.ProductVersion); }
		}

		public Version ModelVersion2
		{
			get { return new Version(_dataSession.ModelVersion); }
		}

		/// <summary>
		/// UUID of the currently opened Protocol/Backup database; 
		/// The Id has the form {9FDE5103-5CD2-11D5-8F4D-00010244CA13}.
		/// </summary>
		public string DatabaseId
		{
			get
			{
				try
				{
					// Caches only a non-empty reply; if the server returns an empty id, every
					// later read queries the channel again. This call goes directly to the
					// channel, not through ReliableChannelHelper.
					if (_strDatabaseId == string.Empty)
					{
						_strDatabaseId = GetChannel().DatabaseId;
					}
					return _strDatabaseId;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:DatabaseId: Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		public string XmlVersion
		{
			get { return _dataSession.XmlVersion; }
		}

		public string SPIVersion
		{
			get { return _dataSession.SPIVersion; }
		}

		public Version XmlVersion2
		{
			get { return new Version(_dataSession.XmlVersion); }
		}

		public Version SPIVersion2
		{
			get { return new Version(_dataSession.SPIVersion); }
		}

		/// <summary>
		/// Get the highest OID of which the client is aware
		/// </summary>
		public long CurrentHighestOID
		{
			get
			{
				// Read from the local snapshot, so it reflects the highest OID seen at the last
				// update of _dataSession, not a fresh server value.
				return _dataSession.MaxOIDInfo.HighestOID;
			}
		}

		public bool IsServiceAlive
		{
			get { return _bServiceAlive; }
			internal set { _bServiceAlive = value; }
		}

		/// <summary>
		/// The OIB SiplacePro Adapter version as returned by the Server
		/// </summary>
		public string OibSiplaceProAdapterVersion
		{
			// Removes every occurrence of "OIB_V", so a value such as "OIB_Va.b" becomes "a.b".
			get { return _dataSession.OibVersion.Replace("OIB_V", ""); }
		}

		/// <summary>
		/// The OIB SiplacePro Proxy version, taken from the version of this assembly.
		/// </summary>
		public string OibSiplaceProProxyVersion
		{
			get
			{
				// Returns an empty string instead of throwing when the assembly version cannot be
				// read.
				var strProxyVersion = string.Empty;
				try
				{
					strProxyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:OibSiplaceProProxyVersion: Got exception!",
								 Logger.LogLevel.Error,
								 ex);
				}
				return strProxyVersion;
			}
		}

		/// <summary>
		/// Id of the session
		/// </summary>
		public string SessionId
		{
			// Returns an empty string before _dataSession is set, instead of throwing.
			get { return _dataSession != null ? _dataSession.SessionId : string.Empty; }
		}

		/// <summary>
		/// Return the address this session is connected to
		/// </summary>
		public EndpointAddress EndpointAddress
		{
			get { return _address; }
		}

		/// <summary>
		/// Returns the callback-endpoint of the adapter, to which asynchronous callbacks are delivered
		/// </summary>
		public string CallbackEndpoint
		{
			// Dereferences the notification service directly, so it throws if that service has not
			// been created.
			get { return _transactionNotificationService.CallBackEndpoint; }
		}

		public string ClientStatusCallbackAddress
		{
			// Null when no message inspector is attached.
			get { return ClientIdMessageInspector?.ClientStatusCallbackEndpoint; }
		}

		public string AdapterHostName
		{
			get
			{
				// Empty string when no address is set; otherwise only the host part of the URI.
				if (_address != null)
				{
					return _address.Uri.Host;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Id of the worker process the adapter (server) runs in
		/// </summary>
		public int WorkerProcessId
		{
			get { return _workerProcessId; }
		}

		/// <summary>
		/// Returns the next unique number
		/// </summary>
		public int NextUniqueNumber
		{
			get
			{
				try
				{
					// CheckDisposed runs first, so a disposed session fails before any remote
					// call. The two unique-number properties below follow the same order.
					CheckDisposed();
					return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetNextUniqueNumber);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:get_NextUniqueNumber(): Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns the next unique LRU number
		/// </summary>
		public int NextUniqueLRUNumber
		{
			get
			{
				try
				{
					CheckDisposed();
					return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetNextUniqueLRUNumber);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:get_NextUniqueLRUNumber(): Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Returns the next unique MC number
		/// </summary>
		public int NextUniqueMCNumber
		{
			get
			{
				try
				{
					CheckDisposed();
					return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().GetNextUniqueMCNumber);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:get_NextUniqueMCNumber(): Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Security enabed or not
		/// </summary>
		public bool SecurityEnabled
		{
			get
			{
				try
				{
					CheckDisposed();
					var channel = GetChannel();
					// A lambda captures the channel because a property getter cannot be passed as
					// a method group.
					return ReliableChannelHelper.ExecuteDelegate<bool>(this, this, () => channel.SecurityEnabled);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:SecurityEnabled: Got exception!",
								 Logger.LogLevel.Error,
								 ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Is the garbage collector started automatically? Default is true.
		/// </summary>
		public bool AutoGarbageCollection
		{
			get { return _bAutoGarbageCollection; }
			set { _bAutoGarbageCollection = value; }
		}

		/// <summary>
		/// Timeout used by the automatic garbage collection of cached objects
		/// </summary>
		public int AutoGarbageCollectionTimeout
		{
			get { return _nAutoGarbageCollectionTimeout; }
			set { _nAutoGarbageCollectionTimeout = value; }
		}

		/// <summary>
		/// A flag indicating if the resource objects contained in this session
		/// are cached or not
		/// </summary>
		internal bool ResourceObjectsCached { get; private set; }

		/// <summary>
		/// Flag indicating if the session is still building all it's known objects
		/// for caching purposes
		/// </summary>
		internal bool IsInitializing
		{
			get { return _bInitializing; }
		}

		internal int RetryFrequencyInt
		{
			// Unchecked cast: a stored value above int.MaxValue would come out negative.
			get { return (int)_retryFrequency; }
		}

		internal ObjectCache ObjectCache { get; }

		internal FolderCache FolderCache { get; }

		internal IdentityCache IdentityCache { get; }

		/// <summary>
		/// Returns the callback-endpoint base, to which asynchronous callbacks are delivered
		/// </summary>
		internal string CallbackEndpointBase
		{
			get { return _strCallbackEndpointBase; }
		}

		internal RollbackManager RollbackManager { get { return _rollbackManager; } }

		/// <summary>
		/// Whether events have to be marshaled into the thread that created the session
		/// </summary>
		internal bool NeedSendOrPostCallback
		{
			get
			{
				// True only when marshaling is enabled, a synchronization object exists, and the
				// caller is on a different thread from the one that created it (InvokeRequired).
				return MarshalEventsToSessionCreatorThread && SynchronizeInvokeObject != null && SynchronizeInvokeObject.InvokeRequired;
			}
		}

		/// <summary>
		/// Returns the synchronization object; this is mainly used for event marshaling into the thread/object that
		/// created the session
		/// </summary>
		internal ISynchronizeInvoke SynchronizeInvokeObject
		{
			get
			{
				if (MarshalEventsToSessionCreatorThread)
				{
					// The bridge is created once, over the captured context, and reused. With
					// marshaling turned off, null is returned even if a bridge already exists.
					if (_sync != null && _syncInvoke == null)
					{
						_syncInvoke = new SynchronizeInvokeBridge(_sync);
					}
					return _syncInvoke;
				}
				return null;
			}
		}

		internal SecurityManager SecurityManagerNoLoad { get { return _securityManager; } }

		/// <summary>
		/// Returns the active named-resource-file for the current session
		/// </summary>
		private string ResourceFileName
		{
			get
			{
				string file = string.Empty;
				try
				{
					// If the assembly version read fails, the proxy part is left empty but the
					// name is still built. With assembly version a.b.c.d and OibVersion
					// "OIB_Ve.f", the name is
					// "StaticResourceData_OibSpiProxy_Va_b_c_d_OIB_Ve_f_SPI_V" plus ProductVersion
					// with dots replaced by underscores, then ".bin".
					file = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
					file = "OibSpiProxy_V" + file.Replace(".", "_") + "_";
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session.ResourceFileName " + " got exception: " + ex.ToString(),
								 Logger.LogLevel.Error);
				}
				file = "StaticResourceData_" + file + _dataSession.OibVersion.Replace(".", "_") +
					   "_SPI_V" + ProductVersion.Replace(".", "_") + ".bin";
				return file;
			}
		}

		/// <summary>
		/// Returns the (combined) complete path name for the active named-resource-file for the current session
		/// </summary>
		private string ResourceFilePath
		{
			get
			{
				// Every read creates the directory when it is absent, before combining it with
				// ResourceFileName.
				var path = ExtensionMethods.CommonApplicationData + "\\Siplace\\OIB\\SpiProxy";
				SidTranslator.CreateDirectory(path);
				return path + "\\" + ResourceFileName;
			}
		}

		internal SPIVersionInformation SPIVersionInfo
		{
			get
			{
				// Parsed once and cached. Each dot-separated part becomes an int, and a part that
				// fails to parse becomes 0 because TryParse sets its out value to 0. "w.x.y.z"
				// fills all four fields in order. With fewer than four parts, the object is still
				// created and cached but its fields keep their defaults. Parts after the fourth
				// are ignored.
				if (_spiVersionInfo == null)
				{
					var values = SPIVersion.Split(new char[] { '.' });
					var numbers = new List<int>(values.Length);
					foreach (var str in values)
					{
						int.TryParse(str, out var i);
						numbers.Add(i);
					}
					_spiVersionInfo = new SPIVersionInformation();
					if (numbers.Count >= 4)
					{
						_spiVersionInfo.MajorVersion = numbers[0];
						_spiVersionInfo.MinorVersion = numbers[1];
						_spiVersionInfo.ServicePackVersion = numbers[2];
						_spiVersionInfo.BuildVersion = numbers[3];
					}
				}
				return _spiVersionInfo;
			}
		}

		/// <summary>
		/// Mapping between original/given OIDs and their replaced/newly assigned OIDs
		/// </summary>
		internal Dictionary<long, long> MapOids
		{
			get { return _mapOids; }
		}

		/// <summary>
		/// Created on first use and then reused.
		/// </summary>
		private PrivateHelpers PrivateHelpers { get { return _privateHelpersToBeRemovedAgain ?? (_privateHelpersToBeRemovedAgain = new PrivateHelpers(this)); } }
	}
}
