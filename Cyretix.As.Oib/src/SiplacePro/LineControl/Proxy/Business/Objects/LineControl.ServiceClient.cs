/*
 * Wraps a remote line control service in a local class that implements the same contract. Most
 * public operations first check for disposal, then take a cached channel from GetProxy and send
 * the call through EndpointCache with this instance's id and channel factory, logging and
 * rethrowing any failure. The constructors build the channel factories, probe the service once
 * through the DatabaseId getter, and then start alive monitoring. The timer, IsServiceAlive and
 * CheckAlive all use InternalCallCheckAlive under one lock and share the ServiceAlive flag;
 * ServiceUnreachable or ServiceReconnect is raised only when that flag changes, on the creating
 * thread's SynchronizationContext when one was captured. Int-based OID overloads forward to the
 * long overloads, and the download-style ones reject results whose OID range no longer fits an
 * int. Dispose stops the timer callbacks and closes the public channel, after which guarded
 * members throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
	/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.#ctor()"]/*'/>
	public class LineControl : ILineControl, IConfigure, IDisposable
	{
		/// <summary>
		/// Parsed once from the service's time zone string by whichever of ToLocalProxyTime or
		/// ToUtcTime runs first, then reused by both. Nothing in this class resets it, so it keeps
		/// the first answer even after Configure swaps the factory.
		/// </summary>
		private TimeZoneInfo _adapterTimeZone;
		/// <summary>
		/// Written only by the DatabaseId getter, and only with a non-empty value. The constructor
		/// probe calls InternalGetDatabaseId but drops the result, so ToString shows an empty
		/// DatabaseId until the getter has been read.
		/// </summary>
		private string _dataBaseId;
		/// <summary>
		/// Set to true once in Dispose and never cleared. CheckDisposed, the timer callback guard
		/// and ToString read it.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Created on first access of the DownloadEventListener property, with this instance passed
		/// to it, and held for the lifetime of the proxy.
		/// </summary>
		private DownloadEventListener _downloadEventListener;

		/// <summary>
		///     Factory used to create new proxy channels
		/// </summary>
		private ChannelFactory<ILineControl> _factory;

		/// <summary>
		/// Factory for the internal contract, used only by GetProxyLCInternal. The default and
		/// address constructors and Configure(string, string) assign it. The endpoint-name
		/// constructor leaves it null, and Configure(string) leaves it as it was.
		/// </summary>
		private ChannelFactory<ILineControlInternal> _factoryInternal;
		/// <summary>
		/// Cached channel for the public contract, filled by GetProxy through its ref argument.
		/// Dispose, both Configure overloads and the unsupported-CheckAlive path close it and set
		/// it to null, and the next GetProxy call then builds a fresh channel from _factory.
		/// </summary>
		private ILineControl _proxy;
		/// <summary>
		/// Cached channel for the internal contract. GetProxyLCInternal fills and reuses it in the
		/// same way that GetProxy handles _proxy.
		/// </summary>
		private ILineControlInternal _proxyInternal ;
		/// <summary>
		/// Filled by the ProductVersion getter, and kept only when the service returned a non-empty
		/// string.
		/// </summary>
		private string _productVersion;

		/// <summary>
		/// Prefix that is joined with the static counter to form each instance id.
		/// </summary>
		private const string LCIdent = "LineControlProxy";
		/// <summary>
		/// Every constructor assigns it as its first step, and every EndpointCache call passes it,
		/// so reliable-call state is kept apart for each LineControl instance.
		/// </summary>
		private readonly string _instanceId;
		/// <summary>
		/// Shared by all instances in the process and only ever incremented. Interlocked.Increment
		/// does not check for overflow, so past int.MaxValue the ids continue with negative
		/// numbers.
		/// </summary>
		private static int s_currentInstanceId;

		/// <summary>
		/// Only this class writes it. StartCheckAliveTimer and each successful
		/// InternalCallCheckAlive set it to true, and the failure branches of IsServiceAlive and
		/// the timer callback set it to false. Its value before a check decides whether an event
		/// fires.
		/// </summary>
		public bool ServiceAlive { get; private set; }

		/// <summary>
		/// Download event listener class.
		/// Call the connect method to get events from the connected app.
		/// </summary>
		public DownloadEventListener DownloadEventListener
		{
			// The listener is created lazily on first access and then reused. Dispose only
			// disposes it if it was ever created.
			get { return _downloadEventListener ?? (_downloadEventListener = new DownloadEventListener(this)); }
		}

		/// <summary>
		/// When set, constructor completion messages are logged at Trace instead of Info. This
		/// keeps frequent health-check probes out of the normal log.
		/// </summary>
		internal static bool IsHealthCheck { get; set; }

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="ServiceUnreachableEvent"]/*'/>
		public event ServiceUnreachableEvent ServiceUnreachable;

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="ServiceReconnectEvent"]/*'/>
		public event ServiceReconnectEvent ServiceReconnect;

		/// <summary>
		/// The static constructor has an empty body. In C# its presence alone stops the type from
		/// being marked beforefieldinit, so static initialisation runs on first access to the type.
		/// </summary>
		static LineControl()
		{
		}

		/// <summary>
		///     This method should be called before accesing any serice API
		///     it sets the client certificate to be used to access the service interface.
		/// </summary>
		public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType,
			StoreName storeName, string findValue)
		{
			// These settings are static on ProxyEndpointHelper, so they apply to every proxy
			// channel built after this call, not only to this instance's channel. Call it before
			// constructing LineControl, because the constructors build their channel factories
			// straight away.
			ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
			ProxyEndpointHelper.ClientCertificateX509FindType = findType;
			ProxyEndpointHelper.ClientCertificateStoreName = storeName;
			// The find value is interpreted according to the find type, for example as a
			// thumbprint or a subject name, when the certificate store is searched.
			ProxyEndpointHelper.ClientCertificateValue = findValue;
			// The log reads ClientSecurityParameters back from the helper, so it records the
			// values the helper now holds, not the raw arguments.
			Logger.DoLog(Logger.LogLevel.Info, "LineControl.SetCertificateForClientAuthentication() current values set: {0}",
				ProxyEndpointHelper.ClientSecurityParameters);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsServiceAlive"]/*'/>
		public bool IsServiceAlive()
		{
			// This is the on-demand alive check. It only swallows and logs exceptions, turning
			// them into a false result rather than letting them reach the caller.
			using (new Log4NetRuntimeContextScope("IsServiceAlive"))
			{
				// Only the remote check is inside the try. Anything it throws ends in the catch
				// below, including a configuration error from GetProxy.
				try
				{
					// The returned process id is ignored; the call is made for its effect on
					// ServiceAlive and the reconnect event. Unlike CheckAlive, this path does not
					// look at _checkAliveImplemented, so the service is contacted even after that
					// flag has been cleared.
					InternalCallCheckAlive();
				}
				catch (Exception e)
				{
					// Logged at Info, whereas the timer path logs the same kind of failure at
					// Warn.
					Logger.DoLog(Logger.LogLevel.Info, "InternalCallCheckAlive got exception: " + e);

					// The unreachable event is raised only on the change from alive to not alive.
					// Repeated failures while already down raise it just once.
					if (ServiceAlive)
					{
						// The exception text becomes the comment argument that subscribers receive
						// next to the endpoint address.
						FireServiceUnreachableEvent(e.ToString());
					}

					// The flag is cleared only after the event has been raised, and the event runs
					// synchronously on either branch, so a handler that reads ServiceAlive still
					// sees true.
					ServiceAlive = false;
				}
				// Returns true after a successful check and false after a failed one. No exception
				// from the check leaves this method.
				return ServiceAlive;
			}
		}

		/// <summary>
		/// Converts a timestamp expressed in the service's time zone into this process's local
		/// time.
		/// </summary>
		public DateTime ToLocalProxyTime(DateTime serverTime)
		{
			// The scope puts the operation name into the log context for everything logged inside
			// it, including the error log in the catch below.
			using (new Log4NetRuntimeContextScope("ToLocalProxyTime"))
			{
				try
				{
					// Checked before the cache is used, so a disposed instance throws even when
					// the zone is already known.
					CheckDisposed();
					// The adapter time zone is fetched from the service once and cached for the
					// lifetime of the instance. The first conversion therefore needs a reachable
					// service.
					if (_adapterTimeZone == null)
					{
						// This calls the raw proxy method, not the public GetAdapterTimeZone
						// wrapper, so it bypasses EndpointCache. If the string is malformed,
						// FromSerializedString throws and the field stays null, so the next
						// conversion asks the service again.
						_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
					}

					// The ticks are rewrapped with Kind Unspecified because ConvertTime rejects a
					// Utc or Local Kind that does not match the given source zone. Example: 10:00
					// in a UTC+1 service zone with a UTC+2 local zone gives 11:00.
					var result = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified),
						_adapterTimeZone, TimeZoneInfo.Local);
					// ConvertTime throws ArgumentException when the server time falls in the
					// service zone's spring-forward gap; that exception goes to the catch below.
					// On success, each conversion writes one log line with the result, whose Kind
					// is Local.
					Logger.DoLog("LineControl:ToLocalProxyTime() returning " + result);
					return result;
				}
				catch (Exception e)
				{
					// The exception object is logged, and then the bare throw rethrows it so the
					// caller keeps the original stack trace.
					Logger.DoLog("LineControl:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Converts a timestamp in the service's time zone to UTC, going through local time first.
		/// </summary>
		public DateTime ToUtcTime(DateTime serverTime)
		{
			using (new Log4NetRuntimeContextScope("ToUtcTime"))
			{
				try
				{
					CheckDisposed();
					// Same lazy fill as in ToLocalProxyTime. Whichever conversion runs first
					// performs the fetch, and both read the shared field afterwards.
					if (_adapterTimeZone == null)
					{
						// Also a direct proxy call that does not go through EndpointCache.
						_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
					}

					// Example: 10:00 in a UTC+1 service zone becomes local time first, then 09:00
					// UTC. The DST rules of both zones apply at each step.
					var result =
						TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified),
							_adapterTimeZone, TimeZoneInfo.Local));
					// The result has Kind Utc, whereas ToLocalProxyTime returns Kind Local, so
					// callers can tell the two results apart.
					Logger.DoLog("LineControl:ToUtcTime() returning " + result);
					return result;
				}
				catch (Exception e)
				{
					// Same log-and-rethrow handling as ToLocalProxyTime, with this method's name
					// in the message.
					Logger.DoLog("LineControl:ToUtcTime(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Used inside log messages, including from the constructors. Formatting errors are
		/// swallowed so that building a log line never throws.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			// If formatting throws, the remaining fields are skipped, but the fields already
			// appended are kept.
			try
			{
				// With no factory, the null-conditional passes null in place of an address instead
				// of throwing.
				sb.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
				// Stays empty until one of the time conversions has fetched the zone; after that
				// the TimeZoneInfo's own ToString text appears.
				sb.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
				sb.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
				sb.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				sb.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
				// True only when a context was captured at construction and marshalling is still
				// switched on.
				sb.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", _sync != null && MarshalEventsToSessionCreatorThread);
				// Shows -1 until a check has returned a process id.
				sb.AppendFormatSafe("WorkerProcessId: {0}, ", _serviceProcessId);
				sb.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				sb.AppendFormatSafe("IsDisposed: {0}, ", _disposed);
			}
			catch
			{
			}

			// Returns whatever was appended, which may be a partial line if formatting stopped
			// early.
			return sb.ToString();
		}

		#region Internal methods

		/// <summary>
		///     Creates and starts a timer with the frequency described by CheckAliveFrequency which checks in the configured
		///     intervals whether the line control service is still reachable or not.
		/// </summary>
		private void StartCheckAliveTimer()
		{
			// ServiceAlive is set to true before the first check. That way a failing first check
			// raises ServiceUnreachable, and a succeeding one does not raise ServiceReconnect.
			ServiceAlive = true;
			// The interval comes from the shared EndpointHelper configuration, not from a
			// per-instance setting.
			_timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
			// Each constructor calls StartCheckAliveTimer once, so the handler is attached once
			// per instance. Nothing here sets Enabled. The handler passes the timer to
			// ExecuteTimerMethodSafeEnable, and no Elapsed ticks arrive while the timer is
			// disabled.
			_timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
			// The first check runs synchronously on the constructing thread instead of waiting one
			// full interval.
			timerCheckAlive_OnElapsed(null, null);
		}

		/// <summary>
		/// Timer call back method. Will be called when the corresponing timer elapses.
		/// </summary>
		private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
		{
			// Elapsed can still run on a thread-pool thread after Dispose has started. Returning
			// here avoids using a closed channel.
			if (_disposed)
			{
				// exit if we are already disposed.
				return;
			}

			// _checkAliveImplemented is passed by reference so the helper sees the flag once
			// InternalCallCheckAlive clears it for services without CheckAlive.
			_timerCheckAlive.ExecuteTimerMethodSafeEnable(delegate()
			{
				// Timer callbacks get their own log scope, because they run outside any caller's
				// scope.
				using (new Log4NetRuntimeContextScope("timerCheckAlive_OnElapsed"))
				{
					try
					{
						// The same shared check that IsServiceAlive uses, under the same lock, so
						// a timer tick and an explicit call never overlap.
						InternalCallCheckAlive();
					}
					catch (Exception ex)
					{
						// The failure is logged at Warn and does not propagate, so a timer
						// callback never throws into the timer infrastructure.
						Logger.DoLog(Logger.LogLevel.Warn, "LineControl {0} CheckAlive() got exception: {1}", this, ex);

						// The same transition rule as IsServiceAlive applies: unreachable is
						// raised once per outage.
						if (ServiceAlive)
						{
							// The exception text is passed on as the event comment, just as
							// IsServiceAlive does.
							FireServiceUnreachableEvent(ex.ToString());
						}
						// Set after the event has been raised, so the next failing tick sees false
						// and raises nothing.
						ServiceAlive = false;
					}
				}
			}, ref _checkAliveImplemented);
		}

		/// <summary>
		/// This is shared by the timer, IsServiceAlive and CheckAlive. It returns the service
		/// worker process id, or -1 if none was obtained. An exception other than
		/// ActionNotSupportedException escapes before ServiceAlive changes, and the caller is
		/// responsible for marking the service down.
		/// </summary>
		private int InternalCallCheckAlive()
		{
			// Stays -1 when the service rejects CheckAlive as unsupported, and -1 is then the
			// value returned.
			var newProcessId = -1;
			// The initial value is replaced inside the lock before it is read.
			var wasAlive = true;
			// The lock serialises the timer and explicit callers. Without it, two overlapping
			// checks could both see wasAlive false and raise the reconnect event twice.
			lock (_connectionCheckLock)
			{
				// This is captured before the remote call so the reconnect decision reflects the
				// state before this check.
				wasAlive = ServiceAlive;
				// Only ActionNotSupportedException is handled here. Any other exception leaves
				// through the lock statement, which releases the lock, and skips the id and
				// ServiceAlive updates below.
				try
				{
					// GetProxy throws ConfigurationErrorsException when no channel can be made.
					// That exception also reaches the caller through this method.
					var proxy = GetProxy();
					// The call goes through EndpointCache, keyed by this instance's id, with the
					// factory passed in so the helper can rebuild the channel.
					newProcessId = EndpointCache.DoReliableCallFactory<int, ILineControl>(_instanceId, proxy.CheckAlive, _factory);
				}
				catch (ActionNotSupportedException)
				{
					// old service do not support CheckAlive method, use old method
					EndpointHelper.CloseChannel(_proxy);
					// With the field cleared, the next GetProxy call builds a new channel instead
					// of reusing the one that returned the fault.
					_proxy = null;
					// From here on, CheckAlive() returns -1 at once, and the timer helper sees the
					// cleared flag through its ref argument.
					_checkAliveImplemented = false;
					// Logged at the default level of this DoLog overload, once for each time the
					// fault occurs.
					Logger.DoLog("LineControl.CheckAlive(), got ActionNotSupportedException, disabling CheckAlive calls now...");
				}

				// A restart is logged only when an earlier id was known and the new one differs.
				// Example: a stored id of 1234 and a returned id of 5678 logs a restart. A stored
				// id of -1 logs nothing.
				if (_serviceProcessId != newProcessId && _serviceProcessId != -1)
				{
					// The message includes this instance's ToString, which still shows the old id,
					// because _serviceProcessId is updated only after this log line.
					Logger.DoLog(Logger.LogLevel.Info,
						_serviceProcessId != -1
							? string.Format(
								"LineControl.CheckAlive() got new Service ProcessId {0}, old process id: {1}, service was restarted: {2}",
								newProcessId, _serviceProcessId, this)
							: string.Format("LineControl.CheckAlive() got Service ProcessId {0}: {1}", newProcessId, this));
				}

				// This is stored even when it is -1, so after an unsupported-action response the
				// next differing id is not reported as a restart.
				_serviceProcessId = newProcessId;

				// An unsupported-action fault also reaches this line, because the service did
				// answer, so it counts as reachable.
				ServiceAlive = true;
			}
			// Reconnect fires only on the change from not alive to alive. A reconnect event is
			// never raised without a previous failed check. It is raised after the lock is
			// released, so a handler sent to a thread waiting on this lock cannot hang both.
			if (wasAlive == false)
			{
				// Passes an empty comment, so the endpoint address is the only information
				// subscribers receive.
				FireServiceReconnectEvent("");
			}
			// CheckAlive returns this value to its caller; IsServiceAlive and the timer discard
			// it.
			return newProcessId;
		}

		/// <summary>
		/// The DatabaseId getter is invoked by reflection through EndpointCache so it gets the same
		/// reliable-call handling as the operations. It relies on the contract property being named
		/// "DatabaseId".
		/// </summary>
		private string InternalGetDatabaseId()
		{
			// A missing configuration throws here, before any remote attempt is made.
			var proxy = GetProxy();
			string strDatabaseId = EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy,
				typeof(ILineControl).GetProperty("DatabaseId"), _factory);
			// Returned unchanged; a null or empty id is not treated as an error at this level.
			return strDatabaseId;
		}

		/// <summary>
		/// This is a remote call on every use; the result is not cached. It relies on the contract
		/// property being named "MaxOIDInfo".
		/// </summary>
		private OIDInfo InternalGetMaxOidInfo()
		{
			// GetProxy is called on every read, because this value is never cached.
			var proxy = GetProxy();
			OIDInfo oidInfo = EndpointCache.DoReliableCallGetterFactory<OIDInfo, ILineControl>(_instanceId, proxy,
				typeof(ILineControl).GetProperty("MaxOIDInfo"), _factory);
			// May be null. CheckOidRange treats null as nothing to check, while MaxOIDInfo callers
			// receive the null itself.
			return oidInfo;
		}

		/// <summary>
		/// Wrapper call for getting a proxy
		/// </summary>
		private ILineControl GetProxy()
		{
		    // This reuses _proxy or creates a channel from _factory and stores it back through the
		    // ref parameter.
		    var proxyToService = EndpointHelper.GetProxyToService(true, _factory, ref _proxy);
		    // A non-null result covers both a reused cached channel and one created just now.
		    if (proxyToService != null)
			{
				return proxyToService;
			}
			// A null proxy means no usable factory exists. This is reported as a configuration
			// error rather than a communication error.
			throw new ConfigurationErrorsException(
				"Cannot create Line Control proxy. Please configure the proxy either by editing the application configuration file " +
				"or programmatically by calling the Configure() methods!");
		}

		/// <summary>
		/// Wrapper call for getting a proxy
		/// </summary>
		private ILineControlInternal GetProxyLCInternal()
		{
		    // Same as GetProxy, but for the internal contract, with its own factory and cached
		    // channel.
		    var proxyToService = EndpointHelper.GetProxyToService(true, _factoryInternal, ref _proxyInternal);
		    // Uses _factoryInternal and _proxyInternal, so the public channel is never used for
		    // the internal contract.
		    if (proxyToService != null)
			{
				return proxyToService;
			}
			// Thrown as a configuration error, as in GetProxy, so callers of the internal
			// operations see the same exception type.
			throw new ConfigurationErrorsException(
				"Cannot create Line Control proxy. Please configure the proxy either by editing the application configuration file " +
				"or programmatically by calling the Configure() methods!");
		}

		/// <summary>
		/// Every public operation calls this first, so use after Dispose fails fast with
		/// ObjectDisposedException instead of a channel error.
		/// </summary>
		private void CheckDisposed()
		{
			if (_disposed)
			{
				// The object name given is the class name, not the instance id, so the message is
				// the same for every instance.
				throw new ObjectDisposedException("LineControl");
			}
		}

		/// <summary>
		/// Can be called from timer threads. Exceptions thrown by subscribers are logged and never
		/// propagate, so a faulty handler cannot stop the alive checks.
		/// </summary>
		internal void FireServiceUnreachableEvent(string strComment)
		{
			// The try covers both branches, so handler exceptions are caught whether the handler
			// ran on this thread or through Send.
			try
			{
				// forward event from background thread in working sync context
				if (ServiceUnreachable != null)
				{
					// With a captured context and marshalling enabled, Send blocks the calling
					// thread until the handler has run on the creator's context. Otherwise the
					// handler runs on the current, possibly pool, thread.
					if (_sync != null && MarshalEventsToSessionCreatorThread)
					{
						// The logging context is thread-bound, so its parameters are carried over
						// to the context thread explicitly.
						var parameters = Log4NetRuntimeContextScope.CurrentParameters;
						// The state argument is null, because the lambda captures the comment and
						// the logging parameters directly.
						_sync.Send(m =>
						{
							// The scope re-applies the caller's logging parameters on the context
							// thread while the handler runs.
							using (new Log4NetRuntimeContextScope(parameters))
							{
								// The endpoint address is passed so subscribers watching several
								// proxies can tell which one failed.
								ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
							}
						}, null);
					}
					else
					{
						// The address is read from _factory when the event is raised, so after
						// Configure it reports the new endpoint.
						ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
					}
				}
			}
			catch (Exception e)
			{
				// Logged at Error and not passed on, so the check that raised the event finishes
				// normally.
				Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + e, Logger.LogLevel.Error);
			}
		}

		/// <summary>
		/// Mirrors FireServiceUnreachableEvent. It has the same threading and exception rules, and
		/// only the event differs.
		/// </summary>
		internal void FireServiceReconnectEvent(string strComment)
		{
			try
			{
				// forward event from background thread in working sync context
				if (ServiceReconnect != null)
				{
					// Checked on each raise, so a change to MarshalEventsToSessionCreatorThread
					// takes effect from the next event.
					if (_sync != null && MarshalEventsToSessionCreatorThread)
					{
						// Log parameters are copied across to the context thread, as in
						// FireServiceUnreachableEvent.
						var parameters = Log4NetRuntimeContextScope.CurrentParameters;
						_sync.Send(m =>
						{
							using (new Log4NetRuntimeContextScope(parameters))
							{
								// InternalCallCheckAlive always passes an empty comment, so the
								// address is the only part of the payload that varies.
								ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
							}
						}, null);
					}
					else
					{
						ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
					}
				}
			}
			catch (Exception e)
			{
				// A failing reconnect handler is only logged. ServiceAlive has already been set to
				// true by then.
				Logger.DoLog("FireServiceReconnectEvent callback got exception: " + e, Logger.LogLevel.Error);
			}
		}

		/// <summary>
		/// A null oidInfo skips the check. Otherwise it throws NotSupportedException when the
		/// highest OID no longer fits the int-based overloads, pointing callers to the long
		/// overloads.
		/// </summary>
		private void CheckOidRange(OIDInfo oidInfo)
		{
			// The comparison is strict. For example, with MaxOidIntCount 1000, a HighestOID of
			// 1000 passes and 1001 throws.
			if (oidInfo != null && oidInfo.HighestOID > oidInfo.MaxOidIntCount)
			{
				// The message names both numbers, so the log shows by how much the range was
				// exceeded.
				throw new NotSupportedException(string.Format(
					"Please use the new overloaded method which uses OID of type long. The current OID range ({0}) is bigger than {1}.",
					oidInfo.HighestOID, oidInfo.MaxOidIntCount));
			}
		}

		#endregion

		#region Destructors

		/// <summary>
		///     Releases the resources on disposing the object
		/// </summary>
		public void Dispose()
		{
			// The flag is set first so that timer callbacks already queued return at their guard.
			// SuppressFinalize prevents a second cleanup pass.
			_disposed = true;
			// Called before the cleanup below, so the finalizer is suppressed even if a later step
			// throws.
			GC.SuppressFinalize(this);

			try
			{
				// The field is readonly and assigned at construction, so this branch runs in
				// practice and stops the timer.
				if (_timerCheckAlive != null)
				{
					// The timer is disabled and unhooked before the channel is closed, so a new
					// tick cannot start a check on a closing channel.
					_timerCheckAlive.Enabled = false;
					// Unhooking also drops the delegate that lets the timer reach this instance.
					_timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
				}
				// The cached public-contract channel is closed and cleared. Any later call fails
				// earlier, at CheckDisposed, before reaching GetProxy.
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
			    if (_downloadEventListener != null) _downloadEventListener.Dispose();
			}
			catch (Exception e)
			{
				// Dispose logs failures instead of throwing, so it is safe to call from finally
				// blocks.
				Logger.DoLog(Logger.LogLevel.Error, "LineControl.Dispose() got exception: " + e);
			}
		}

		/// <summary>
		///     Destructor
		/// </summary>
		~LineControl()
		{
			// Exceptions are swallowed because one escaping a finalizer terminates the process.
			try
			{
				// The field is read once into a local before use.
				var alive = _timerCheckAlive;
				// The local copy is used for both steps, so one field read covers both.
				if (alive != null)
				{
					// Here the handler is unhooked before the timer is disabled, the reverse of
					// the order in Dispose.
					alive.Elapsed -= timerCheckAlive_OnElapsed;
					alive.Enabled = false;
				}

				// The field is not cleared afterwards, because the object is being collected
				// anyway.
				EndpointHelper.CloseChannel(_proxy);
                if (_downloadEventListener != null) _downloadEventListener.Dispose();
			}
			catch
			{
			}
		}
		#endregion
		#region Fields

		/// <summary>
		/// Captured on the constructing thread. On a thread without a SynchronizationContext this
		/// is null, and events are then raised on the timer thread.
		/// </summary>
		private readonly SynchronizationContext _sync = SynchronizationContext.Current;
		/// <summary>
		/// A System.Timers.Timer, so Elapsed runs on thread-pool threads.
		/// </summary>
		private readonly Timer _timerCheckAlive = new Timer();
		/// <summary>
		/// Private, so no code outside this class can take this lock and hold up the alive checks.
		/// </summary>
		private readonly object _connectionCheckLock = new object();
		/// <summary>
		/// Cleared when the service rejects CheckAlive. After that, CheckAlive returns -1 without
		/// contacting the service.
		/// </summary>
		private bool _checkAliveImplemented = true;

		// holds the worker process id as given from the service to detect service restarts while running
		private int _serviceProcessId = -1;

		/// <summary>
		/// A public field so callers can switch marshalling off, for example when the creating
		/// thread has no message loop that would process Send.
		/// </summary>
		public bool MarshalEventsToSessionCreatorThread = true;

		#endregion

		#region Constructors

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.#ctor()"]/*'/>
		public LineControl()
		{
			// Interlocked gives each instance a distinct id across threads, such as
			// "LineControlProxy1", "LineControlProxy2". It tags log scopes and EndpointCache
			// entries.
			_instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);

			// The scope text includes the instance id, so log lines from the probe and from the
			// first alive check carry it.
			using (new Log4NetRuntimeContextScope("LineControl() constructor [" + _instanceId + "]"))
			{
				// setup proxy connection
				_factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>("*", null, null);
				// The internal contract uses a separate configured endpoint, selected by the
				// "Internal" name part.
				_factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>("*", null, "Internal");
				// The user-management endpoint behaviour is added to both factories so calls on
				// either contract carry it.
				CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
				// The user-management behaviour is added before any channel is opened, so the
				// probe below already carries it.
				CredentialManager.AddUMEndpointBehaviorToFactory(_factoryInternal);
				// The probe goes through InternalGetDatabaseId, so it uses EndpointCache and the
				// factory built just above.
				try
				{
					// This probe establishes the first connection and surfaces licensing faults
					// early. Its result is discarded.
					InternalGetDatabaseId();
				}
				catch (FaultException<SiplaceProLineControlFault> fe)
				{
					// Logged before the error code is tested, so a licensing failure appears in
					// the log even though it then aborts construction.
					Logger.DoLog(Logger.LogLevel.Error, "LineControl(): Got Exception: " + fe);
					// Fault code 100100 is turned into a LicenseException and aborts construction.
					// Any other failure is only logged, so the object can still be built while the
					// service is down.
					if (fe.Detail.ErrorCode == 100100)
						throw new LicenseException(GetType(), this, fe.Detail.ExtendedMessage);
				}
				catch (Exception e)
				{
					// Communication and configuration errors end up here. Construction goes on,
					// and the first alive check decides ServiceAlive.
					Logger.DoLog(Logger.LogLevel.Error, "LineControl(): Got Exception: " + e);
				}
				finally
				{
					// Runs whether the probe succeeded or not. ToString is written so it cannot
					// throw here.
					Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info,
						string.Format("LineControl() constructor finished: {0}", this));
				}
				// The timer starts only after the factories exist, because the first check runs
				// synchronously inside this call.
				StartCheckAliveTimer();
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.#ctor(System.String)"]/*'/>
		public LineControl(string endpointConfigurationName)
		{
			// Uses the same id scheme and shared counter as the default constructor.
			_instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);

			// The endpoint name is part of the scope text, so log lines show which configuration
			// was used.
			using (
				new Log4NetRuntimeContextScope("LineControl(" + endpointConfigurationName + ") constructor [" + _instanceId + "]"))
			{
				// setup proxy connection
				_factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(endpointConfigurationName);
				// Only the public factory is built from the named configuration. This constructor
				// neither creates an internal factory nor adds the user-management behaviour.
				try
				{
					// Same probe as the default constructor, with the same rules for licensing
					// faults and other failures.
					InternalGetDatabaseId();
				}
				catch (FaultException<SiplaceProLineControlFault> fe)
				{
					Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}): Got Exception: " + fe, endpointConfigurationName);
					// The same error code turns into a LicenseException, carrying the fault's
					// extended message.
					if (fe.Detail.ErrorCode == 100100)
						throw new LicenseException(GetType(), this, fe.Detail.ExtendedMessage);
				}
				catch (Exception e)
				{
					Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}): Got Exception: " + e, endpointConfigurationName);
				}
				finally
				{
					// Runs whether or not the probe succeeded, and uses Debug for health-check
					// probes.
					Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info,
						string.Format("LineControl(endpointConfigurationName={0}) constructor finished: {1}", endpointConfigurationName,
							this));
				}
				// No handler can be attached before the constructor returns, so if this first
				// check fails, ServiceAlive turns false without notifying anyone.
				StartCheckAliveTimer();
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.#ctor(System.ServiceModel.EndpointAddress,System.ServiceModel.Channels.Binding)"]/*'/>
		public LineControl(EndpointAddress endpointAddress, Binding binding)
		{
			_instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);

			// String.Format prints a null address or binding as empty text, so the scope is built
			// even for null arguments.
			using (
				new Log4NetRuntimeContextScope(String.Format("{0}({1}, {2}) constructor [{3}]", nameof(LineControl), endpointAddress,
					binding, _instanceId)))
			{
				// A supplied binding gets default parameters applied and is shared by both
				// factories. With a null binding, the helper resolves the binding from the address
				// string.
				if (binding != null)
				{
					// Applied before either factory is created, so both factories see the adjusted
					// binding.
					binding.SetDefaultBindingParameters();
					_factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(endpointAddress, binding);
					// The internal endpoint is the public URI with "/Internal" appended, so for
					// example a URI ending in /LineControl becomes one ending in
					// /LineControl/Internal.
					var endpointAddressInternal = new EndpointAddress(endpointAddress.Uri + "/Internal");
					_factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>(endpointAddressInternal, binding);
				}
				else
				{
					// A null endpointAddress throws NullReferenceException in either branch, here
					// through ToString and above through Uri, before any probe is made.
					_factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(null, endpointAddress.ToString(), null);
					// The string concatenation uses EndpointAddress.ToString, so the internal
					// address is the public address text with "/Internal" appended.
					_factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>(null, endpointAddress + "/Internal", null);
				}
				// The format indices are out of order on purpose. {3} is the factory info and {2}
				// is the instance id.
				Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info,
					"LineControl({0}, {1}) constructor called, using {3}. InstanceId={2}",
					endpointAddress, binding, _instanceId, EndpointHelper.GetChannelFactoryInfo(_factory));
				// Unlike the default constructor, this constructor adds no user-management
				// behaviour to either factory before probing.
				try
				{
					// This probe has the same licensing and failure rules as the default
					// constructor.
					InternalGetDatabaseId();
				}
				catch (FaultException<SiplaceProLineControlFault> fe)
				{
					Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}, {1}): Got Exception: " + fe, endpointAddress, binding);
					// Same licensing rule as the other constructors.
					if (fe.Detail.ErrorCode == 100100)
						throw new LicenseException(GetType(), this, fe.Detail.ExtendedMessage);
				}
				catch (Exception e)
				{
					Logger.DoLog(Logger.LogLevel.Error, "LineControl({0}, {1}): Got Exception: " + e, endpointAddress, binding);
				}
				finally
				{
					// The binding is described through EndpointHelper.GetBindingInfo instead of
					// the binding object's own ToString.
					Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info,
						string.Format("LineControl(endpointAddress={0}, binding={1}) constructor finished: {2}", endpointAddress,
							EndpointHelper.GetBindingInfo(binding), this));
				}
				// Started last, as in the other constructors, once the factories and the probe are
				// done.
				StartCheckAliveTimer();
			}
		}
		#endregion

		#region Implementation of ILineControl

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetTheHermesStandardConfiguration(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.GetTheHermesStandardConfigurationRequest)"]/*'/>
		public GetTheHermesStandardConfigurationResult GetTheHermesStandardConfiguration(
			GetTheHermesStandardConfigurationRequest request)
		{
			// Every wrapped operation below has this shape: a log scope named after the operation,
			// CheckDisposed, GetProxy, and then an EndpointCache call that receives the bound
			// proxy method, its arguments, the instance id and _factory.
			using (new Log4NetRuntimeContextScope("GetTheHermesStandardConfiguration"))
			{
				try
				{
					// Disposal is checked inside the try, so an ObjectDisposedException is also
					// logged as an error before it reaches the caller.
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request object is passed on unchanged, and the service's result is
					// returned as is, with no check on this side.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetTheHermesStandardConfiguration, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetTheHermesStandardConfiguration(): Got exception!", Logger.LogLevel.Error, e);
					// Rethrows the original exception, so communication faults and service faults
					// reach the caller in their own types.
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetTheHermesStandardConfiguration(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.SetTheHermesStandardConfigurationRequest)"]/*'/>
		public SetTheHermesStandardConfigurationResult SetTheHermesStandardConfiguration(
			SetTheHermesStandardConfigurationRequest request)
		{
			using (new Log4NetRuntimeContextScope("SetTheHermesStandardConfiguration"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same shape as the getter above; the configuration in the request is sent as
					// given and not validated locally.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetTheHermesStandardConfiguration, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:SetTheHermesStandardConfiguration(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckTheHermesStandardConfiguration(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.CheckTheHermesStandardConfigurationRequest)"]/*'/>
		public CheckTheHermesStandardConfigurationResult CheckTheHermesStandardConfiguration(
			CheckTheHermesStandardConfigurationRequest request)
		{
			using (new Log4NetRuntimeContextScope("CheckTheHermesStandardConfiguration"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The check result comes back from the service unchanged; whatever it reports
					// is not interpreted here.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckTheHermesStandardConfiguration, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckTheHermesStandardConfigurationResult(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StartBarcodeMode(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.StartBarcodeModeRequest)"]/*'/>
		public StartBarcodeModeResult StartBarcodeMode(StartBarcodeModeRequest request)
		{
			using (new Log4NetRuntimeContextScope("StartBarcodeMode"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The service call completes in full before the OID check below looks at its
					// result.
					var result = EndpointCache.DoReliableCallFactory(_instanceId, proxy.StartBarcodeMode, request, _factory);
					// The OID range is checked only on a non-null result. When the service reports
					// OIDs beyond the int range, the call throws after the service has already
					// done the work.
					CheckOidRange(result?.MaxOIDInfo);
					// Returned only when the OID range check passed or there was no result or OID
					// info to check.
					return result;
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StartBarcodeMode(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsLineInBarcodeMode(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.IsLineInBarcodeModeRequest)"]/*'/>
		public IsLineInBarcodeModeResult IsLineInBarcodeMode(IsLineInBarcodeModeRequest request)
		{
			using (new Log4NetRuntimeContextScope("IsLineInBarcodeMode"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// A read-only query, passed through with no caching, so each call reaches the
					// service.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsLineInBarcodeMode, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:IsLineInBarcodeMode(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.PrepareAllActiveRecipesAgain(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.PrepareAllActiveRecipesAgainRequest)"]/*'/>
		public PrepareAllActiveRecipesAgainResult PrepareAllActiveRecipesAgain(PrepareAllActiveRecipesAgainRequest request)
		{
			using (new Log4NetRuntimeContextScope("PrepareAllActiveRecipesAgain"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request is forwarded unchanged, and no OID range check is applied to
					// this result.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.PrepareAllActiveRecipesAgain, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:PrepareAllActiveRecipesAgain(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReDownloadRecipeForBarcodeMode(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ReDownloadRecipeForBarcodeModeRequest)"]/*'/>
		public ReDownloadRecipeForBarcodeModeResult ReDownloadRecipeForBarcodeMode(ReDownloadRecipeForBarcodeModeRequest request)
		{
			using (new Log4NetRuntimeContextScope("ReDownloadRecipeForBarcodeMode"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// No OID range check here, unlike StartBarcodeMode, even though this call is
					// also related to barcode mode.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReDownloadRecipeForBarcodeMode, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ReDownloadRecipeForBarcodeMode(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ExternalPressStartButton(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ExternalPressStartButtonRequest)"]/*'/>
		public ExternalPressStartButtonResult ExternalPressStartButton(ExternalPressStartButtonRequest request)
		{
			using (new Log4NetRuntimeContextScope("ExternalPressStartButton"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request is sent as given, and the result is returned without further
					// checks.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ExternalPressStartButton, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ExternalPressStartButton(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.DownloadRequest)"]/*'/>
		public DownloadResult Download(DownloadRequest request)
		{
			using (new Log4NetRuntimeContextScope("Download(DownloadRequest request)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// On a null result, the null-conditional skips the range check and null is
					// returned.
					var result = EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download, request, _factory);
					// Same post-call OID range check as StartBarcodeMode.
					CheckOidRange(result?.MaxOIDInfo);
					return result;
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:Download(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetRecipeForAutoProgramDownload(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.GetRecipeForAutoProgramDownloadRequest)"]/*'/>
		public GetRecipeForAutoProgramDownloadResult GetRecipeForAutoProgramDownload(GetRecipeForAutoProgramDownloadRequest request)
		{
			using (new Log4NetRuntimeContextScope("GetRecipeForAutoProgramDownload"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Unlike Download, this result is not range-checked for OIDs.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetRecipeForAutoProgramDownload, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetRecipeForAutoProgramDownload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckAlive"]/*'/>
		public int CheckAlive()
		{
			// This is the only service operation without CheckDisposed and without a try, so a
			// disposed instance still tries the remote check.
			using (new Log4NetRuntimeContextScope("CheckAlive"))
			{
				// When the service does not implement CheckAlive, this returns -1 without a remote
				// call and without changing ServiceAlive.
				if (!_checkAliveImplemented)
				{
					// Returns at once with no remote call once the service has rejected CheckAlive
					// as unsupported.
					return -1;
				}
				// Unlike IsServiceAlive, exceptions propagate here and ServiceAlive is left
				// unchanged.
				return InternalCallCheckAlive();
			}
		}
		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.HasAdapterLicense"]/*'/>
		public bool HasAdapterLicense()
		{
			using (new Log4NetRuntimeContextScope("HasAdapterLicense"))
			{
				try
				{
					// Disposal is checked inside the try, so a disposed instance also ends up in
					// the bare catch.
					CheckDisposed();
					var proxy = GetProxy();
					// Any failure, including a disposed instance or a missing configuration, is
					// reported as false instead of an exception.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.HasAdapterLicense, _factory);
				}
				catch
				{
					// Nothing is logged on this path, so a failing license query leaves no trace
					// in the log.
					return false;
				}
			}
		}
		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download(System.String,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public DownloadResult Download(string strProductionScheduleName, int nProductionScheduleElementIndex,
			ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("Download(string strProductionScheduleName, int nProductionScheduleElementIndex, ConveyorLanes nLanes)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The three arguments go to the matching three-argument proxy overload; no OID
					// range check is applied here.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download, strProductionScheduleName,
						nProductionScheduleElementIndex, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:Download(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLine(System.String)"]/*'/>
		public bool StopLine(string lineName)
		{
			using (new Log4NetRuntimeContextScope("StopLine"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The service's bool is returned unchanged; failures reach the caller as
					// exceptions, not as false.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StopLine(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLineConveyor(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public bool StopLineConveyor(string lineName, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("StopLineConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// nLanes is passed as the enum value, so the lane selection is decided
					// entirely by the service.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLineConveyor, lineName, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StopLineConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLine(System.String)"]/*'/>
		public bool ContinueLine(string lineName)
		{
			using (new Log4NetRuntimeContextScope("ContinueLine"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The counterpart of StopLine(string), with the same argument and the same
					// result handling.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ContinueLine(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLineConveyor(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public bool ContinueLineConveyor(string lineName, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("ContinueLineConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Passes the same line-and-lanes pair as StopLineConveyor.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLineConveyor, lineName, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ContinueLineConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationInputConveyor(System.String,System.Boolean,System.String)"]/*'/>
		public bool BlockStationInputConveyor(string station, bool bLock, string strBlockingApplicationName)
		{
			using (new Log4NetRuntimeContextScope("BlockStationInputConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// bLock and the application name are forwarded as given; no local state
					// records which application holds the block.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationInputConveyor, station, bLock, strBlockingApplicationName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:BlockStationInputConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnBlockStationInputConveyor(System.String,System.String)"]/*'/>
		public bool UnBlockStationInputConveyor(string station, string strUnblockingApplicationName)
		{
			using (new Log4NetRuntimeContextScope("UnBlockStationInputConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Takes no block flag; the application name is passed as given and checked
					// only by the service.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnBlockStationInputConveyor, station, strUnblockingApplicationName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:UnBlockStationInputConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetActiveProductionSchedule(System.String)"]/*'/>
		public string GetActiveProductionSchedule(string lineName)
		{
			using (new Log4NetRuntimeContextScope("GetActiveProductionSchedule"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The schedule name is returned as the service sends it, null included.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveProductionSchedule, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetActiveProductionSchedule(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetActiveProductionSchedule(System.String,System.String)"]/*'/>
		public bool SetActiveProductionSchedule(string lineName, string productionScheduleName)
		{
			using (new Log4NetRuntimeContextScope("SetActiveProductionSchedule"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Both names are sent as given; the returned bool is the service's answer.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetActiveProductionSchedule, lineName,
						productionScheduleName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:SetActiveProductionSchedule(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatus(System.String)"]/*'/>
		public LineControlLineStatus GetLineStatus(string lineName)
		{
			using (new Log4NetRuntimeContextScope("GetLineStatus"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Line status is read fresh on each call; nothing is cached.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatus, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetLineStatus(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionScheduleByIdentity(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.LCIdentity,System.Boolean)"]/*'/>
		public ProductionSchedule GetProductionScheduleByIdentity(LCIdentity identity, bool includeExtendedInformation)
		{
			using (new Log4NetRuntimeContextScope("GetProductionScheduleByIdentity"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// includeExtendedInformation is forwarded to the service, which decides how
					// much of the schedule to return.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionScheduleByIdentity, identity,
						includeExtendedInformation, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionScheduleByIdentity(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.AppendProductionScheduleElement(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ProductionScheduleElement)"]/*'/>
		public string AppendProductionScheduleElement(string productionSchedule, ProductionScheduleElement element)
		{
			using (new Log4NetRuntimeContextScope("AppendProductionScheduleElement"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The returned string is whatever the service reports for the appended
					// element.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.AppendProductionScheduleElement, productionSchedule, element,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:AppendProductionScheduleElement(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData(System.String,System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		public List<OptimizerMessage> CheckDownloadData(string lineName, string productionSchedule,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// All five arguments go to the five-argument proxy method in the same order.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule,
						productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessages(System.String)"]/*'/>
		public List<OptimizerMessage> GetIntegrityCheckMessages(string recipeName)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessages"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the service's list object, with no copy made here.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessages(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray(System.String,System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray(string lineName, string productionSchedule,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same remote call as CheckDownloadData; only the returned type differs.
					List<OptimizerMessage> result =
						EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule,
							productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
					// The list is converted to an array for callers that need the array form.
					return result.ToArray();
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList(System.String,System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList(string lineName, string productionSchedule,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The returned List is handed out as a non-generic IList. It is the same
					// object, not a copy.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData, lineName, productionSchedule,
						productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// This overload identifies the data by recipe name instead of by production schedule and
		/// element.
		/// </summary>
		public List<OptimizerMessage> CheckDownloadData2(string lineName, string recipeName,
			IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData2"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Four arguments map to the four-argument CheckDownloadData2 proxy method.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode,
						allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray2(System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray2(string lineName, string recipeName,
			IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray2"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					List<OptimizerMessage> result =
						EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode,
							allowRepartitioningInIntegrityCheck, _factory);
					// ToArray copies the list into a new array. A null result would make this line
					// throw, and the catch below would log and rethrow that exception.
					return result.ToArray();
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList2(System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode,
			bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList2"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the List from CheckDownloadData2 typed as IList, without a copy.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2, lineName, recipeName, integrityCheckMode,
						allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessagesArray(System.String)"]/*'/>
		[Obsolete(
			"Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] GetIntegrityCheckMessagesArray(string recipeName)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessagesArray"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					var result = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory);
					// Same remote call as GetIntegrityCheckMessages, followed by a local copy into
					// an array.
					return result.ToArray();
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessagesList(System.String)"]/*'/>
		[Obsolete(
			"Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList GetIntegrityCheckMessagesList(string recipeName)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessagesList"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The List is returned typed as IList; callers can cast it back to the generic
					// list.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages, recipeName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedule(System.String)"]/*'/>
		public ProductionSchedule GetProductionSchedule(string name)
		{
			using (new Log4NetRuntimeContextScope("GetProductionSchedule"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Looks up the schedule by name on each call; nothing is cached locally.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedule, name, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionSchedule(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetConveyorWidth(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.Double)"]/*'/>
		public bool SetConveyorWidth(string lineName, ConveyorLanes nLanes, double width)
		{
			using (new Log4NetRuntimeContextScope("SetConveyorWidth"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// width is sent as given; no range check is done on this side.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetConveyorWidth, lineName, nLanes, width, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:SetConveyorWidth(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStations(System.String)"]/*'/>
		public bool ReconnectStations(string lineName)
		{
			using (new Log4NetRuntimeContextScope("ReconnectStations"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns only the service's bool; ReconnectStationsMsg returns the messages
					// instead.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStations, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ReconnectStations(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStationsMsg(System.String)"]/*'/>
		public List<DownloadMessage> ReconnectStationsMsg(string lineName)
		{
			using (new Log4NetRuntimeContextScope("ReconnectStationsMsg"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the service's list of download messages as is.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStationsMsg, lineName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ReconnectStationsMsg(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download2(System.String,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public DownloadResult Download2(string strProductionScheduleName, string productionScheduleElementId,
			ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("Download2(string strProductionScheduleName, string productionScheduleElementId, ConveyorLanes nLanes)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Takes an element id string where the first Download overload takes an
					// element index.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download2, strProductionScheduleName,
						productionScheduleElementId, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:Download2(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData3(System.String,System.String,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		public List<OptimizerMessage> CheckDownloadData3(string lineName, string productionSchedule,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData3"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Takes an element index where CheckDownloadData takes an element id string.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule,
						productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData3(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray3(System.String,System.String,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray3(string lineName, string productionSchedule,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray3"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					List<OptimizerMessage> result =
						EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule,
							productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
					// Copied into an array from the CheckDownloadData3 result, in the same way as
					// the other array variants.
					return result.ToArray();
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray3(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList3(System.String,System.String,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList3(string lineName, string productionSchedule,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList3"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The CheckDownloadData3 List is returned typed as IList, without a copy.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3, lineName, productionSchedule,
						productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList3(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.InitializeDownloadEventSender"]/*'/>
		public void InitializeDownloadEventSender()
		{
			using (new Log4NetRuntimeContextScope("InitializeDownloadEventSender"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// A void operation, so it goes through DoReliableCallVoidFactory with no
					// result to return.
					EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.InitializeDownloadEventSender, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:InitializeDownloadEventSender(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC(System.String,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions)"]/*'/>
		public DownloadResult DownloadIC(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId,
			ConveyorLanes nLanes,
			IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// All seven arguments are forwarded unchanged; no OID range check is applied
					// to this result.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DownloadIC, strProductionScheduleName,
						nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:DownloadIC(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="P:LineControl.DatabaseId"]/*'/>
		public string DatabaseId
		{
			get
			{
				using (new Log4NetRuntimeContextScope("DatabaseId"))
				{
					try
					{
						// Disposal is checked even when the id is already cached.
						CheckDisposed();
						// Only a non-empty id is cached, so a null or empty answer is requested
						// again on the next access.
						if (string.IsNullOrEmpty(_dataBaseId))
						{
							// Goes through InternalGetDatabaseId, the same reflection-based getter
							// call that the constructor probe uses.
							_dataBaseId = InternalGetDatabaseId();
						}
						// Returns the cached id, or whatever null or empty value the service sent
						// on this attempt.
						return _dataBaseId;
					}
					catch (Exception e)
					{
						Logger.DoLog("ILineControl:get DatabaseId: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="P:LineControl.MaxOIDInfo"]/*'/>
		public OIDInfo MaxOIDInfo
		{
			get
			{
				using (new Log4NetRuntimeContextScope("MaxOIDInfo"))
				{
					try
					{
						// Disposal is checked before each remote read.
						CheckDisposed();
						// Not cached. Each read is a remote call.
						return InternalGetMaxOidInfo();
					}
					catch (Exception e)
					{
						Logger.DoLog("ILineControl:get MaxOIDInfo: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download_OID(System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult Download_OID(int productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
		{
			// No try here: the long overload logs its own failures, but an exception from
			// CheckOidRange is not logged in this method.
			using (new Log4NetRuntimeContextScope("Download_OID(int productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)"))
			{
				// The int overload forwards to the long overload, then rejects results whose OID
				// range exceeds int.
				var result = Download_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, nLanes);
				// The range check runs after the download has completed on the service, so the
				// download has already happened when this throws.
				CheckOidRange(result?.MaxOIDInfo);
				return result;
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download_OID_Long(System.Int64,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public DownloadResult Download_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("Download_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The long overload does no range check of its own and returns the result
					// unchanged.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download_OID_Long, productionScheduleOID,
						nProductionScheduleElementIndex, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:Download_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download2_OID(System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult Download2_OID(int productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("Download2_OID(int productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)"))
			{
				// Same forwarding and post-call range check as Download_OID.
				var result = Download2_OID_Long(productionScheduleOID, productionScheduleElementId, nLanes);
				// An exception from this check is not logged here, since the long overload's log
				// covers only its own call.
				CheckOidRange(result?.MaxOIDInfo);
				return result;
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Download2_OID_Long(System.Int64,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public DownloadResult Download2_OID_Long(long productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("Download2_OID_Long(long productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// No OID range check is made at this level.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Download2_OID_Long, productionScheduleOID,
						productionScheduleElementId, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:Download2_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC_OID(System.Int32,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult DownloadIC_OID(int productionScheduleOID, int nProductionScheduleElementIndex,
			string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC_OID(int productionScheduleOID, int nProductionScheduleElementIndex,string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)"))
			{
				// Same forwarding and post-call range check as Download_OID.
				var result = DownloadIC_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId,
					nLanes, ICMode, ICRepMode, options);
				// The out-free IC variant; the range check follows the completed call, as in the
				// other int overloads.
				CheckOidRange(result?.MaxOIDInfo);
				return result;
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC_OID_Long(System.Int64,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions)"]/*'/>
		public DownloadResult DownloadIC_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex,
			string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// All seven arguments are passed unchanged to the long-OID proxy method.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DownloadIC_OID_Long, productionScheduleOID,
						nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:DownloadIC_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLine_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool StopLine_OID(int lineOID)
		{
			// The int OID widens to long without loss. No range check is made on these results.
			return StopLine_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLine_OID_Long(System.Int64)"]/*'/>
		public bool StopLine_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("StopLine_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The long OID is passed to the service as is.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StopLine_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLineConveyor_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool StopLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
		{
			// The int widens to long without loss; this forwarder has no log scope or try of its
			// own.
			return StopLineConveyor_OID_Long(lineOID, nLanes);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLineConveyor_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public bool StopLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("StopLineConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Logging and disposal checks for both OID overloads happen here.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLineConveyor_OID_Long, lineOID, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StopLineConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLine_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ContinueLine_OID(int lineOID)
		{
			// Plain forwarder; no range check is made on the bool result.
			return ContinueLine_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLine_OID_Long(System.Int64)"]/*'/>
		public bool ContinueLine_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("ContinueLine_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The line OID goes to the service unchanged.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ContinueLine_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLineConveyor_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ContinueLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
		{
			// Forwards the widened OID and the lanes unchanged.
			return ContinueLineConveyor_OID_Long(lineOID, nLanes);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLineConveyor_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes)"]/*'/>
		public bool ContinueLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
		{
			using (new Log4NetRuntimeContextScope("ContinueLineConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same argument pair as StopLineConveyor_OID_Long, with the opposite
					// operation.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLineConveyor_OID_Long, lineOID, nLanes, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ContinueLineConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetConveyorWidth_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.Double)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool SetConveyorWidth_OID(int lineOID, ConveyorLanes nLanes, double width)
		{
			// Forwards all three arguments; width is passed through untouched.
			return SetConveyorWidth_OID_Long(lineOID, nLanes, width);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetConveyorWidth_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.Double)"]/*'/>
		public bool SetConveyorWidth_OID_Long(long lineOID, ConveyorLanes nLanes, double width)
		{
			using (new Log4NetRuntimeContextScope("SetConveyorWidth_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The conveyor width is not validated locally before the call.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetConveyorWidth_OID_Long, lineOID, nLanes, width, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:SetConveyorWidth_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationInputConveyor_OID(System.Int32,System.Boolean,System.String)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool BlockStationInputConveyor_OID(int stationOID, bool bLock, string strBlockingApplicationName)
		{
			// Plain widening forwarder for the input-conveyor block.
			return BlockStationInputConveyor_OID_Long(stationOID, bLock, strBlockingApplicationName);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationInputConveyor_OID_Long(System.Int64,System.Boolean,System.String)"]/*'/>
		public bool BlockStationInputConveyor_OID_Long(long stationOID, bool bLock, string strBlockingApplicationName)
		{
			using (new Log4NetRuntimeContextScope("BlockStationInputConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The block flag and the application name are forwarded unchanged, as in the
					// path-based overload.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationInputConveyor_OID_Long, stationOID, bLock,
						strBlockingApplicationName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:BlockStationInputConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnBlockStationInputConveyor_OID(System.Int32,System.String)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool UnBlockStationInputConveyor_OID(int stationOID, string strUnblockingApplicationName)
		{
			// Plain widening forwarder for the input-conveyor unblock.
			return UnBlockStationInputConveyor_OID_Long(stationOID, strUnblockingApplicationName);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnBlockStationInputConveyor_OID_Long(System.Int64,System.String)"]/*'/>
		public bool UnBlockStationInputConveyor_OID_Long(long stationOID, string strUnblockingApplicationName)
		{
			using (new Log4NetRuntimeContextScope("UnBlockStationInputConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The application name goes to the service, which alone decides whether the
					// unblock is accepted.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnBlockStationInputConveyor_OID_Long, stationOID,
						strUnblockingApplicationName, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:UnBlockStationInputConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStations_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ReconnectStations_OID(int lineOID)
		{
			// Plain widening forwarder; the bool result is passed back as is.
			return ReconnectStations_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStations_OID_Long(System.Int64)"]/*'/>
		public bool ReconnectStations_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("ReconnectStations_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Uses the line OID instead of the line name used by ReconnectStations.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStations_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ReconnectStations_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStationsMsg_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<DownloadMessage> ReconnectStationsMsg_OID(int lineOID)
		{
			// Forwards to the long overload and returns its list unchanged.
			return ReconnectStationsMsg_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ReconnectStationsMsg_OID_Long(System.Int64)"]/*'/>
		public List<DownloadMessage> ReconnectStationsMsg_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("ReconnectStationsMsg_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the service's download message list as is.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ReconnectStationsMsg_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ReconnectStationsMsg_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetActiveProductionSchedule_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public string GetActiveProductionSchedule_OID(int lineOID)
		{
			// Plain widening forwarder for the active schedule query.
			return GetActiveProductionSchedule_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetActiveProductionSchedule_OID_Long(System.Int64)"]/*'/>
		public string GetActiveProductionSchedule_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("GetActiveProductionSchedule_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the schedule name string from the service unchanged.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveProductionSchedule_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetActiveProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetActiveProductionSchedule_OID(System.Int32,System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool SetActiveProductionSchedule_OID(int lineOID, int productionScheduleOID)
		{
			// Both int OIDs are widened to long before forwarding.
			return SetActiveProductionSchedule_OID_Long(lineOID, productionScheduleOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetActiveProductionSchedule_OID_Long(System.Int64,System.Int64)"]/*'/>
		public bool SetActiveProductionSchedule_OID_Long(long lineOID, long productionScheduleOID)
		{
			using (new Log4NetRuntimeContextScope("SetActiveProductionSchedule_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Both OIDs go to the service as longs, in the same order.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetActiveProductionSchedule_OID_Long, lineOID,
						productionScheduleOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:SetActiveProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatus_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public LineControlLineStatus GetLineStatus_OID(int lineOID)
		{
			// Plain widening forwarder for the line status query.
			return GetLineStatus_OID_Long(lineOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatus_OID_Long(System.Int64)"]/*'/>
		public LineControlLineStatus GetLineStatus_OID_Long(long lineOID)
		{
			using (new Log4NetRuntimeContextScope("GetLineStatus_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Line status is read fresh on each call, keyed by OID.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatus_OID_Long, lineOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetLineStatus_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedule_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public ProductionSchedule GetProductionSchedule_OID(int productionScheduleOID)
		{
			// Plain widening forwarder; no range check is made on the returned schedule.
			return GetProductionSchedule_OID_Long(productionScheduleOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedule_OID_Long(System.Int64)"]/*'/>
		public ProductionSchedule GetProductionSchedule_OID_Long(long productionScheduleOID)
		{
			using (new Log4NetRuntimeContextScope("GetProductionSchedule_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The schedule is looked up by OID on the service.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedule_OID_Long, productionScheduleOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.AppendProductionScheduleElement_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ProductionScheduleElement)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public string AppendProductionScheduleElement_OID(int productionScheduleOID, ProductionScheduleElement element)
		{
			// Forwards the widened OID together with the element object unchanged.
			return AppendProductionScheduleElement_OID_Long(productionScheduleOID, element);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.AppendProductionScheduleElement_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ProductionScheduleElement)"]/*'/>
		public string AppendProductionScheduleElement_OID_Long(long productionScheduleOID, ProductionScheduleElement element)
		{
			using (new Log4NetRuntimeContextScope("AppendProductionScheduleElement_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The element object is sent as given; the returned string comes from the
					// service.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.AppendProductionScheduleElement_OID_Long, productionScheduleOID,
						element, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:AppendProductionScheduleElement_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData_OID(System.Int32,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData_OID(int lineOID, int productionScheduleOID,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			// Both int OIDs widen to long; the other three arguments pass through unchanged.
			return CheckDownloadData_OID_Long(lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode,
				allowRepartitioningInIntegrityCheck);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData_OID_Long(System.Int64,System.Int64,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		public List<OptimizerMessage> CheckDownloadData_OID_Long(long lineOID, long productionScheduleOID,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Five arguments go to the long-OID proxy method in order.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData_OID_Long, lineOID, productionScheduleOID,
						productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData2_OID(System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode,
			bool allowRepartitioningInIntegrityCheck)
		{
			// Both int OIDs widen to long before forwarding.
			return CheckDownloadData2_OID_Long(lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData2_OID_Long(System.Int64,System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		public List<OptimizerMessage> CheckDownloadData2_OID_Long(long lineOID, long recipeOID, IntegrityCheckMode integrityCheckMode,
			bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData2_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Recipe and line OIDs go to the service as longs.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2_OID_Long, lineOID, recipeOID,
						integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData2_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData3_OID(System.Int32,System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData3_OID(int lineOID, int productionScheduleOID,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			// Widening forwarder; the element index stays an int.
			return CheckDownloadData3_OID_Long(lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode,
				allowRepartitioningInIntegrityCheck);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadData3_OID_Long(System.Int64,System.Int64,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		public List<OptimizerMessage> CheckDownloadData3_OID_Long(long lineOID, long productionScheduleOID,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadData3_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Only the two OIDs are longs; the element index is still an int.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3_OID_Long, lineOID, productionScheduleOID,
						productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadData3_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessages_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> GetIntegrityCheckMessages_OID(int recipeOID)
		{
			// Plain widening forwarder for the integrity check messages.
			return GetIntegrityCheckMessages_OID_Long(recipeOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessages_OID_Long(System.Int64)"]/*'/>
		public List<OptimizerMessage> GetIntegrityCheckMessages_OID_Long(long recipeOID)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessages_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Returns the service's list unchanged.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessages_OID_Long, recipeOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessages_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray_OID(System.Int32,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray_OID(int lineOID, int productionScheduleOID,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Unlike CheckDownloadDataArray, this calls a dedicated array-returning
					// operation on the service instead of converting a list locally, and it keeps
					// int OIDs with no long counterpart in this class.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray_OID, lineOID, productionScheduleOID,
						productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray2_OID(System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode,
			bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray2_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Also calls a dedicated array operation on the service with int OIDs, not the
					// long overload.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray2_OID, lineOID, recipeOID,
						integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray2_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataArray3_OID(System.Int32,System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] CheckDownloadDataArray3_OID(int lineOID, int productionScheduleOID,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataArray3_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls a dedicated array operation on the service with int OIDs.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadDataArray3_OID, lineOID, productionScheduleOID,
						productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataArray3_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList_OID(System.Int32,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList_OID(int lineOID, int productionScheduleOID,
			string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls the int-OID CheckDownloadData_OID proxy method directly instead of the
					// long overload here, and returns its list typed as IList.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData_OID, lineOID, productionScheduleOID,
						productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList2_OID(System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode,
			bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList2_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls the int-OID proxy method directly and returns its list typed as IList.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData2_OID, lineOID, recipeOID, integrityCheckMode,
						allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList2_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.CheckDownloadDataList3_OID(System.Int32,System.Int32,System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,System.Boolean)"]/*'/>
		[Obsolete(
			"Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList CheckDownloadDataList3_OID(int lineOID, int productionScheduleOID,
			int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			using (new Log4NetRuntimeContextScope("CheckDownloadDataList3_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls the int-OID CheckDownloadData3_OID proxy method directly; the returned
					// List is handed out as IList.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckDownloadData3_OID, lineOID, productionScheduleOID,
						productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:CheckDownloadDataList3_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessagesArray_OID(System.Int32)"]/*'/>
		[Obsolete(
			"Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public OptimizerMessage[] GetIntegrityCheckMessagesArray_OID(int recipeOID)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessagesArray_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls a dedicated array operation on the service instead of copying a list
					// locally.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessagesArray_OID, recipeOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetIntegrityCheckMessagesList_OID(System.Int32)"]/*'/>
		[Obsolete(
			"Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList GetIntegrityCheckMessagesList_OID(int recipeOID)
		{
			using (new Log4NetRuntimeContextScope("GetIntegrityCheckMessagesList_OID"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Calls a dedicated list operation on the service, and the result is returned
					// as is.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetIntegrityCheckMessagesList_OID, recipeOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedules(System.String)"]/*'/>
		public List<ProductionSchedule> GetProductionSchedules(string FolderPath)
		{
			using (new Log4NetRuntimeContextScope("GetProductionSchedules"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// FolderPath is sent as given; the service decides which schedules it covers.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionSchedules(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedulesList(System.String)"]/*'/>
		[Obsolete(
			"Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public IList GetProductionSchedulesList(string FolderPath)
		{
			using (new Log4NetRuntimeContextScope("GetProductionSchedulesList"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same remote call as GetProductionSchedules; the List is returned typed as
					// IList without a copy.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionSchedulesList(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetProductionSchedulesArray(System.String)"]/*'/>
		[Obsolete(
			"Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more."
			)]
		public ProductionSchedule[] GetProductionSchedulesArray(string FolderPath)
		{
			using (new Log4NetRuntimeContextScope("GetProductionSchedulesArray"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					List<ProductionSchedule> result =
						EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetProductionSchedules, FolderPath, _factory);
					// ToArray copies the list into a new array. A null list from the service would
					// throw here and be logged and rethrown by the catch.
					return result.ToArray();
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetProductionSchedulesArray(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#region Not accessible from clients

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.SetProxyVersion(System.Int32[])"]/*'/>
		public void SetProxyVersion(int[] arrVersionNumbers)
		{
			// Only the service side uses this operation, so calling it on the proxy always throws.
			throw new NotSupportedException("This method is only called internally!");
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetAdapterTimeZone"]/*'/>
		public string GetAdapterTimeZone()
		{
			// Unlike the time conversions, this wrapper goes through EndpointCache.
			using (new Log4NetRuntimeContextScope("GetAdapterTimeZone"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Uncached raw form. ToLocalProxyTime and ToUtcTime keep their own parsed
					// copy.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetAdapterTimeZone, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="P:LineControl.ProductVersion"]/*'/>
		public string ProductVersion
		{
			get
			{
				using (new Log4NetRuntimeContextScope("ProductVersion"))
				{
					try
					{
						CheckDisposed();
						// Only a non-empty version is cached, so an empty answer is fetched again.
						if (string.IsNullOrEmpty(_productVersion))
						{
							// GetProxy is reached only while no version is cached.
							var proxy = GetProxy();
							// Invoked by reflection through the property's name, like the
							// DatabaseId getter.
							_productVersion = EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy, typeof(ILineControl).GetProperty("ProductVersion"), _factory);
						}
						// Returns the cached value, or the null or empty answer from this attempt,
						// which is then asked for again next time.
						return _productVersion;
					}
					catch (Exception e)
					{
						Logger.DoLog("ILineControl:get ProductVersion: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.LogonUser(System.String,System.String,System.Boolean)"]/*'/>
		public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
		{
			using (new Log4NetRuntimeContextScope("LogonUser"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The JustCheckPassword flag and both strings are forwarded unchanged; the
					// bool answer is the service's.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LogonUser, bstrUserID, bstrPassword, bJustCheckPassword,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:LogonUser(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="P:LineControl.CurrentUser"]/*'/>
		public string CurrentUser
		{
			get
			{
				using (new Log4NetRuntimeContextScope("CurrentUser"))
				{
					try
					{
						CheckDisposed();
						// GetProxy runs on every read, since the value is never cached.
						var proxy = GetProxy();
						// Not cached, because the logged-on user can change between calls.
						return EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy, typeof(ILineControl).GetProperty("CurrentUser"), _factory);
					}
					catch (Exception e)
					{
						Logger.DoLog("ILineControl:get CurrentUser: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ExternalStopOperation(System.String,System.String)"]/*'/>
		public void ExternalStopOperation(string stationPath, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("ExternalStopOperation"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// A void operation with two arguments, sent through DoReliableCallVoidFactory.
					EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.ExternalStopOperation, stationPath, strDetails, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ExternalStopOperation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ExternalStopOperation_OID(System.Int32,System.String)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public void ExternalStopOperation_OID(int stationOID, string strDetails)
		{
			// Widening forwarder with no log scope of its own.
			ExternalStopOperation_OID_Long(stationOID, strDetails);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ExternalStopOperation_OID_Long(System.Int64,System.String)"]/*'/>
		public void ExternalStopOperation_OID_Long(long stationOID, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("ExternalStopOperation_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The station OID and details string go to the service unchanged.
					EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.ExternalStopOperation_OID_Long, stationOID, strDetails, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ExternalStopOperation_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC2(System.String,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions,System.Boolean,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.UpdateModeComponentLibrary,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingComponents@,System.Collections.Generic.List{Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingFeeder}@)"]/*'/>
		public DownloadResult DownloadIC2(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId,
			ConveyorLanes nLanes,
			IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents,
			UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC2(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Uses the out-parameter variant of EndpointCache, which assigns
					// missingComponents and missingFeeders from the service call; if the call
					// throws, the caller never sees those values.
					return EndpointCache.DoReliableCallOutFactory(_instanceId, proxy.DownloadIC2, strProductionScheduleName,
						nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:DownloadIC2(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC2_OID(System.Int32,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions,System.Boolean,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.UpdateModeComponentLibrary,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingComponents@,System.Collections.Generic.List{Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingFeeder}@)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult DownloadIC2_OID(int productionScheduleOID, int nProductionScheduleElementIndex,
			string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents,  UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents,
			out List<MissingFeeder> missingFeeders)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC2_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)"))
			{
				// Out parameters are assigned by the long overload before the range check, so they
				// are set even if the check then throws.
				var result = DownloadIC2_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId,
					nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders);
				// The range check runs after the download has completed on the service.
				CheckOidRange(result?.MaxOIDInfo);
				// Reached only when the range check passed or when the result or its OID info was
				// null.
				return result;
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.DownloadIC2_OID_Long(System.Int64,System.Int32,System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckMode,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.IntegrityCheckModeForRepartitioning,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.DownloadProcessingOptions,System.Boolean,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.UpdateModeComponentLibrary,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingComponents@,System.Collections.Generic.List{Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.MissingFeeder}@)"]/*'/>
		public DownloadResult DownloadIC2_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex,
			string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode,
			IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents,
			out List<MissingFeeder> missingFeeders)
		{
			using (new Log4NetRuntimeContextScope("DownloadIC2_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The same out-parameter handling as DownloadIC2, with a long production
					// schedule OID.
					return EndpointCache.DoReliableCallOutFactory(_instanceId, proxy.DownloadIC2_OID_Long, productionScheduleOID,
						nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:DownloadIC2_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatusForStation(System.String,System.Int32)"]/*'/>
		public LineControlLineStatus GetLineStatusForStation(string lineName, int stationIndex)
		{
			using (new Log4NetRuntimeContextScope("GetLineStatusForStation"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// stationIndex is an int position passed with the line name; the service
					// resolves it.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStation, lineName, stationIndex, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatusForStationOID(System.Int32,System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public LineControlLineStatus GetLineStatusForStationOID(int lineOID, int stationIndex)
		{
			// Widening forwarder; the station index stays an int.
			return GetLineStatusForStationOID_Long(lineOID, stationIndex);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatusForStationOID_Long(System.Int64,System.Int32)"]/*'/>
		public LineControlLineStatus GetLineStatusForStationOID_Long(long lineOID, int stationIndex)
		{
			using (new Log4NetRuntimeContextScope("GetLineStatusForStationOID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The line OID is sent as long together with the int station index.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStationOID_Long, lineOID, stationIndex,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetLineStatusForStationOID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.GetLineStatusForStation(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.GetLineStatusForStationRequest)"]/*'/>
		public LineControlLineStatus GetLineStatusForStation(GetLineStatusForStationRequest request)
		{
			using (new Log4NetRuntimeContextScope("GetLineStatusForStation"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request-based overload of GetLineStatusForStation, with the same scope
					// name as the two-argument form.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineStatusForStation, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.StopLine(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.StopLineRequest)"]/*'/>
		public StopLineResult StopLine(StopLineRequest request)
		{
			using (new Log4NetRuntimeContextScope("StopLine"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request-based StopLine returns the service's result object instead of a
					// bool.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.StopLine, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:StopLine(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.ContinueLine(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.ContinueLineRequest)"]/*'/>
		public ContinueLineResult ContinueLine(ContinueLineRequest request)
		{
			using (new Log4NetRuntimeContextScope("ContinueLine"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The request-based ContinueLine returns the service's result object instead
					// of a bool.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ContinueLine, request, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:ContinueLine(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationConveyor_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool BlockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
		{
			// Widening forwarder for blocking a station conveyor.
			return BlockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationConveyor_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		public bool BlockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("BlockStationConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Lanes and details are forwarded unchanged; only the service records the
					// block.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationConveyor_OID_Long, stationOID, nLanes, strDetails,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:BlockStationConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.BlockStationConveyor(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		public bool BlockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("BlockStationConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Path-based counterpart of BlockStationConveyor_OID_Long.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.BlockStationConveyor, stationPath, nLanes, strDetails, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:BlockStationConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnblockStationConveyor_OID(System.Int32,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool UnblockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
		{
			// Widening forwarder for unblocking a station conveyor.
			return UnblockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnblockStationConveyor_OID_Long(System.Int64,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		public bool UnblockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("UnblockStationConveyor_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same arguments as the block call, with the opposite operation.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnblockStationConveyor_OID_Long, stationOID, nLanes, strDetails,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:UnblockStationConveyor_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.UnblockStationConveyor(System.String,Cyretix.As.Oib.SiplacePro.LineControl.Contracts.ConveyorLanes,System.String)"]/*'/>
		public bool UnblockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
		{
			using (new Log4NetRuntimeContextScope("UnblockStationConveyor"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Path-based counterpart of UnblockStationConveyor_OID_Long.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnblockStationConveyor, stationPath, nLanes, strDetails,
						_factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:UnblockStationConveyor(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlocked(System.String,System.Boolean@,System.Boolean@)"]/*'/>
		public void IsStationConveyorBlocked(string stationPath, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
		{
			using (new Log4NetRuntimeContextScope("IsStationConveyorBlocked"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// A void call with two out values goes through DoReliableCallVoidOutFactory,
					// which fills both flags from the service.
					EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxy.IsStationConveyorBlocked, stationPath, out rightConveyorBlocked,
						out leftConveyorBlocked, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:IsStationConveyorBlocked(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlocked_OID(System.Int32,System.Boolean@,System.Boolean@)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public void IsStationConveyorBlocked_OID(int stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
		{
			// Widening forwarder that passes both out parameters through.
			IsStationConveyorBlocked_OID_Long(stationOID, out rightConveyorBlocked, out leftConveyorBlocked);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlocked_OID_Long(System.Int64,System.Boolean@,System.Boolean@)"]/*'/>
		public void IsStationConveyorBlocked_OID_Long(long stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
		{
			using (new Log4NetRuntimeContextScope("IsStationConveyorBlocked_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Same out-parameter handling as the path-based overload, keyed by OID.
					EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxy.IsStationConveyorBlocked_OID_Long, stationOID,
						out rightConveyorBlocked, out leftConveyorBlocked, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:IsStationConveyorBlocked_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlockSupported_OID(System.Int32)"]/*'/>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool IsStationConveyorBlockSupported_OID(int stationOID)
		{
			// Plain widening forwarder; the bool comes back unchanged.
			return IsStationConveyorBlockSupported_OID_Long(stationOID);
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlockSupported_OID_Long(System.Int64)"]/*'/>
		public bool IsStationConveyorBlockSupported_OID_Long(long stationOID)
		{
			using (new Log4NetRuntimeContextScope("IsStationConveyorBlockSupported_OID_Long"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// The answer comes from the service on each call and is not cached.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsStationConveyorBlockSupported_OID_Long, stationOID, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:IsStationConveyorBlockSupported_OID(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.IsStationConveyorBlockSupported(System.String)"]/*'/>
		public bool IsStationConveyorBlockSupported(string stationPath)
		{
			using (new Log4NetRuntimeContextScope("IsStationConveyorBlockSupported"))
			{
				try
				{
					CheckDisposed();
					ILineControl proxy = GetProxy();
					// Path-based counterpart of IsStationConveyorBlockSupported_OID_Long.
					return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsStationConveyorBlockSupported, stationPath, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:IsStationConveyorBlockSupported(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Configure(System.String,System.String)"]/*'/>
		[Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
		public void Configure(string strEndpoint, string strBinding)
		{
			try
			{
				// Inside the try, so calling Configure on a disposed instance is logged and
				// rethrown.
				CheckDisposed();
				// The old channel is closed and cleared before the factory is replaced, so the
				// next call builds a channel from the new factory.
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
				// A reliable session is chosen purely by whether the address contains "/Reliable".
				var bReliableSession = strEndpoint.Contains("/Reliable");
				// Both the endpoint and the binding are described by strings; the helper turns
				// them into one Binding object.
				Binding tmp = ProxyEndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding, bReliableSession);
				// Only the channel and the factories change. Cached values such as
				// _adapterTimeZone, _dataBaseId and _productVersion keep what the earlier endpoint
				// returned.
				_factory = new ChannelFactory<ILineControl>(tmp, strEndpoint);
				// The internal factory gets the same binding and the same address string as the
				// public one, with no "/Internal" suffix.
				_factoryInternal = new ChannelFactory<ILineControlInternal>(tmp, strEndpoint);
				// The user-management behaviour is added again, because these factories are new
				// objects.
				CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
				CredentialManager.AddUMEndpointBehaviorToFactory(_factoryInternal);
			}
			catch (Exception e)
			{
				Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="M:LineControl.Configure(System.String)"]/*'/>
		[Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
		public void Configure(string strEndpoinConfigurationName)
		{
			try
			{
				CheckDisposed();
				// The old channel is closed before the factory is replaced. Only the public
				// factory is rebuilt here.
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
				// The factory is built straight from the named configuration section, without
				// ProxyEndpointHelper and without the user-management behaviour.
				_factory = new ChannelFactory<ILineControl>(strEndpoinConfigurationName);
			}
			catch (Exception e)
			{
				Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <include file='Documentation/LineControl_Doc.xml' path='doc/members/member[@name="P:LineControl.EndpointAddress"]/*'/>
		public string EndpointAddress
		{
			get
			{
				// Checked before _factory is read, so a disposed instance throws instead of
				// returning its last address.
				CheckDisposed();
				// Returns an empty string, not null, when no factory exists, but throws once the
				// instance is disposed.
				return _factory != null ? _factory.Endpoint.Address.ToString() : String.Empty;
			}
		}
		/// <summary>
		/// A plain auto-property; nothing in this class reads or writes it, so the channels built
		/// here do not depend on it.
		/// </summary>
		public string SubscriptionManagerEndpoint { get; set; }
		#endregion
		#endregion

		#region LCInternalServices
		/// <summary>
		/// <see cref="ILineControlInternal.TestUpdateSetupFromLine"/>
		/// </summary>
		internal void TestUpdateSetupFromLine(string setupFullPath)
		{
			// Not part of the public surface; it is internal and reaches the service through the
			// internal contract.
			using (new Log4NetRuntimeContextScope("TestUpdateSetupFromLine"))
			{
				try
				{
					// Disposal is checked before the internal channel is requested, as in the
					// public operations.
					CheckDisposed();
					// Internal operations use the separate internal channel obtained from
					// GetProxyLCInternal.
					var proxy = GetProxyLCInternal();
					// The EndpointCache entry is keyed by the same instance id as the public
					// calls.
					EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.TestUpdateSetupFromLine, setupFullPath, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:TestUpdateSetupFromLine(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// <see cref="ILineControlInternal.RemoveLine"/>
		/// </summary>
		internal void RemoveLine(string lineFullPath)
		{
			// A second internal operation, built the same way as TestUpdateSetupFromLine.
			using (new Log4NetRuntimeContextScope("RemoveLine"))
			{
				try
				{
					CheckDisposed();
					var proxy = GetProxyLCInternal();
					// The line path is sent as given; this proxy keeps no local record of removed
					// lines.
					EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.RemoveLine, lineFullPath, _factory);
				}
				catch (Exception e)
				{
					Logger.DoLog("ILineControl:RemoveLine(): Got exception!", Logger.LogLevel.Error, e);
					// Rethrown after logging, so callers of the internal operations see failures
					// the same way as callers of the public ones.
					throw;
				}
			}
		}
		#endregion
	}
}
