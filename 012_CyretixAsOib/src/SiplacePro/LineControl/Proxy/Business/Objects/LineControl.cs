/*
 * Client-side proxy that forwards line control operations to a remote WCF service and watches
 * whether that service can still be reached. Almost every public operation follows one path:
 * CheckDisposed, then GetProxy to reuse or rebuild the cached channel from _factory, then an
 * EndpointCache reliable-call helper keyed by _instanceId; any failure is logged at Error level
 * and rethrown. Each constructor builds the channel factories, probes the service once through
 * InternalGetDatabaseId and then starts the check-alive timer. The timer, IsServiceAlive and
 * CheckAlive all share InternalCallCheckAlive under one lock, which updates ServiceAlive and the
 * worker process id. Changes of reachability raise ServiceUnreachable or ServiceReconnect,
 * marshalled to the constructing thread's SynchronizationContext when one was present. Most
 * int-OID members widen their arguments and delegate to the _OID_Long members, and some of them
 * check the OID range of the returned DownloadResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using System.Web;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{   
	/// <summary>
	/// Implements the service contract by delegating each member to a channel of the same
	/// ILineControl contract, so the class and the remote service expose the same operations.
	/// Internal-only operations go through a second channel of the ILineControlInternal contract.
	/// Dispose stops the timer and closes the main channel.
	/// </summary>
	public class LineControl : IDisposable, ILineControl, IConfigure
	{
		/// <summary>
		/// Prefix for _instanceId. The static counter starts at 0 and Interlocked.Increment returns
		/// the new value, so the first instance in a process gets "LineControlProxy1" and the
		/// second gets "LineControlProxy2".
		/// </summary>
		private const string LCIdent = "LineControlProxy";
		/// <summary>
		/// StartCheckAliveTimer sets this to true before its first probe. It is then set to false
		/// by a failed probe and back to true by a successful one, and only those transitions raise
		/// events.
		/// </summary>
		public bool ServiceAlive { get; private set; }

		#region private member variables
		/// <summary>
		/// Key passed to every EndpointCache call made by this instance, so two instances never
		/// share an identifier even when they are created on different threads.
		/// </summary>
		private readonly string _instanceId;
		/// <summary>
		/// Captured when the field initializer runs, which is on the constructing thread. If that
		/// thread has no SynchronizationContext, this is null and events are raised on whichever
		/// thread detects the change.
		/// </summary>
		private readonly SynchronizationContext _sync = SynchronizationContext.Current;
		/// <summary>
		/// Filled on first use by ToLocalProxyTime or ToUtcTime from the serialized string the
		/// service returns. It is not refreshed afterwards, not even by Configure.
		/// </summary>
		private TimeZoneInfo _adapterTimeZone;
		/// <summary>
		/// Cache behind the DatabaseId property. A null or empty value means "not fetched yet", so
		/// the next read calls the service again.
		/// </summary>
		private string _dataBaseId;
		private bool _disposed;
		/// <summary>
		/// Created lazily by the DownloadEventListener property and disposed and cleared in
		/// Dispose.
		/// </summary>
		private DownloadEventListener _downloadEventListener;
		/// <summary>
		/// Source of the main channel. GetProxy needs it and every reliable call receives it.
		/// Configure can replace it.
		/// </summary>
		private ChannelFactory<ILineControl> _factory;
		/// <summary>
		/// Used only by GetProxyLCInternal. It is assigned by the parameterless and address
		/// constructors and by Configure(endpoint, binding), but not by the configuration-name
		/// constructor or by Configure(name).
		/// </summary>
		private ChannelFactory<ILineControlInternal> _factoryInternal;
		/// <summary>
		/// Cached channel, passed by ref so EndpointHelper.GetProxyToService can create or replace
		/// it. Code that closes it sets it to null so the next GetProxy builds a fresh channel.
		/// </summary>
		private ILineControl _proxy;
		private ILineControlInternal _proxyInternal;
		/// <summary>
		/// Cache behind ProductVersion. As with _dataBaseId, a null or empty value causes a new
		/// fetch.
		/// </summary>
		private string _productVersion;
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread. The handler switches the
		/// timer off while it probes, so probes from the timer never overlap.
		/// </summary>
		private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
		/// <summary>
		/// Serialises InternalCallCheckAlive across the timer thread and callers of IsServiceAlive
		/// or CheckAlive.
		/// </summary>
		private readonly object _connectionCheckLock = new object();
		/// <summary>
		/// Cleared for good when the service answers CheckAlive with ActionNotSupportedException.
		/// After that the timer is no longer re-enabled and CheckAlive returns -1 without
		/// contacting the service.
		/// </summary>
		private bool _checkAliveImplemented = true;
		/// <summary>
		/// -1 means no id is known yet. A later probe that returns a different id while this is not
		/// -1 is logged as a service restart.
		/// </summary>
		private int _workerProcessId = -1;
		/// <summary>
		/// Shared by all instances and only changed through Interlocked.Increment, so concurrent
		/// constructors still get distinct ids.
		/// </summary>
		private static int s_currentInstanceId = 0;
		#endregion

		public DownloadEventListener DownloadEventListener
		{
			// The ?? assignment creates the listener on first access, passing this instance, and
			// returns the same object afterwards until Dispose clears it.
			get { return _downloadEventListener ?? (_downloadEventListener = new DownloadEventListener(this)); }
		}

		/// <summary>
		/// Probes the service immediately instead of returning the last timer result. A failed
		/// probe is logged and clears ServiceAlive, as the timer path does.
		/// </summary>
		public bool IsServiceAlive()
		{
			try
			{
				InternalCallCheckAlive();
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Info, "InternalCallCheckAlive got exception: " + ex);
				// The event fires only on a true-to-false transition, so repeated failures while
				// the service stays down raise ServiceUnreachable once, not on every call.
				if (ServiceAlive)
				{
					FireServiceUnreachableEvent(ex.ToString());
				}
				ServiceAlive = false;
			}

			return ServiceAlive;
		}

		public DateTime ToLocalProxyTime(DateTime serverTime)
		{
			// Pattern shared by the conversion and service members: any exception is logged with
			// this method's name and rethrown with throw, which keeps the original stack trace.
			try
			{
				CheckDisposed();

				// On the first call the adapter's zone is fetched and parsed. If the fetch or the
				// parse fails, the field stays null and the next call tries again.
				if (_adapterTimeZone == null)
				{
					_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
				}

				// The ticks are rebuilt with DateTimeKind.Unspecified so that ConvertTime reads
				// the value as wall-clock time in the adapter's zone, whatever Kind the caller
				// passed. Example: with the adapter at UTC+2 and this machine at UTC+0 (no
				// daylight saving), 12:00 comes back as 10:00.
				var result = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
				Logger.DoLog("LineControl:ToLocalProxyTime() returning " + result);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineControl:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
		/// <summary>
		/// Returns the same instant as ToLocalProxyTime but in UTC. It converts to local time first
		/// and then to UTC. Example: 12:00 in an adapter zone of UTC+2 becomes 10:00 UTC, whatever
		/// the local zone is.
		/// </summary>
		public DateTime ToUtcTime(DateTime serverTime)
		{
			try
			{
				CheckDisposed();

				if (_adapterTimeZone == null)
				{
					_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
				}

				// ConvertTime with TimeZoneInfo.Local as the target yields a Local-kind value,
				// which ConvertTimeToUtc can then convert without complaint.
				var result = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
				Logger.DoLog("LineControl:ToUtcTime() returning " + result);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineControl:ToUtcTime(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used when this object appears in log calls, for example by the timer handler. Each field
		/// is formatted in turn. If any step throws, the exception is swallowed and the text built
		/// so far is returned, so logging never fails because of this method.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			try
			{
                // The null-conditional operator makes this print an empty address instead of
                // throwing while _factory is still null.
                sb.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
				sb.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
				sb.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
				sb.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				sb.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
				// Shows whether events would actually be marshalled: this needs both a captured
				// context and the public flag.
				sb.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", (_sync != null && MarshalEventsToSessionCreatorThread));
				sb.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
				sb.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				sb.AppendFormatSafe("IsDisposed: {0}, ", _disposed);
			}
			catch
			{
				// ignored
			}
			return sb.ToString();
		}

		/// <summary>
		/// Called as the last step of every constructor. It sets ServiceAlive to true first, so a
		/// failing first probe counts as a transition and raises ServiceUnreachable.
		/// </summary>
		private void StartCheckAliveTimer()
		{
			ServiceAlive = true;
			// Reading the property fetches and caches _dataBaseId. Its getter logs and rethrows,
			// and nothing in this method catches that exception.
			var connectionId = DatabaseId; // This call is needed to retrieve the system time zone
			// Timer.Interval is in milliseconds. The timer is not started here: the handler's
			// finally block enables it after the first probe.
			_timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
			// The handler is subscribed before the synchronous first run, so the timer that run
			// enables already calls this handler. Dispose removes the subscription.
			_timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;

			// First call is synchronous to retrieve the WorkerProcessId
			timerCheckAlive_OnElapsed(null, null);
		}

		/// <summary>
		/// Probe for each timer tick. It also runs once synchronously from StartCheckAliveTimer
		/// with null arguments, which it does not read.
		/// </summary>
		private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
		{
			// Stops a tick that was already queued when Dispose ran from reviving the timer
			// through the finally block.
			if (_disposed)
			{
				return;
			}

			// Switches the timer off for the whole probe, so a probe slower than the interval
			// cannot start a second, overlapping one.
			_timerCheckAlive.Enabled = false;
			try
			{
				InternalCallCheckAlive();
			}
			catch (Exception ex)
			{
				// Passing this makes the logger call ToString, so the log entry includes the
				// endpoint, the worker process id and the alive state.
				Logger.DoLog(Logger.LogLevel.Warn, "LineControl {0} CheckAlive() got exception: {1}", this, ex);

				// Same transition rule as IsServiceAlive: only the first failure after a period of
				// reachability raises ServiceUnreachable.
				if (ServiceAlive)
				{
					FireServiceUnreachableEvent(ex.ToString());
				}
				ServiceAlive = false;
			}
			finally
			{
				// The timer is re-enabled only while CheckAlive is supported. Once the service has
				// rejected the action, the timer stays off and ServiceAlive is no longer updated
				// by ticks.
				_timerCheckAlive.Enabled = _checkAliveImplemented;
				Logger.DoLog("Leaving LineControl CheckAlive(), _workerProcessId is now: " + _workerProcessId);
			}
		}


		/// <summary>
		/// Runs under _connectionCheckLock, so the timer thread and callers of IsServiceAlive() or
		/// CheckAlive() never probe the service at the same time. The reconnect event is raised
		/// after the lock is released. Returns the worker process id reported by the service, or -1
		/// when the service does not support the CheckAlive action.
		/// </summary>
		private int InternalCallCheckAlive()
		{
			// Remains -1 when the service rejects the action, so callers then get -1.
			var checkAliveId = -1;
			var reconnected = false;

			lock (_connectionCheckLock)
			{
				// Snapshot taken under the lock, so the reconnect decision below compares against
				// the state that no other probe can change meanwhile.
				var wasServiceAlive = ServiceAlive;

				Logger.DoLog("Starting LineControl CheckAlive()");
				try
				{
					var proxyToService = GetProxy();
					// Any exception other than ActionNotSupportedException leaves the lock and
					// propagates to the caller without changing ServiceAlive. Each caller decides
					// whether to clear the flag and raise ServiceUnreachable.
					checkAliveId = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckAlive, _factory);
				}
				catch (ActionNotSupportedException)
				{
					// The channel is closed and cleared so the next GetProxy builds a new one. The
					// flag turns off both the timer and CheckAlive.
					EndpointHelper.CloseChannel(_proxy);
					_proxy = null;
					_checkAliveImplemented = false;
					Logger.DoLog("LineControl.CheckAlive(), got ActionNotSupportedException, disabling CheckAlive calls now...");
				}
				Logger.DoLog("CheckAlive() got WorkerProcessID: " + checkAliveId);

				// Detects a service restart. Example: a stored id of 4120 and a returned id of
				// 5388 logs a restart. A stored -1, as on the very first probe, logs nothing.
				if (_workerProcessId != checkAliveId && _workerProcessId != -1)
				{
					Logger.DoLog(Logger.LogLevel.Info, "LineControl.CheckAlive() got new WorkerProcessId, service was restarted: {0}", this);
				}
				_workerProcessId = checkAliveId;
			
				// Reached on success and also after ActionNotSupportedException, because an answer
				// rejecting the action still shows that the service can be reached.
				ServiceAlive = true;
				// True only for a false-to-true transition. When the service was already alive, no
				// reconnect event is raised.
				reconnected = !wasServiceAlive;
			}

			if (reconnected)
			{
				// Raised after the lock is released, so a handler marshalled with Send does not
				// hold up other probes.
				FireServiceReconnectEvent("");
			}

			return checkAliveId;
		}

		/// <summary>
		/// Bypasses CheckDisposed and the _dataBaseId cache. The constructors use it as a first
		/// probe, and the DatabaseId getter uses it to fill the cache.
		/// </summary>
		private string InternalGetDatabaseId()
		{
			var lc = GetProxy();
			return EndpointCache.DoReliableCallGetterFactory(_instanceId, () => lc.DatabaseId, _factory);
		}

		/// <summary>
		/// Not cached, so each read of MaxOIDInfo is a service round trip.
		/// </summary>
		private OIDInfo InternalGetMaxOidInfo()
		{
			var lc = GetProxy();
			return EndpointCache.DoReliableCallGetterFactory(_instanceId, () => lc.MaxOIDInfo, _factory);
		}

		/// <summary>
		/// Returns the cached channel or lets EndpointHelper create one from _factory and store it
		/// in _proxy. A null result becomes a ConfigurationErrorsException, so callers never
		/// receive a null channel.
		/// </summary>
		private ILineControl GetProxy()
		{
			var proxyToService = EndpointHelper.GetProxyToService(true, _factory, ref _proxy);
			if (proxyToService != null)
			{
				return proxyToService;
			}

		    throw new ConfigurationErrorsException("Cannot create Line Control proxy. Please configure the proxy either "
		                                           + "by editing the application configuration file or programmatically "
		                                           + "by calling the Configure() methods!");
		}

		/// <summary>
		/// Same as GetProxy, but for the internal contract, using _factoryInternal and
		/// _proxyInternal.
		/// </summary>
		private ILineControlInternal GetProxyLCInternal()
		{
			var proxyToService = EndpointHelper.GetProxyToService(true, _factoryInternal, ref _proxyInternal);
			if (proxyToService != null)
			{
				return proxyToService;
			}

			throw new ConfigurationErrorsException("Cannot create Line Control proxy. Please configure the proxy either "
												   + "by editing the application configuration file or programmatically "
												   + "by calling the Configure() methods!");
		}


		/// <summary>
		/// Called first by the public service members, so a disposed instance throws
		/// ObjectDisposedException before any channel is touched.
		/// </summary>
		private void CheckDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException("LineControl");
			}
		}

		/// <summary>
		/// Passes the endpoint address text and a comment, such as an exception text, to the
		/// ServiceUnreachable handlers. Send blocks the detecting thread until the handler has run
		/// on the context's thread. Any exception from a handler, or from reading the address, is
		/// logged and swallowed, so probing goes on.
		/// </summary>
		internal void FireServiceUnreachableEvent(string strComment)
		{
			try
			{
				if (ServiceUnreachable != null)
				{
					// The flag is read on each raise, so changing
					// MarshalEventsToSessionCreatorThread takes effect for the next event.
					if (_sync != null && MarshalEventsToSessionCreatorThread)
					{
						SendOrPostCallback cb = delegate
						{
							ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
						};
						_sync.Send(cb, null);
					}
					else
					{
						ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		/// <summary>
		/// Same marshalling and exception rules as FireServiceUnreachableEvent. It is called after
		/// _connectionCheckLock is released.
		/// </summary>
		internal void FireServiceReconnectEvent(string strComment)
		{
			try
			{
				// Marshalling and error handling mirror FireServiceUnreachableEvent. The comment
				// argument is an empty string when this is raised from InternalCallCheckAlive.
				if (ServiceReconnect != null)
				{
					if (_sync != null && MarshalEventsToSessionCreatorThread)
					{
						SendOrPostCallback cb = delegate
						{
							ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
						};
						_sync.Send(cb, null);
					}
					else
					{
						ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		#region IDisposable Member

		/// <summary>
		/// Sets _disposed first so that a timer tick or a public member running at the same time
		/// sees the flag as early as possible. Then the timer is stopped and unhooked, the main
		/// channel is closed and the listener is disposed. Exceptions are logged as warnings and
		/// not rethrown.
		/// </summary>
		public void Dispose()
		{
			_disposed = true;
			try
			{
				// The timer field is readonly and created in its initializer, so this check always
				// passes here.
				if (_timerCheckAlive != null)
				{
					_timerCheckAlive.Enabled = false;
					_timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
				}
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;

				if (_downloadEventListener != null)
				{
					_downloadEventListener.Dispose();
					_downloadEventListener = null;
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "LineControl.Dispose() got exception: " + ex);
			}
		}

		#endregion

		/// <summary>
		/// Throws NotSupportedException when the highest OID in use is larger than what the int-OID
		/// members can express. Example: if MaxOidIntCount were 2147483647 and HighestOID
		/// 3000000000, the call throws. A null oidInfo passes without a check.
		/// </summary>
		private void CheckOidRange(OIDInfo oidInfo)
		{
			if (oidInfo != null && oidInfo.HighestOID > oidInfo.MaxOidIntCount)
			{
				throw new NotSupportedException(string.Format("Please use the new overloaded method which uses OID of type long. The current OID range ({0}) is bigger than {1}.", oidInfo.HighestOID, oidInfo.MaxOidIntCount));
			}
		}


		/// <summary>
		/// Raised with the endpoint address and a comment, on the transitions found by
		/// InternalCallCheckAlive and its callers. Subscribers attached after construction miss the
		/// outcome of the constructor's first probe.
		/// </summary>
		public event ServiceUnreachableEvent ServiceUnreachable;
		public event ServiceReconnectEvent ServiceReconnect;

		/// <summary>
		/// Public field, true by default. Together with a captured _sync it decides whether events
		/// are sent to the constructing thread or raised on the detecting thread.
		/// </summary>
		public bool MarshalEventsToSessionCreatorThread = true;

		#region Constructors

		/// <summary>
		/// Order matters: the id comes first so that log lines and reliable calls can use it, then
		/// the factories, then a probe, then the timer. Only a HardwareLicenseCheckFailed fault
		/// stops construction. Any other fault or exception is logged and the object is still
		/// built.
		/// </summary>
		public LineControl()
		{
			_instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);
			Logger.DoLog(Logger.LogLevel.Info, "LineControl() constructor called. {0}", _instanceId);

			// The main and internal factories are both built through ProxyEndpointHelper. The
			// internal one gets "Internal" as its third argument.
			_factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>("*", null, null);
			_factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>("*", null, "Internal");
			try
			{
				// The result is discarded. The call only surfaces licence faults early and does
				// not fill _dataBaseId.
				InternalGetDatabaseId();
			}
				//This happens when licensing service reports no valid licenses or the adapter does not response yet
			catch (FaultException<SiplaceProLineControlFault> ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "LineControl(): Got Exception: " + ex);

				// A LicenseException is thrown before StartCheckAliveTimer runs, so a failed
				// instance never starts its timer.
				if (ex.Detail.ErrorCode == SiplaceProRetCode.HardwareLicenseCheckFailed)
				{
					//Only throw exception, in case of hardware license failed....
					throw new LicenseException(GetType(), this, ex.Detail.ExtendedMessage);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Warn, "LineControl(): Got Exception: " + ex);
			}
			StartCheckAliveTimer();
		}

		/// <summary>
		/// Builds only the main factory from the named endpoint configuration. _factoryInternal
		/// stays unassigned, and the probe, the licence rule and the timer start are the same as in
		/// the parameterless constructor.
		/// </summary>
		public LineControl(string endpointConfigurationName)
		{
			_instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);
			Logger.DoLog(Logger.LogLevel.Info, "LineControl({0}) constructor called. {1}", endpointConfigurationName, _instanceId);

            _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(endpointConfigurationName, null, null);
            try
            {
                InternalGetDatabaseId();
            }
                //This happens when licensing service reports no valid licenses or the adapter does not response yet
            catch (FaultException<SiplaceProLineControlFault> ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "LineControl({0}): Got Exception: " + ex, endpointConfigurationName);

                if (ex.Detail.ErrorCode == SiplaceProRetCode.HardwareLicenseCheckFailed)
                {
                    //Only throw exception, in case of hardware license failed....
                    throw new LicenseException(GetType(), this, ex.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "LineControl({0}): Got Exception: " + ex, endpointConfigurationName);
            }
            StartCheckAliveTimer();
        }

		/// <summary>
		/// With a binding, both factories are created directly and get EndpointHelper's default
		/// parameters and well-known behavior. Without one, ProxyEndpointHelper builds them from
		/// the address text. In both cases the internal endpoint is the main address with
		/// "/Internal" added.
		/// </summary>
		public LineControl(EndpointAddress endpointAddress, Binding binding)
		{
		    _instanceId = LCIdent + Interlocked.Increment(ref s_currentInstanceId);
			Logger.DoLog(Logger.LogLevel.Info, "LineControl({0}, {1}) constructor called. {2}", endpointAddress, binding, _instanceId);

            if (binding != null)
            {
                EndpointHelper.SetDefaultBindingParameters(binding);

                _factory = new ChannelFactory<ILineControl>(binding, endpointAddress);
				EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

				var endpointAddressInt = new EndpointAddress(endpointAddress.Uri + "/Internal");
				_factoryInternal = new ChannelFactory<ILineControlInternal>(binding, endpointAddressInt);
				EndpointHelper.AddWellKnownApplicationBehavior(_factoryInternal.Endpoint);
            }
            else
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ILineControl>(null, endpointAddress.ToString(), null);
				_factoryInternal = ProxyEndpointHelper.GetChannelFactory<ILineControlInternal>(null, endpointAddress + "/Internal", null);
			}

            try
            {
                InternalGetDatabaseId();
            }
                //This happens when licensing service reports no valid licenses or the adapter does not response yet
            catch (FaultException<SiplaceProLineControlFault> ex)
            {
                // Same licence rule as the other constructors: only HardwareLicenseCheckFailed is
                // rethrown, as a LicenseException.
                Logger.DoLog(Logger.LogLevel.Warn, "LineControl({0}, {1}): Got Exception: " + ex, endpointAddress, binding);

                if (ex.Detail.ErrorCode == SiplaceProRetCode.HardwareLicenseCheckFailed)
                {
                    //Only throw exception, in case of hardware license failed....
                    throw new LicenseException(GetType(), this, ex.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "LineControl({0}, {1}): Got Exception: " + ex, endpointAddress, binding);
            }
            StartCheckAliveTimer();
        }

	    #endregion

        #region ILineControl Members

		/// <summary>
		/// Typical forwarding member: CheckDisposed guards, GetProxy supplies the channel and
		/// EndpointCache.DoReliableCallFactory runs the bound method group with the request and
		/// _factory. The methods below differ only in the operation and the arguments they pass.
		/// </summary>
		public GetTheHermesStandardConfigurationResult GetTheHermesStandardConfiguration(GetTheHermesStandardConfigurationRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetTheHermesStandardConfiguration, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetTheHermesStandardConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public SetTheHermesStandardConfigurationResult SetTheHermesStandardConfiguration(SetTheHermesStandardConfigurationRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.SetTheHermesStandardConfiguration, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:SetTheHermesStandardConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public CheckTheHermesStandardConfigurationResult CheckTheHermesStandardConfiguration(CheckTheHermesStandardConfigurationRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckTheHermesStandardConfiguration, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckTheHermesStandardConfigurationResult(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// After the service has already performed the download, the OID range of the result is
		/// checked. A range too large for int OIDs then throws NotSupportedException, and the
		/// result is not returned to the caller.
		/// </summary>
		public DownloadResult Download(DownloadRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var downloadResult = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.Download, request, _factory);
				// The null-conditional operator sends null to CheckOidRange when the service
				// returned no result, and a null range passes the check.
				CheckOidRange(downloadResult?.MaxOIDInfo);
				return downloadResult;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:Download(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public GetRecipeForAutoProgramDownloadResult GetRecipeForAutoProgramDownload(GetRecipeForAutoProgramDownloadRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetRecipeForAutoProgramDownload, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetRecipeForAutoProgramDownload(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike IsServiceAlive, this does not check disposal, and a failure propagates to the
		/// caller without clearing ServiceAlive or raising ServiceUnreachable. A reconnect is still
		/// detected and raised inside InternalCallCheckAlive.
		/// </summary>
		public int CheckAlive()
		{
			if (!_checkAliveImplemented)
			{
				return -1;
			}
			return InternalCallCheckAlive();
		}

		/// <summary>
		/// Any failure, including a disposed instance, a missing configuration or an unreachable
		/// service, yields false. Nothing is logged.
		/// </summary>
		public bool HasAdapterLicense()
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.HasAdapterLicense, _factory);
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// Index-based overload. Unlike Download(DownloadRequest), it does not check the OID range
		/// of the result.
		/// </summary>
		public DownloadResult Download(string strProductionScheduleName, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.Download, strProductionScheduleName, nProductionScheduleElementIndex, nLanes, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:Download(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Forwards the line name as given. The bool comes back from the service unchanged.
		/// </summary>
		public bool StopLine(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.StopLine, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:StopLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same as StopLine but limited to the given conveyor lanes.
		/// </summary>
		public bool StopLineConveyor(string lineName, ConveyorLanes nLanes)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.StopLineConveyor, lineName, nLanes, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:StopLineConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public bool ContinueLine(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ContinueLine, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ContinueLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public bool ContinueLineConveyor(string lineName, ConveyorLanes nLanes)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ContinueLineConveyor, lineName, nLanes, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ContinueLineConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The bLock flag and the application name are passed through unchanged.
		/// UnBlockStationInputConveyor is the counterpart that takes only the unblocking
		/// application's name.
		/// </summary>
		public bool BlockStationInputConveyor(string station, bool bLock, string strBlockingApplicationName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.BlockStationInputConveyor, station, bLock, strBlockingApplicationName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:BlockStationInputConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public bool UnBlockStationInputConveyor(string station, string strUnblockingApplicationName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.UnBlockStationInputConveyor, station, strUnblockingApplicationName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:UnBlockStationInputConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the service's answer without caching it, so each call is a round trip.
		/// </summary>
		public string GetActiveProductionSchedule(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetActiveProductionSchedule, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetActiveProductionSchedule(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public bool SetActiveProductionSchedule(string lineName, string productionScheduleName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.SetActiveProductionSchedule, lineName, productionScheduleName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:SetActiveProductionSchedule(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Status is fetched on every call. This class keeps no copy of it.
		/// </summary>
		public LineControlLineStatus GetLineStatus(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetLineStatus, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetLineStatus(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the string the service produces for the appended element.
		/// </summary>
		public string AppendProductionScheduleElement(string productionSchedule, ProductionScheduleElement element)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.AppendProductionScheduleElement, productionSchedule, element, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:AppendProductionScheduleElement(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Generic-list form of the integrity check. The Array and List variants below run the same
		/// service operation and only change the returned type.
		/// </summary>
		public List<OptimizerMessage> CheckDownloadData(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public List<OptimizerMessage> GetIntegrityCheckMessages(string recipeName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessages, recipeName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetIntegrityCheckMessages(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var list = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				// ToArray runs on the list the service returned. A null list throws
				// NullReferenceException here, which is then logged and rethrown.
				return list.ToArray();
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList(string lineName, string productionSchedule, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				// List<T> implements the non-generic IList, so the service's list is returned as
				// it is, without being copied.
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData, lineName, productionSchedule, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Recipe-based variant. It shares the wrapping pattern of the other integrity check
		/// members, including the Array and List forms that follow.
		/// </summary>
		public List<OptimizerMessage> CheckDownloadData2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadData(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var list = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				return list.ToArray();
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData2() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList2(string lineName, string recipeName, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData2, lineName, recipeName, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] GetIntegrityCheckMessagesArray(string recipeName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var list = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessages, recipeName, _factory);
				return list.ToArray();
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the GetIntegrityCheckMessages() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList GetIntegrityCheckMessagesList(string recipeName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessages, recipeName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Looks a schedule up by name through the service. Nothing is cached.
		/// </summary>
		public ProductionSchedule GetProductionSchedule(string name)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetProductionSchedule, name, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetProductionSchedule(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Width and lanes are passed through unconverted. Any unit conversion is up to the
		/// service.
		/// </summary>
		public bool SetConveyorWidth(string lineName, ConveyorLanes nLanes, double width)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.SetConveyorWidth, lineName, nLanes, width, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:SetConveyorWidth(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public bool ReconnectStations(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ReconnectStations, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ReconnectStations(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same operation as ReconnectStations, but returns the service's list of download messages
		/// instead of a bool.
		/// </summary>
		public List<DownloadMessage> ReconnectStationsMsg(string lineName)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ReconnectStationsMsg, lineName, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ReconnectStationsMsg(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public DownloadResult Download2(string strProductionScheduleName, string productionScheduleElementId, ConveyorLanes nLanes)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.Download2, strProductionScheduleName, productionScheduleElementId, nLanes, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:Download2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Index-based variant of the integrity check, paired below with Array and List forms like
		/// the other variants.
		/// </summary>
		public List<OptimizerMessage> CheckDownloadData3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadData3(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var list = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
				return list.ToArray();
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray3(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the CheckDownloadData3() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList3(string lineName, string productionSchedule, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData3, lineName, productionSchedule, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList3(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	    /// <summary>
	    /// Uses the void helper DoReliableCallVoidFactory, so only an exception tells the caller
	    /// the call failed.
	    /// </summary>
	    public void InitializeDownloadEventSender()
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				EndpointCache.DoReliableCallVoidFactory(_instanceId, proxyToService.InitializeDownloadEventSender, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:InitializeDownloadEventSender(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Download with integrity check options. Like the other string-named download overloads,
		/// it does not check the OID range.
		/// </summary>
		public DownloadResult DownloadIC(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.DownloadIC, strProductionScheduleName, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:DownloadIC(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Caches the first non-empty id. A service that returns an empty id is asked again on
		/// every read. Errors, including ObjectDisposedException, are logged and rethrown.
		/// </summary>
		public string DatabaseId
		{
			get
			{
				try
				{
					CheckDisposed();
					if (string.IsNullOrEmpty(_dataBaseId))
					{
						_dataBaseId = InternalGetDatabaseId();
					}
					return _dataBaseId;
				}
				catch (Exception ex)
				{
					Logger.DoLog("ILineControl:get DatabaseId: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

	    /// <summary>
	    /// Reads through InternalGetMaxOidInfo every time, so it always reflects the service's
	    /// current OID range.
	    /// </summary>
	    public OIDInfo MaxOIDInfo
	    {
		    get
		    {
				try
				{
				    CheckDisposed();
				    return InternalGetMaxOidInfo();
				}
				catch (Exception ex)
				{
				    Logger.DoLog("ILineControl:get MaxOIDInfo: Got exception!", Logger.LogLevel.Error, ex);
				    throw;
				}
			}
	    }	    

		/// <summary>
		/// The int OID widens to long implicitly. The range check runs after the service call, so a
		/// NotSupportedException here means the download has already taken place.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult Download_OID(int productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
		{
			var downloadResult = Download_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, nLanes);
			CheckOidRange(downloadResult?.MaxOIDInfo);
			return downloadResult;
		}

	    /// <summary>
	    /// Long-OID form. It does not check the range, because long OIDs are not limited by
	    /// MaxOidIntCount.
	    /// </summary>
	    public DownloadResult Download_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, ConveyorLanes nLanes)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.Download_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, nLanes, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:Download_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Same widen-then-check pattern as Download_OID, for the element-id variant.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult Download2_OID(int productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
		{
			var result = Download2_OID_Long(productionScheduleOID, productionScheduleElementId, nLanes);
			CheckOidRange(result?.MaxOIDInfo);
			return result;
		}
	    /// <summary>
	    /// Long-OID form of Download2_OID. It forwards to the service's Download2_OID_Long
	    /// operation without a range check.
	    /// </summary>
	    public DownloadResult Download2_OID_Long(long productionScheduleOID, string productionScheduleElementId, ConveyorLanes nLanes)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.Download2_OID_Long, productionScheduleOID, productionScheduleElementId, nLanes, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:Download2_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Same widen-then-check pattern, for the download with integrity check options.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult DownloadIC_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
		{
			var result = DownloadIC_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options);
			CheckOidRange(result?.MaxOIDInfo);
			return result;
		}
	    /// <summary>
	    /// Long-OID form that forwards all integrity check options unchanged.
	    /// </summary>
	    public DownloadResult DownloadIC_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.DownloadIC_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:DownloadIC_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Only widens the OID. Unlike the download wrappers, it makes no range check, because
		/// nothing is returned that carries OID range information.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool StopLine_OID(int lineOID)
		{
			return StopLine_OID_Long(lineOID);
		}

		/// <summary>
		/// Forwards to the service's long-OID operation. The int wrapper above ends up here.
		/// </summary>
		public bool StopLine_OID_Long(long lineOID)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.StopLine_OID_Long, lineOID, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:StopLine_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the OID and delegates. The lanes are passed unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool StopLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
		{
			return StopLineConveyor_OID_Long(lineOID, nLanes);
		}
	    public bool StopLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.StopLineConveyor_OID_Long, lineOID, nLanes, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:StopLineConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates to ContinueLine_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ContinueLine_OID(int lineOID)
		{
			return ContinueLine_OID_Long(lineOID);
		}

	    public bool ContinueLine_OID_Long(long lineOID)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ContinueLine_OID_Long, lineOID, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ContinueLine_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the OID and delegates. The lanes are passed unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ContinueLineConveyor_OID(int lineOID, ConveyorLanes nLanes)
		{
			return ContinueLineConveyor_OID_Long(lineOID, nLanes);
		}
	    public bool ContinueLineConveyor_OID_Long(long lineOID, ConveyorLanes nLanes)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ContinueLineConveyor_OID_Long, lineOID, nLanes, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:ContinueLineConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates. Width and lanes are passed unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool SetConveyorWidth_OID(int lineOID, ConveyorLanes nLanes, double width)
		{
			return SetConveyorWidth_OID_Long(lineOID, nLanes, width);
		}
	    public bool SetConveyorWidth_OID_Long(long lineOID, ConveyorLanes nLanes, double width)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.SetConveyorWidth_OID_Long, lineOID, nLanes, width, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:SetConveyorWidth_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the station OID and delegates. The lock flag and the application name are passed
		/// unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool BlockStationInputConveyor_OID(int stationOID, bool bLock, string strBlockingApplicationName)
		{
			return BlockStationInputConveyor_OID_Long(stationOID, bLock, strBlockingApplicationName);
		}
	    public bool BlockStationInputConveyor_OID_Long(long stationOID, bool bLock, string strBlockingApplicationName)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.BlockStationInputConveyor_OID_Long, stationOID, bLock, strBlockingApplicationName, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:BlockStationInputConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the station OID and delegates to the long form below.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool UnBlockStationInputConveyor_OID(int stationOID, string strUnblockingApplicationName)
		{
			return UnBlockStationInputConveyor_OID_Long(stationOID, strUnblockingApplicationName);
		}
	    public bool UnBlockStationInputConveyor_OID_Long(long stationOID, string strUnblockingApplicationName)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.UnBlockStationInputConveyor_OID_Long, stationOID, strUnblockingApplicationName, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:UnBlockStationInputConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates to ReconnectStations_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool ReconnectStations_OID(int lineOID)
		{
			return ReconnectStations_OID_Long(lineOID);
		}
	    public bool ReconnectStations_OID_Long(long lineOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ReconnectStations_OID_Long, lineOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:ReconnectStations_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates. The message list comes back unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<DownloadMessage> ReconnectStationsMsg_OID(int lineOID)
		{
			return ReconnectStationsMsg_OID_Long(lineOID);
		}

	    public List<DownloadMessage> ReconnectStationsMsg_OID_Long(long lineOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ReconnectStationsMsg_OID_Long, lineOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:ReconnectStationsMsg_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public string GetActiveProductionSchedule_OID(int lineOID)
		{
			return GetActiveProductionSchedule_OID_Long(lineOID);
		}
	    public string GetActiveProductionSchedule_OID_Long(long lineOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetActiveProductionSchedule_OID_Long, lineOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:GetActiveProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Both OIDs are widened to long before the call is delegated.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool SetActiveProductionSchedule_OID(int lineOID, int productionScheduleOID)
		{
			return SetActiveProductionSchedule_OID_Long(lineOID, productionScheduleOID);
		}
	    public bool SetActiveProductionSchedule_OID_Long(long lineOID, long productionScheduleOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.SetActiveProductionSchedule_OID_Long, lineOID, productionScheduleOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:SetActiveProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates to GetLineStatus_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public LineControlLineStatus GetLineStatus_OID(int lineOID)
		{
			return GetLineStatus_OID_Long(lineOID);
		}

	    public LineControlLineStatus GetLineStatus_OID_Long(long lineOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetLineStatus_OID_Long, lineOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:GetLineStatus_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates to GetProductionSchedule_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public ProductionSchedule GetProductionSchedule_OID(int productionScheduleOID)
		{
			return GetProductionSchedule_OID_Long(productionScheduleOID);
		}

	    public ProductionSchedule GetProductionSchedule_OID_Long(long productionScheduleOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetProductionSchedule_OID_Long, productionScheduleOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:GetProductionSchedule_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the OID and delegates. The element is passed unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public string AppendProductionScheduleElement_OID(int productionScheduleOID, ProductionScheduleElement element)
		{
			return AppendProductionScheduleElement_OID_Long(productionScheduleOID, element);
		}
	    public string AppendProductionScheduleElement_OID_Long(long productionScheduleOID, ProductionScheduleElement element)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.AppendProductionScheduleElement_OID_Long, productionScheduleOID, element, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:AppendProductionScheduleElement_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens both OIDs and delegates to CheckDownloadData_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			return CheckDownloadData_OID_Long(lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck);
		}
	    public List<OptimizerMessage> CheckDownloadData_OID_Long(long lineOID, long productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData_OID_Long, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:CheckDownloadData_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens both OIDs and delegates to CheckDownloadData2_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			return CheckDownloadData2_OID_Long(lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck);
		}
	    public List<OptimizerMessage> CheckDownloadData2_OID_Long(long lineOID, long recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData2_OID_Long, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:CheckDownloadData2_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens both OIDs and delegates. The element index stays int.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> CheckDownloadData3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			return CheckDownloadData3_OID_Long(lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck);
		}
	    public List<OptimizerMessage> CheckDownloadData3_OID_Long(long lineOID, long productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData3_OID_Long, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:CheckDownloadData3_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the recipe OID and delegates to the long form.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> GetIntegrityCheckMessages_OID(int recipeOID)
		{
			return GetIntegrityCheckMessages_OID_Long(recipeOID);
		}
	    public List<OptimizerMessage> GetIntegrityCheckMessages_OID_Long(long recipeOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessages_OID_Long, recipeOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:GetIntegrityCheckMessages_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

        /// <summary>
        /// Unlike most int-OID members, this does not delegate to a long form: it calls the
        /// service's own int-OID array operation, so the service builds the array.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadDataArray_OID, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Calls the service's int-OID array operation directly, as CheckDownloadDataArray_OID
        /// does.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadDataArray2_OID, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray2_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Calls the service's int-OID array operation directly, as the other array members with an
        /// _OID suffix do.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] CheckDownloadDataArray3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadDataArray3_OID, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataArray3_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Calls the service's int-OID list operation and returns its List&lt;T&gt; as a
        /// non-generic IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList_OID(int lineOID, int productionScheduleOID, string productionScheduleElementId, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData_OID, lineOID, productionScheduleOID, productionScheduleElementId, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Calls the service's int-OID recipe operation and returns its list as an IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData2_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList2_OID(int lineOID, int recipeOID, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData2_OID, lineOID, recipeOID, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList2_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Calls the service's int-OID index-based operation and returns its list as an IList.
        /// </summary>
        [Obsolete("Please use the CheckDownloadData3_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList CheckDownloadDataList3_OID(int lineOID, int productionScheduleOID, int productionScheduleElementIndex, IntegrityCheckMode integrityCheckMode, bool allowRepartitioningInIntegrityCheck)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.CheckDownloadData3_OID, lineOID, productionScheduleOID, productionScheduleElementIndex, integrityCheckMode, allowRepartitioningInIntegrityCheck, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:CheckDownloadDataList3_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// The service builds the array. No ToArray conversion happens in this member.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public OptimizerMessage[] GetIntegrityCheckMessagesArray_OID(int recipeOID)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessagesArray_OID, recipeOID, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetIntegrityCheckMessagesArray_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// The service operation returns the non-generic list, which is passed through.
        /// </summary>
        [Obsolete("Please use the GetIntegrityCheckMessages_OID() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList GetIntegrityCheckMessagesList_OID(int recipeOID)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetIntegrityCheckMessagesList_OID, recipeOID, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetIntegrityCheckMessagesList_OID(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The folder path is passed to the service as given. The list is returned without a copy.
		/// </summary>
		public List<ProductionSchedule> GetProductionSchedules(string FolderPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetProductionSchedules, FolderPath, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetProductionSchedules(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Returns the service's List&lt;T&gt; as an IList, without copying it.
        /// </summary>
        [Obsolete("Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more.")]
		public IList GetProductionSchedulesList(string FolderPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetProductionSchedules, FolderPath, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetProductionSchedulesList(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Copies the service's list into an array. A null list makes ToArray throw, which is
        /// logged and rethrown.
        /// </summary>
        [Obsolete("Please use the GetProductionSchedules() method instead. This method was provided for COM clients which are not supported any more.")]
		public ProductionSchedule[] GetProductionSchedulesArray(string FolderPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				var list = EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetProductionSchedules, FolderPath, _factory);
				return list.ToArray();
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetProductionSchedulesArray(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Always throws NotSupportedException, whatever the input and even after Dispose.
		/// </summary>
		public void SetProxyVersion(int[] arrVersionNumbers)
		{
			throw new NotSupportedException("This method is only called internally!");
		}

		/// <summary>
		/// Fetches the serialized zone from the service on every call. ToLocalProxyTime and
		/// ToUtcTime cache the parsed result instead of calling this method.
		/// </summary>
		public string GetAdapterTimeZone()
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetAdapterTimeZone, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

        #region ILicenseApplication Member

        /// <summary>
        /// Cached after the first non-empty value, like DatabaseId. The getter captures the channel
        /// it used, so the reliable call goes to that channel.
        /// </summary>
        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();
					if (string.IsNullOrEmpty(_productVersion))
					{
						var proxyToService = GetProxy();
                        _productVersion = EndpointCache.DoReliableCallGetterFactory(_instanceId, () => proxyToService.ProductVersion, _factory);
					}
					return _productVersion;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ILineControl:get ProductVersion: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion
		#region ISecurity Member
		/// <summary>
		/// The user id, the password and the check-only flag are passed to the service as given.
		/// The bool result is the service's answer.
		/// </summary>
		public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.LogonUser, bstrUserID, bstrPassword, bJustCheckPassword, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:LogonUser(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Not cached: each read asks the service, so the value follows logons made through
		/// LogonUser.
		/// </summary>
		public string CurrentUser
		{
			get
			{
				try
				{
					CheckDisposed();
					var proxyToService = GetProxy();
					return EndpointCache.DoReliableCallGetterFactory(_instanceId, () => proxyToService.CurrentUser, _factory);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ILineControl:get CurrentUser: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion
		/// <summary>
		/// Void operation: it either completes or throws, and any exception is logged and rethrown.
		/// </summary>
		public void ExternalStopOperation(string stationPath, string strDetails)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				EndpointCache.DoReliableCallVoidFactory(_instanceId, proxyToService.ExternalStopOperation, stationPath, strDetails, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ExternalStopOperation(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the station OID and delegates. It returns nothing, so there is nothing to check.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public void ExternalStopOperation_OID(int stationOID, string strDetails)
		{
			ExternalStopOperation_OID_Long(stationOID, strDetails);
		}

	    /// <summary>
	    /// Long-OID form, forwarded through the void reliable-call helper.
	    /// </summary>
	    public void ExternalStopOperation_OID_Long(long stationOID, string strDetails)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    EndpointCache.DoReliableCallVoidFactory(_instanceId, proxyToService.ExternalStopOperation_OID_Long, stationOID, strDetails, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:ExternalStopOperation_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		#region Additional V6 Methods

		/// <summary>
		/// The out values are filled by DoReliableCallOutFactory. If the call throws, the caller
		/// gets the exception and never sees the out values.
		/// </summary>
		public DownloadResult DownloadIC2(string strProductionScheduleName, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallOutFactory(_instanceId, proxyToService.DownloadIC2, strProductionScheduleName, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:DownloadIC2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public DownloadResult DownloadIC2_OID(int productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
		{
			// The result's range is checked without a null-conditional operator, so a null result
			// from the service ends in a NullReferenceException instead of being returned.
			var result = DownloadIC2_OID_Long(productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders);
			CheckOidRange(result.MaxOIDInfo);
			return result;
		}
	    /// <summary>
	    /// Long-OID form with the same out parameters, forwarded without a range check.
	    /// </summary>
	    public DownloadResult DownloadIC2_OID_Long(long productionScheduleOID, int nProductionScheduleElementIndex, string productionScheduleElementId, ConveyorLanes nLanes, IntegrityCheckMode ICMode, IntegrityCheckModeForRepartitioning ICRepMode, DownloadProcessingOptions options, bool addMissingComponents, UpdateModeComponentLibrary missingFeedersMode, out MissingComponents missingComponents, out List<MissingFeeder> missingFeeders)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallOutFactory(_instanceId, proxyToService.DownloadIC2_OID_Long, productionScheduleOID, nProductionScheduleElementIndex, productionScheduleElementId, nLanes, ICMode, ICRepMode, options, addMissingComponents, missingFeedersMode, out missingComponents, out missingFeeders, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:DownloadIC2_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Status for one station of a line, selected by its int index.
		/// </summary>
		public LineControlLineStatus GetLineStatusForStation(string lineName, int stationIndex)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetLineStatusForStation, lineName, stationIndex, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the line OID and delegates. The station index stays int.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public LineControlLineStatus GetLineStatusForStationOID(int lineOID, int stationIndex)
		{
			return GetLineStatusForStationOID_Long(lineOID, stationIndex);
		}

	    public LineControlLineStatus GetLineStatusForStationOID_Long(long lineOID, int stationIndex)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetLineStatusForStationOID_Long, lineOID, stationIndex, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:GetLineStatusForStationOID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Request-object overload. It forwards the whole request without reading any of its
		/// fields.
		/// </summary>
		public LineControlLineStatus GetLineStatusForStation(GetLineStatusForStationRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.GetLineStatusForStation, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:GetLineStatusForStation(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Request-object overload. It returns a StopLineResult where the string overload returns a
		/// bool.
		/// </summary>
		public StopLineResult StopLine(StopLineRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.StopLine, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:StopLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Request-object counterpart to ContinueLine(string), returning a ContinueLineResult.
		/// </summary>
		public ContinueLineResult ContinueLine(ContinueLineRequest request)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.ContinueLine, request, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:ContinueLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the station OID and delegates. The lanes and details are passed unchanged.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool BlockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
		{
			return BlockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
		}
	    public bool BlockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.BlockStationConveyor_OID_Long, stationOID, nLanes, strDetails, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:BlockStationConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Path-based form. The station is addressed by the stationPath string, not by an OID.
		/// </summary>
		public bool BlockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.BlockStationConveyor, stationPath, nLanes, strDetails, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:BlockStationConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the station OID and delegates to UnblockStationConveyor_OID_Long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool UnblockStationConveyor_OID(int stationOID, ConveyorLanes nLanes, string strDetails)
		{
			return UnblockStationConveyor_OID_Long(stationOID, nLanes, strDetails);
		}
	    public bool UnblockStationConveyor_OID_Long(long stationOID, ConveyorLanes nLanes, string strDetails)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.UnblockStationConveyor_OID_Long, stationOID, nLanes, strDetails, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:UnblockStationConveyor_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Path-based counterpart of BlockStationConveyor.
		/// </summary>
		public bool UnblockStationConveyor(string stationPath, ConveyorLanes nLanes, string strDetails)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.UnblockStationConveyor, stationPath, nLanes, strDetails, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:UnblockStationConveyor(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Both flags come back as out values through DoReliableCallVoidOutFactory. If an exception
		/// propagates, the caller never reads them.
		/// </summary>
		public void IsStationConveyorBlocked(string stationPath, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxyToService.IsStationConveyorBlocked, stationPath, out rightConveyorBlocked, out leftConveyorBlocked, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:IsStationConveyorBlocked(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widens the OID and delegates. The out values are passed straight through.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public void IsStationConveyorBlocked_OID(int stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
		{
			IsStationConveyorBlocked_OID_Long(stationOID, out rightConveyorBlocked, out leftConveyorBlocked);
		}

	    public void IsStationConveyorBlocked_OID_Long(long stationOID, out bool rightConveyorBlocked, out bool leftConveyorBlocked)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    EndpointCache.DoReliableCallVoidOutFactory(_instanceId, proxyToService.IsStationConveyorBlocked_OID_Long, stationOID, out rightConveyorBlocked, out leftConveyorBlocked, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:IsStationConveyorBlocked_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Widens the station OID and delegates to the long form below.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool IsStationConveyorBlockSupported_OID(int stationOID)
		{
			return IsStationConveyorBlockSupported_OID_Long(stationOID);
		}
	    public bool IsStationConveyorBlockSupported_OID_Long(long stationOID)
	    {
		    try
		    {
			    CheckDisposed();
			    var proxyToService = GetProxy();
			    return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.IsStationConveyorBlockSupported_OID_Long, stationOID, _factory);
		    }
		    catch (Exception ex)
		    {
			    Logger.DoLog("ILineControl:IsStationConveyorBlockSupported_OID(): Got exception!", Logger.LogLevel.Error, ex);
			    throw;
		    }
	    }

		/// <summary>
		/// Path-based check, forwarded with no caching of the answer.
		/// </summary>
		public bool IsStationConveyorBlockSupported(string stationPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxy();
				return EndpointCache.DoReliableCallFactory(_instanceId, proxyToService.IsStationConveyorBlockSupported, stationPath, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:IsStationConveyorBlockSupported(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion //Additional V6 Methods

		#region IConfigure Member

        /// <summary>
        /// Closes and clears the current channel so that the next GetProxy builds one from the new
        /// factory. An endpoint string that contains "/Reliable" requests a reliable binding. The
        /// internal factory gets the same endpoint string, with nothing added. The timer keeps
        /// running, and the cached database id, time zone and product version still hold the values
        /// from the previous endpoint.
        /// </summary>
        [Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
		public void Configure(string strEndpoint, string strBinding)
		{
			try
			{
				CheckDisposed();

				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;

				// A plain substring test: any endpoint whose text contains "/Reliable" anywhere
				// counts as reliable.
				var reliable = strEndpoint.Contains("/Reliable");
				var binding = ProxyEndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding, reliable);
				_factory = new ChannelFactory<ILineControl>(binding, strEndpoint);
				_factoryInternal = new ChannelFactory<ILineControlInternal>(binding, strEndpoint);
			}
			catch (Exception ex)
			{
				Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Only the main factory is replaced and the main channel is closed. _factoryInternal and
        /// _proxyInternal keep their previous values.
        /// </summary>
        [Obsolete("Com clients are no more supported, please use the constructor overload to configure this class")]
		public void Configure(string strEndpoinConfigurationName)
		{
			try
			{
				CheckDisposed();

				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;

				_factory = new ChannelFactory<ILineControl>(strEndpoinConfigurationName);
			}
			catch (Exception ex)
			{
				Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Throws when disposed. Otherwise it returns an empty string when no factory exists,
		/// instead of throwing.
		/// </summary>
		public string EndpointAddress
		{
			get 
			{
				CheckDisposed();
				if(_factory!=null)
				{
					return _factory.Endpoint.Address.ToString();
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Plain stored value. Nothing in this class reads it.
		/// </summary>
		public String SubscriptionManagerEndpoint
		{
			get;
			set;
		}

		#endregion of IConfigure Member


		#region Internal Methods

		/// <summary>
		/// Goes through the internal contract channel from GetProxyLCInternal, so it needs
		/// _factoryInternal to be assigned.
		/// </summary>
		internal void TestUpdateSetupFromLine(string setupFullPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxyLCInternal();
				EndpointCache.DoReliableCallVoidFactory(_instanceId, proxyToService.TestUpdateSetupFromLine, setupFullPath, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:TestUpdateSetupFromLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Also uses the internal channel. The full line path is passed as given, and the void
		/// helper reports failure only through an exception.
		/// </summary>
		internal void RemoveLine(string lineFullPath)
		{
			try
			{
				CheckDisposed();
				var proxyToService = GetProxyLCInternal();
				EndpointCache.DoReliableCallVoidFactory(_instanceId, proxyToService.RemoveLine, lineFullPath, _factory);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ILineControl:RemoveLine(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
