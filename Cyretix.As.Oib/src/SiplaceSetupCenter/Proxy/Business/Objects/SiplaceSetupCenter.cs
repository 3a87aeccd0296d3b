/*
 * Client-side proxy for a setup center service: it holds a WCF channel factory for the service
 * contract and forwards queries through EndpointCache.DoReliableCallFactory, keyed by a
 * per-instance id. Connection settings such as the core computer name, port and endpoint kind come
 * either from constructor arguments or, when those were not given, from ProxyEndpointHelper the
 * first time each property is read, and are then cached on the instance. Every constructor follows
 * the same order: build the factory, store any override values, call Initialize, and on failure
 * dispose the half-built object and rethrow. Timeouts, subscription lifetime, callback port and
 * client certificate settings are static or live on ProxyEndpointHelper, so they are shared by all
 * instances in the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using ISiplaceSetupCenter = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects;

public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
{
	/// <summary>
	/// Channel factory for the service contract; EndpointAddress reads its address and every query
	/// passes it to EndpointCache.DoReliableCallFactory.
	/// </summary>
	private ChannelFactory<ISiplaceSetupCenter> _factory;

	private ISiplaceSetupCenter _proxy;

	/// <summary>
	/// Static, so one value serves every instance; 0 marks "not loaded yet", which the setter can
	/// never store because it clamps to at least 10000.
	/// </summary>
	private static int s_nCheckAliveFrequency;

	private string _oibCoreComputerName;

	/// <summary>
	/// Nullable flags: null means no constructor supplied a value, so the matching property loads
	/// it from ProxyEndpointHelper on first read.
	/// </summary>
	private bool? _useCoreTcpEndpoint;

	private bool? _useCoreSecureEndpoints;

	private bool? _useCallbackTcpEndpoint;

	private string _callbackName;

	private Uri _callbackUri;

	private string _callbackEndpointGateway;

	private Subscription _subscription;

	private Timer _subscriptionTimer;

	private const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";

	private ChannelFactory<ISubscriptionManager> _factorySubscriptionManager;

	private ISubscriptionManager _proxySubscriptionManager;

	private bool _disposed = false;

	/// <summary>
	/// Readonly, so it can only be set in a constructor; just the six- and seven-argument
	/// address/binding constructors set it, and all others leave it false.
	/// </summary>
	private readonly bool _alwaysCheckCoreConnection;

	/// <summary>
	/// Built as the prefix plus the shared counter, e.g. the third proxy created in the process
	/// gets "SetupCenterProxy3"; it keys the EndpointCache calls and appears in log lines.
	/// </summary>
	private readonly string _instanceId;

	/// <summary>
	/// Incremented with Interlocked.Increment so proxies constructed on different threads at once
	/// still get distinct ids.
	/// </summary>
	private static int s_currentInstanceId = 0;

	private const string SCIdent = "SetupCenterProxy";

	private int _scAdapterProcessId;

	private Timer _checkConnectionStateTimer = new Timer();

	private readonly object _connectionCheckLock = new object();

	/// <summary>
	/// -1 is the "not set" sentinel checked by OIBCorePort; any other value, including one passed
	/// to a constructor, is kept as is.
	/// </summary>
	private int _oibCorePort = -1;

	/// <summary>
	/// Same -1 sentinel scheme as _oibCorePort, read by the CallbackPort getter.
	/// </summary>
	private int _callbackPort = -1;

	private int _callBackHostThreadId = -1;

	private bool _nonPermanentSubscription = true;

	private DateTime _lastRenewDateTime = DateTime.MinValue;

	/// <summary>
	/// Field initializers run on the constructing thread, so this captures that thread's context,
	/// which is null when the thread has none.
	/// </summary>
	private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;

	private Configuration _configuration;

	public bool MarshalEventsToObjectCreatorThread = true;

	/// <summary>
	/// Evaluated once when the type is initialized, so it defaults to the name of the current
	/// process until a caller assigns another name.
	/// </summary>
	public static string ClientApplicationName { get; set; } = Process.GetCurrentProcess().ProcessName;


	/// <summary>
	/// Parses the configuration's version string; with no configuration or an unparsable string the
	/// empty catch lets it fall through to new Version(), i.e. 0.0, so callers get no exception.
	/// </summary>
	public Version ProductVersion
	{
		get
		{
			if (_configuration != null)
			{
				try
				{
					return new Version(_configuration.ProductVersion);
				}
				catch
				{
				}
			}
			return new Version();
		}
	}

	/// <summary>
	/// Same fallback as ProductVersion: e.g. "abc" or a missing configuration yields 0.0 instead of
	/// an exception.
	/// </summary>
	public Version AdapterVersion
	{
		get
		{
			if (_configuration != null)
			{
				try
				{
					return new Version(_configuration.AdapterVersion);
				}
				catch
				{
				}
			}
			return new Version();
		}
	}

	/// <summary>
	/// Returns an empty string rather than null when no factory is assigned.
	/// </summary>
	public string EndpointAddress
	{
		get
		{
			if (_factory != null)
			{
				return _factory.Endpoint.Address.ToString();
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Stored on ProxyEndpointHelper, so it applies process-wide; the setter rejects anything under
	/// one hour, e.g. 30 minutes throws ArgumentOutOfRangeException while exactly one hour is
	/// accepted.
	/// </summary>
	public static TimeSpan SubscriptionTimeout
	{
		get
		{
			return ProxyEndpointHelper.SubscriptionTimeout;
		}
		set
		{
			if (value < TimeSpan.FromHours(1.0))
			{
				throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
			}
			ProxyEndpointHelper.SubscriptionTimeout = value;
		}
	}

	public string CallbackAddress => _callbackUri?.ToString();

	/// <summary>
	/// Any null link in the subscription, manager, identifier or GuidString chain yields null;
	/// otherwise the GUID string is copied into a new WS-Eventing Identifier object on each read.
	/// </summary>
	public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier SubscriptionId
	{
		get
		{
			if (_subscription?.Manager?.Identifier?.GuidString != null)
			{
				return new schemas.xmlsoap.org.ws._2004._08.eventing.Identifier
				{
					Value = _subscription.Manager.Identifier.GuidString
				};
			}
			return null;
		}
	}

	public FilterDataType FilterDataType { get; private set; }

	public List<string> FilterStrings { get; private set; }

	public bool FilterIsCaseInvariant { get; private set; }

	/// <summary>
	/// Milliseconds, shared by all instances. On first read it loads the app setting, passing
	/// 60000, 10000 and 1800000; the setter clamps out-of-range input and logs it, e.g. 5000
	/// becomes 10000 and 3600000 becomes 1800000.
	/// </summary>
	public static int CheckConnectionStateFrequency
	{
		get
		{
			if (s_nCheckAliveFrequency == 0)
			{
				s_nCheckAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CheckConnectionStateFrequency", 60000, 10000, 1800000);
			}
			return s_nCheckAliveFrequency;
		}
		set
		{
			if (value >= 10000 && value <= 1800000)
			{
				s_nCheckAliveFrequency = value;
			}
			else if (value < 10000)
			{
				Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
				s_nCheckAliveFrequency = 10000;
			}
			else
			{
				Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
				s_nCheckAliveFrequency = 1800000;
			}
		}
	}

	public bool? CurrentStateServiceToApplication { get; private set; }

	public bool? CurrentStateServiceToCore { get; private set; }

	public bool? CurrentStateProxyToService { get; private set; }

	public bool? CurrentStateProxyToCore { get; private set; }

	/// <summary>
	/// Null or empty counts as unset, so a constructor passing "" also falls back to
	/// ProxyEndpointHelper.OIBCoreName; the fetched value is cached on the instance.
	/// </summary>
	public string OIBCoreComputerName
	{
		get
		{
			if (string.IsNullOrEmpty(_oibCoreComputerName))
			{
				_oibCoreComputerName = ProxyEndpointHelper.OIBCoreName;
			}
			return _oibCoreComputerName;
		}
	}

	/// <summary>
	/// Reads ProxyEndpointHelper.OIBCorePort only while the field still holds -1, so a port given
	/// to a constructor wins, and a constructor passing -1 gets the helper's value.
	/// </summary>
	public int OIBCorePort
	{
		get
		{
			if (_oibCorePort == -1)
			{
				_oibCorePort = ProxyEndpointHelper.OIBCorePort;
			}
			return _oibCorePort;
		}
	}

	/// <summary>
	/// Once read, the value is cached in the nullable field, so later changes on
	/// ProxyEndpointHelper no longer affect this instance.
	/// </summary>
	public bool UseCoreTcpEndpoint
	{
		get
		{
			if (!_useCoreTcpEndpoint.HasValue)
			{
				_useCoreTcpEndpoint = ProxyEndpointHelper.UseCoreTcpEndpoint;
			}
			return _useCoreTcpEndpoint.Value;
		}
	}

	public bool UseSecureCoreEndpoints
	{
		get
		{
			if (!_useCoreSecureEndpoints.HasValue)
			{
				_useCoreSecureEndpoints = ProxyEndpointHelper.UseSecureCoreEndpoints;
			}
			return _useCoreSecureEndpoints.Value;
		}
	}

	public bool UseCallbackTcpEndpoint
	{
		get
		{
			if (!_useCallbackTcpEndpoint.HasValue)
			{
				_useCallbackTcpEndpoint = ProxyEndpointHelper.UseCallbackTcpEndpoint;
			}
			return _useCallbackTcpEndpoint.Value;
		}
	}

	public string CallbackName
	{
		get
		{
			if (string.IsNullOrEmpty(_callbackName))
			{
				_callbackName = ProxyEndpointHelper.CallbackName;
			}
			return _callbackName;
		}
	}

	public string CallbackEndpointGateway => _callbackEndpointGateway;

	/// <summary>
	/// The getter caches per instance, but the setter writes only to
	/// ProxyEndpointHelper.CallbackPort, so an instance that has already read its port keeps the
	/// old value. Accepted values run from 1 to 65534; anything else throws ArgumentException.
	/// </summary>
	public int CallbackPort
	{
		get
		{
			if (_callbackPort == -1)
			{
				_callbackPort = ProxyEndpointHelper.CallbackPort;
			}
			return _callbackPort;
		}
		set
		{
			if (value > 0 && value < 65535)
			{
				ProxyEndpointHelper.CallbackPort = value;
				return;
			}
			throw new ArgumentException("Port values can only be in unsigned short range");
		}
	}

	public static string GlobalServiceEndpoint => ProxyEndpointHelper.GlobalServiceEndpoint;

	/// <summary>
	/// These timeout properties are thin pass-throughs to ProxyEndpointHelper with no validation,
	/// so a change affects all instances in the process.
	/// </summary>
	public static TimeSpan ReceiveTimeout
	{
		get
		{
			return ProxyEndpointHelper.ReceiveTimeout;
		}
		set
		{
			ProxyEndpointHelper.ReceiveTimeout = value;
		}
	}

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
	/// Initialized once by the static constructor from an app setting, defaulting to false when the
	/// setting is absent.
	/// </summary>
	public static bool UseTcpPortSharingServiceForCallback { get; set; }

	public static bool? AllowDifferentPortForCallback { get; set; }

	public event NewSetupControlDataRequestedEvent NewSetupControlDataRequested;

	public event ConfigurationChangedEvent ConfigurationChanged;

	public event PrinterRecipeVerifiedEvent PrinterRecipeVerified;

	public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;

	public event PrinterToolVerifiedEvent PrinterToolVerified;

	public event PrinterMaterialUnverifiedEvent PrinterMaterialUnverified;

	public event PrinterToolUnverifiedEvent PrinterToolUnverified;

	public event PrinterCoverOpenedEvent PrinterCoverOpened;

	public event PrinterCoverClosedEvent PrinterCoverClosed;

	public event PrinterCapabilitiesChangedEvent PrinterCapabilitiesChanged;

	[Obsolete]
	public event PrinterDeviceStateChangedEvent PrinterDeviceStateChanged;

	[Obsolete("Please use the ConfigurationChanged event for SetupCenter >= 8.1")]
	public event ComponentLevelIndicatorThresholdChangedEvent ComponentLevelIndicatorThresholdChanged;

	public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;

	public event NewRecipeActiveEvent NewRecipeActive;

	public event FeederPlacedEvent FeederPlaced;

	public event FeederRemovedEvent FeederRemoved;

	public event MessagesReceivedEvent MessagesReceived;

	public event NewSetupActiveEvent NewSetupActive;

	public event PackagingQuantityChangedEvent PackagingQuantityChanged;

	public event SetupChangedEvent SetupChanged;

	public event MaterialReorderedEvent MaterialReordered;

	public event PackagingUnitConsumedEvent PackagingUnitConsumed;

	public event MaterialMovedEvent MaterialMoved;

	public event TablePlacedEvent TablePlaced;

	public event TableRemovedEvent TableRemoved;

	public event PackagingUnitCreatedEvent PackagingUnitCreated;

	public event PackagingUnitUpdatedEvent PackagingUnitUpdated;

	public event PackagingUnitDeletedEvent PackagingUnitDeleted;

	public event LockStateChangedEvent LockStateChanged;

	public event SpliceChainSplitEvent SpliceChainSplit;

	public event InstantFeederPlacedEvent InstantFeederPlaced;

	public event InstantFeederRemovedEvent InstantFeederRemoved;

	public event ConnectionStateChangedEvent ConnectionStateChanged;

	public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

	/// <summary>
	/// Runs once per application domain before the type's first use, so later edits to the app
	/// setting are not picked up.
	/// </summary>
	static SiplaceSetupCenter()
	{
		UseTcpPortSharingServiceForCallback = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", false);
	}

	/// <summary>
	/// Uses the "*" endpoint configuration name; this is the only constructor that passes true to
	/// Initialize.
	/// </summary>
	public SiplaceSetupCenter()
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter() constructor called. {0}", _instanceId);
		try
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*");
			Initialize(true);
		}
		catch (Exception ex)
		{
			// Log first, then dispose so the partly built factory is released; the inner catch
			// swallows dispose errors so the bare throw rethrows the original exception with its
			// stack trace.
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			// Runs on success and on failure; formatting `this` calls the object's ToString.
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter() constructor finished: {0}", this));
		}
	}

	/// <summary>
	/// Same sequence as the default constructor but with a named endpoint configuration, and
	/// Initialize gets false.
	/// </summary>
	public SiplaceSetupCenter(string endpointConfigurationName)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}) constructor called. {1}", endpointConfigurationName, _instanceId);
		try
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName);
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter({0}) constructor finished: {1}", endpointConfigurationName, this));
		}
	}

	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}) constructor called. {2}", endpointAddress.Uri, binding, _instanceId);
		try
		{
			// Builds the factory from the given address and binding with this class's own
			// GetChannelFactory, not from configuration.
			_factory = GetChannelFactory(endpointAddress, binding);
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, $"SiplaceSetupCenter({endpointAddress}, {EndpointHelper.GetBindingInfo(binding)}) constructor finished: {this}");
		}
	}

	public SiplaceSetupCenter(string coreComputerName, int corePortNumber, bool useCoreTcpPort)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
		try
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*");
			// Overrides are stored after the factory exists but before Initialize, so any property
			// read during initialization already sees the supplied name, port and TCP choice
			// instead of the helper defaults.
			_oibCoreComputerName = coreComputerName;
			_oibCorePort = corePortNumber;
			_useCoreTcpEndpoint = useCoreTcpPort;
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter(coreComputerName={0}, corePortNumber={1}, useCoreTcpPort={2}) constructor finished: {3}", coreComputerName, corePortNumber, useCoreTcpPort, this));
		}
	}

	public SiplaceSetupCenter(string endpointConfigurationName, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointConfigurationName, coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
		try
		{
			_factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName);
			_oibCoreComputerName = coreComputerName;
			_oibCorePort = corePortNumber;
			_useCoreTcpEndpoint = useCoreTcpPort;
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter(coreComputerName={0}, corePortNumber={1}, useCoreTcpPort={2}) constructor finished: {3}", coreComputerName, corePortNumber, useCoreTcpPort, this));
		}
	}

	/// <summary>
	/// Delegates to the six-argument constructor with alwaysCheckCoreConnection set to false.
	/// </summary>
	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
		: this(endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection: false)
	{
	}

	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
		try
		{
			// Set first because the field is readonly and Initialize runs later in this
			// constructor.
			_alwaysCheckCoreConnection = alwaysCheckCoreConnection;
			_factory = GetChannelFactory(endpointAddress, binding);
			_oibCoreComputerName = coreComputerName;
			_oibCorePort = corePortNumber;
			_useCoreTcpEndpoint = useCoreTcpPort;
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2},corePortNumber={3}, useCoreTcpPort={4}, alwaysCheckCoreConnection={5}) constructor finished: {6}", new object[7] { endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, this }));
		}
	}

	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection, bool useSecureCoreEndpoints)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
		try
		{
			_alwaysCheckCoreConnection = alwaysCheckCoreConnection;
			_factory = GetChannelFactory(endpointAddress, binding);
			_oibCoreComputerName = coreComputerName;
			_oibCorePort = corePortNumber;
			_useCoreTcpEndpoint = useCoreTcpPort;
			// Only this constructor overrides the secure-endpoint choice; everywhere else
			// UseSecureCoreEndpoints falls back to ProxyEndpointHelper.
			_useCoreSecureEndpoints = useSecureCoreEndpoints;
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2},corePortNumber={3}, useCoreTcpPort={4}) constructor finished: {5}", new object[6] { endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, corePortNumber, useCoreTcpPort, this }));
		}
	}

	[Obsolete("Do not use since this assumes that the OIB Core Ports are 1405/1406 which is only true for default installations.")]
	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, bool useCoreTcpPort)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointAddress, binding, coreComputerName, useCoreTcpPort, _instanceId);
		try
		{
			_factory = GetChannelFactory(endpointAddress, binding);
			_oibCoreComputerName = coreComputerName;
			_useCoreTcpEndpoint = useCoreTcpPort;
			// Derives the port from the transport choice: TCP gives 1406, otherwise 1405.
			_oibCorePort = (useCoreTcpPort ? 1406 : 1405);
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("Obsolete SiplaceSetupCenter(coreComputerName={0}, binding={1}, coreComputerName={2}, useCoreTcpPort={3}) constructor finished: {4}", new object[5] { coreComputerName, EndpointHelper.GetBindingInfo(binding), coreComputerName, useCoreTcpPort, this }));
		}
	}

	public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName)
	{
		_instanceId = "SetupCenterProxy" + Interlocked.Increment(ref s_currentInstanceId);
		Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", endpointAddress, binding, coreComputerName, _instanceId);
		try
		{
			_factory = GetChannelFactory(endpointAddress, binding);
			_oibCoreComputerName = coreComputerName;
			// Fixes the core to port 1405 with the TCP endpoint turned off, so neither value is
			// loaded from ProxyEndpointHelper.
			_oibCorePort = 1405;
			_useCoreTcpEndpoint = false;
			Initialize(false);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
			try
			{
				Dispose();
			}
			catch
			{
			}
			throw;
		}
		finally
		{
			Logger.DoLog(Logger.LogLevel.Info, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2}) constructor finished: {3}", endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, this));
		}
	}

	/// <summary>
	/// Finalizer path of the dispose pattern: passes false because it runs on the finalizer thread,
	/// where other managed objects may already have been finalized.
	/// </summary>
	~SiplaceSetupCenter()
	{
		Dispose(disposing: false);
	}

	/// <summary>
	/// All four values go to static ProxyEndpointHelper state, so they are process-wide rather than
	/// tied to one proxy instance.
	/// </summary>
	public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
	{
		ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
		ProxyEndpointHelper.ClientCertificateX509FindType = findType;
		ProxyEndpointHelper.ClientCertificateStoreName = storeName;
		ProxyEndpointHelper.ClientCertificateValue = findValue;
	}

	/// <summary>
	/// CheckDisposed sits inside the try, so any exception, including one from CheckDisposed or the
	/// remote call, is turned into false.
	/// </summary>
	public bool HasAdapterLicense()
	{
		try
		{
			CheckDisposed();
			ISiplaceSetupCenter proxy = GetProxy();
			return EndpointCache.DoReliableCallFactory(_instanceId, proxy.HasAdapterLicense, _factory);
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Unlike HasAdapterLicense, CheckDisposed runs outside the try, so its exception reaches the
	/// caller, while failures of the remote call return false.
	/// </summary>
	public bool IsConnected()
	{
		CheckDisposed();
		try
		{
			ISiplaceSetupCenter proxy = GetProxy();
			return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsConnected, _factory);
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Forwards machineId unchanged; errors are logged and rethrown with the bare throw, so callers
	/// see the original exception.
	/// </summary>
	public MachineSetup GetReducedActualSetup(string machineId)
	{
		CheckDisposed();
		try
		{
			ISiplaceSetupCenter proxy = GetProxy();
			return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetup, machineId, _factory);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in GetReducedActualSetup  ", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Batch form of GetReducedActualSetup: the whole list goes to the service in one call, with
	/// the same log-and-rethrow handling on failure.
	/// </summary>
	public Dictionary<string, MachineSetup> GetReducedActualSetups(List<string> machineIds)
	{
		CheckDisposed();
		try
		{
			ISiplaceSetupCenter proxy = GetProxy();
			return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetups, machineIds, _factory);
		}
		catch (Exception ex)
		{
			Logger.DoLog("Exception in GetReducedActualSetups  ", Logger.LogLevel.Error, ex);
			throw;
		}
	}
}
