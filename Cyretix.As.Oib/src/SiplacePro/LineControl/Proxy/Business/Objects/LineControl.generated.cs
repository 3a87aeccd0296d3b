namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
	using Cyretix.As.Oib.Common.DataContracts;
	using System.ServiceModel;
	using System;
	using Cyretix.As.Oib.UserManagement.ClientServices;
	using Cyretix.As.Oib.UserManagement.ClientServices.Services;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Proxy.Utilities;
	using Cyretix.As.Oib.Common.Proxy.Parameters;
	using Cyretix.As.Oib.Common.Utilities;
	using Contracts;
	using Contracts.Data;
	using Contracts.Faults;
	using Interfaces;
	using Contracts.Service;
	using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

	/// <summary>
	/// Defines the business object for LineControl.
	/// </summary>
	public partial class LineControl : ILineControl, IConfigure, IDisposable
	{
	    /// <summary>
	    /// Is the underlying service reachable?
	    /// </summary>
	    public bool ServiceAlive { get; private set; }

		/// <summary>
		/// The download event listener is created lazily on first access and holds a reference back
		/// to this proxy.
		/// </summary>
		private DownloadEventListener _downloadEventListener;
		public DownloadEventListener DownloadEventListener
		{
			// The null-coalescing assignment is not synchronized. Concurrent first accesses could
			// each create a listener, and only the one stored last would be disposed.
			get { return _downloadEventListener ?? (_downloadEventListener = new DownloadEventListener(this)); }
		}

		/// <summary>
		/// This stores the client certificate lookup in static settings on ProxyEndpointHelper, so
		/// it affects every proxy created afterwards in the process, not only this one. Call it
		/// before constructing LineControl.
		/// </summary>
		public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
		                                                         System.Security.Cryptography.X509Certificates.X509FindType findType,
		                                                         System.Security.Cryptography.X509Certificates.StoreName storeName,
		                                                         string findValue)
		{
			ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
			ProxyEndpointHelper.ClientCertificateX509FindType = findType;
			ProxyEndpointHelper.ClientCertificateStoreName = storeName;
			ProxyEndpointHelper.ClientCertificateValue = findValue;
		}
		
		/// <summary>
		/// Is the underlying service reachable? This method can change the ServiceAlive property.
		/// </summary>
		public bool IsServiceAlive()
		{
#pragma warning disable SA1305
			// The outcome is read from ServiceAlive rather than from the return value.
			// InternalCallCheckAlive sets the flag to true on success, and the catch clears it on
			// failure.
			try
			{
				InternalCallCheckAlive();
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Info, "InternalCallCheckAlive got exception: " + ex);
				// The unreachable event fires only on the transition from alive to not alive, so
				// repeated failures do not raise it again.
				if (ServiceAlive) FireServiceUnreachableEvent(ex.ToString());
				ServiceAlive = false;
			}
#pragma warning restore SA1305

			return ServiceAlive;
		}

		/// <summary>
		/// Converts a time stamp of the current adapter time zone to a local proxy time stamp.
		/// </summary>
		/// <param name="serverTime"> The server time.</param>
		public DateTime ToLocalProxyTime(DateTime serverTime)
		{
			DateTime retVal;
			try
			{
				CheckDisposed();

				// There is no lock here, so two threads that convert at the same time may both
				// fetch and assign the zone. The values they assign come from the same call.
				if (_adapterTimeZone == null)
				{
					// The adapter time zone is fetched from the service once and then cached for
					// the lifetime of the proxy. Both ToLocalProxyTime and ToUtcTime fill the same
					// cache, so the first conversion pays for the remote call.
					_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
				}
				// The server time is rebuilt as Unspecified so that ConvertTime reads it as a time
				// in _adapterTimeZone, whatever Kind the caller passed. Without this, a Local or
				// Utc stamp would make ConvertTime reject the source zone or read the ticks in the
				// wrong zone.
				retVal = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
				Logger.DoLog("LineControl:ToLocalProxyTime() returning " + retVal.ToString());
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineControl:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return retVal;
		}

		/// <summary>
		/// Converts a time stamp of the current adapter time zone to a UTC time stamp.
		/// </summary>
		/// <param name="serverTime"> The server time.</param>
		public DateTime ToUtcTime(DateTime serverTime)
		{
			DateTime retVal;
			try
			{
				CheckDisposed();

				if (_adapterTimeZone == null)
				{
					_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
				}
				// The conversion goes from the adapter zone to local time first and then from
				// local time to UTC. For example, 12:00 in a UTC+2 adapter zone becomes 11:00 on a
				// UTC+1 machine, which is 10:00 UTC.
				retVal =
					TimeZoneInfo.ConvertTimeToUtc(
						TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone,
						                         TimeZoneInfo.Local));
				Logger.DoLog("LineControl:ToUtcTime() returning " + retVal.ToString());
			}
			catch (Exception ex)
			{
				Logger.DoLog("LineControl:ToUtcTime(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return retVal;
		}

		#region private
		/// <summary>
		/// Returns a string which describes this object.
		/// This method is most useful to get info about this proxy to add 
		/// it to exception messages.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder resultBuilder = new System.Text.StringBuilder();
			try
			{
				// ReSharper disable ConditionalAccessQualifierIsNonNullableAccordingToAPIContract
				resultBuilder.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
				// ReSharper restore ConditionalAccessQualifierIsNonNullableAccordingToAPIContract
				resultBuilder.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
				resultBuilder.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
				resultBuilder.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				resultBuilder.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
				resultBuilder.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", ((_sync != null) && MarshalEventsToSessionCreatorThread));
				resultBuilder.AppendFormatSafe("WorkerProcessId: {0}, ", _serviceProcessId);
				resultBuilder.AppendFormatSafe("IsServiceAlive: {0}, ", ServiceAlive);
				resultBuilder.AppendFormatSafe("IsDisposed: {0}, ", _disposed);
			}
			catch { /* ignore */ }
			return resultBuilder.ToString();
		}

		/// <summary>
		/// The proxy starts out as alive. This means the first failed probe raises
		/// ServiceUnreachable, and a first successful probe does not raise ServiceReconnect.
		/// </summary>
		private void StartCheckAliveTimer()
		{
			ServiceAlive = true;
			// The check interval comes from EndpointHelper.CheckAliveFrequency and is read once,
			// when the timer starts.
			_timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
			// This runs one probe synchronously on the constructing thread, so ServiceAlive
			// reflects a real call before the constructor returns.
			timerCheckAlive_OnElapsed(null, null);
		}

        private void timerCheckAlive_OnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed can still fire after Dispose has run, so a disposed instance must not touch
            // the channel.
            if (_disposed) return; // return early, nothing to do here

            // ExecuteTimerMethodSafeEnable is given _checkAliveImplemented by reference, so a
            // probe that turns the flag off can take effect on further timer runs.
            _timerCheckAlive.ExecuteTimerMethodSafeEnable(() =>
                {
					try
					{
						InternalCallCheckAlive();
					}
					catch (Exception ex)
					{
						Logger.DoLog(Logger.LogLevel.Warn, "LineControl {0} CheckAlive() got exception: {1}", this, ex);
						if (ServiceAlive) FireServiceUnreachableEvent(ex.ToString());
						ServiceAlive = false;
					}
				}
                , ref _checkAliveImplemented);
        }

		/// <summary>
		/// Calls CheckAlive on the line service and returns the process id it reports,
		/// or -1 if the service does not support the call.
		/// </summary>
		private int InternalCallCheckAlive()
		{
			// -1 stays the result when the service rejects CheckAlive as an unsupported action.
			int retVal = -1;
			bool serviceAlive;

			// This lock serializes probes from the timer, from IsServiceAlive and from CheckAlive,
			// so the alive transitions and process id updates cannot interleave.
			lock (_connectionCheckLock)
			{
				// The previous state is captured so that a reconnect event is raised only on a
				// change from not alive to alive.
				serviceAlive = ServiceAlive;
				try
				{
					var proxy = GetProxy();
					retVal = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckAlive, _factory);
				}
				catch (ActionNotSupportedException)
				{
					// Service does not implement this method!
					// Disable support of check alive.
					EndpointHelper.CloseChannel(_proxy);
					// The channel is closed and dropped so that the next GetProxy builds a new
					// one.
					_proxy = null;
					// After this, the public CheckAlive returns -1 without calling the service.
					_checkAliveImplemented = false;
					
					Logger.DoLog("LineControl.CheckAlive(), got ActionNotSupportedException, disabling CheckAlive calls now...");
				}

				if (_serviceProcessId != retVal && _serviceProcessId != -1)
				{
					Logger.DoLog(Logger.LogLevel.Info,
						(_serviceProcessId != -1)
						? string.Format("LineControl.CheckAlive() got new Service ProcessId {0}, old process id: {1}, service was restarted: {2}", retVal, _serviceProcessId, this)
						: string.Format("LineControl.CheckAlive() got Service ProcessId {0}: {1}", retVal, this));
				}

				// The stored process id is replaced on every probe, including with -1.
				_serviceProcessId = retVal;

				// Any probe that gets this far counts as alive, including one where CheckAlive is
				// not supported. Exceptions other than ActionNotSupportedException leave the lock
				// and skip this line.
				ServiceAlive = true;
			}
			// Raised after the lock is released, so a handler sent to a thread waiting on this
			// lock cannot hang both.
			if (!serviceAlive) FireServiceReconnectEvent("");
			return retVal;
		}

		private string InternalGetDatabaseId()
		{
			var proxy = GetProxy();
			// The property is looked up by name through reflection. Renaming DatabaseId on
			// ILineControl makes GetProperty return null here.
			var prop = typeof(ILineControl).GetProperty("DatabaseId");
			return EndpointCache.DoReliableCallGetterFactory<string, ILineControl>(_instanceId, proxy, prop, _factory);
		}

		private OIDInfo InternalGetMaxOidInfo()
		{
			var proxy = GetProxy();
			var prop = typeof(ILineControl).GetProperty("MaxOIDInfo");
			return EndpointCache.DoReliableCallGetterFactory<OIDInfo, ILineControl>(_instanceId, proxy, prop, _factory);
		}

		/// <summary>
		/// Gets the proxy to LC.
		/// </summary>
		private ILineControl GetProxy()
		{
			// The first argument is passed as true on every call. _proxy is updated through ref,
			// so the cached channel may be replaced inside this call.
			ILineControl retVal = EndpointHelper.GetProxyToService(true, _factory, ref _proxy);

			if (retVal != null) return retVal;
			// A null proxy means no usable endpoint configuration, so this reports a configuration
			// error rather than a communication error.
			throw new System.Configuration.ConfigurationErrorsException(
				"Cannot create Line Control proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
		}

		private ILineControlInternal GetProxyLCInternal()
		{
			ILineControlInternal retVal = EndpointHelper.GetProxyToService(true, _factoryInternal, ref _proxyInternal);

			if (retVal != null) return retVal;
			throw new System.Configuration.ConfigurationErrorsException(
				"Cannot create Line Control proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
		}

		/// <summary>
		/// Checks for disposed object
		/// </summary>
		private void CheckDisposed()
		{
			// Public members call this first, so a disposed instance throws before any channel is
			// created.
			if (_disposed) throw new System.ObjectDisposedException("LineControl");
		}

        /// <summary>
        /// Raise the service unreachable event
        /// </summary>
        internal void FireServiceUnreachableEvent(string strComment)
		{
			try
			{
				if (ServiceUnreachable != null)
				{
					// Handlers run synchronously on the captured SynchronizationContext only when
					// one existed at construction and marshalling is left on. Otherwise they run
					// on the probing thread, which may be a timer thread.
					if ((_sync != null) && MarshalEventsToSessionCreatorThread)
						_sync.Send(m => ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment), null);
					else
						ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
				}
			}
			catch (Exception ex)
			{
				// Exceptions thrown by handlers are logged and swallowed, so a faulty subscriber
				// cannot stop the probe loop.
				Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}
		
        /// <summary>
        /// Raise the service reconnect event
        /// </summary>
        internal void FireServiceReconnectEvent(string strComment)
		{
			try
			{
				if (ServiceReconnect != null)
				{
					if ((_sync != null) && MarshalEventsToSessionCreatorThread)
						_sync.Send(m => ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment), null);
					else
						ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}
		
		public void Dispose()
		{
			// The flag is set first so that a timer callback already in flight returns early.
			_disposed = true;
			// The finalizer is suppressed before cleanup. If cleanup then fails, the finalizer
			// will not run it again.
			GC.SuppressFinalize(this);

			try
			{
				if (_timerCheckAlive != null)
				{
					// The timer is disabled before the handler is detached, which stops new ticks
					// before the subscription is removed.
					_timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
				}
				EndpointHelper.CloseChannel(_proxy);
				_proxy = null;
				_downloadEventListener?.Dispose();
			}
			catch (Exception e)
			{
				Logger.DoLog(Logger.LogLevel.Error, "LineControl.Dispose() got exception: " + e);
			}
		}

		/// <summary>
		/// Checks if the new OID is high enough to be of type long. 
		/// If so, we can't keep on using the method.
		/// Throws NotSupportedException if high enough, else does nothing.
		/// </summary>
		private void CheckOidRange(OIDInfo oidInfo)
		{
			if (oidInfo != null)
			{
				if (oidInfo.HighestOID > oidInfo.MaxOidIntCount)
					throw new NotSupportedException(string.Format("Please use the new overloaded method which uses OID of type long. The current OID range ({0}) is bigger than {1}.", oidInfo.HighestOID, oidInfo.MaxOidIntCount));
			}
		}
		#endregion

		/// <summary>
		/// The LC service is unreachable
		/// </summary>
		public event ServiceUnreachableEvent ServiceUnreachable;
		/// <summary>
		/// The LC service has reconnected after a disconnect.
		/// </summary>
		public event ServiceReconnectEvent ServiceReconnect;

		/// <summary>
		/// The finalizer repeats the Dispose cleanup for instances that were never disposed, and
		/// ignores every error. It does not set _disposed.
		/// </summary>
		~LineControl()
		{
		    try
		    {
		        System.Timers.Timer timerCheckAlive = _timerCheckAlive;
		        if (timerCheckAlive != null)
		        {
		            timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
		            timerCheckAlive.Enabled = false;
		        }
		        EndpointHelper.CloseChannel(_proxy);
				_downloadEventListener?.Dispose();
		    }
		    catch
		    {
		        /* ignore */
		    }
		}

	}
}
