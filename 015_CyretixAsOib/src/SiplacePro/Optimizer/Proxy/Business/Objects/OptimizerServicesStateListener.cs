using System;
using System.Timers;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	/// <summary>
	/// The Optimizer Services State Listener (OSSL) listens to the Optimizer state.
	/// It is used as browser window to the optimizer state within the current environment.
	/// It needs an environment
	/// related instance of ISubscriptionManager - which can be hand over as endpoint
	/// string. If not given an endpoint string it will be retrieved from the applications config file.
	/// The most common way to use the OSSL is just to get notified when an optimization started or stopped
	/// within a certain environment. For this purpose you can easily put Optimizers into a List&lt;Optimizer&gt;
	/// or a Dictionary&lt;key,Optimizer&gt; and react with the optimizer events.
	/// </summary>
	public class OptimizerServicesStateListener : IDisposable
	{
		// add spare time for timer to the subscription as we renew the subscription several times
		// during the subscription lifetime
		public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1); // infinity for all realistic cases (within applications runtime)

		#region variables

		// the concrete Optimizer state notify handler of the service
		private ServiceHost _hostCallback;

		// for subscription and unsubscription and on event subscription removal
		private SubscribeResponse _optStartedSubscription;
		private SubscribeResponse _optStoppedSubscription;

		// auto renewal per interval
		private readonly Timer _timer;

		// disposed flag
		private volatile bool _disposed;

		#endregion

		public OptimizerServicesStateListener()
		{
			_timer = new Timer();
			_timer.Elapsed += RenewSubscriptionsTimerMethod;
		}

		~OptimizerServicesStateListener()
		{
			using (new Log4NetRuntimeContextScope("OptimizerServicesStateListener Finalizer"))
			{
				try
				{
					_disposed = true;
					_timer.Elapsed -= RenewSubscriptionsTimerMethod;
					StopListener();
				}
				catch (Exception ex)
				{
					Logger.DoLog(Logger.LogLevel.Warn, $"OptimizerServicesStateListener.Finalizer --> StopListener() got exception: {ex}");
				}
			}
		}

		public void Dispose()
		{
			using (new Log4NetRuntimeContextScope(nameof(Dispose)))
			{
				try
				{
					_disposed = true;
					_timer.Elapsed -= RenewSubscriptionsTimerMethod;
					StopListener();
				}
				catch (Exception ex)
				{
					Logger.DoLog(Logger.LogLevel.Warn, $"OptimizerServicesStateListener.Finalizer --> StopListener() got exception: {ex}");
				}
				finally
				{
					GC.SuppressFinalize(this);
				}
			}
		}

		public string SubscriptionManagerEndpoint { get; set; }

		#region events

		public event OptimizerStartedEvent OptimizationStarted;
		public event OptimizerStoppedEvent OptimizationStopped;

        #endregion

		/// <summary>
		/// Initializes the OptimizerStateNotify Host if needed and subscribe for its ITC EventBroker.
		/// Furthermore it starts an internal timer to keep the subscription alive.
		/// </summary>
		public void StartListener()
		{
			StartListener(null);
		}

        /// <summary>
		/// Initializes the OptimizerStateNotify Host if needed and subscribe for its ITC EventBroker.
		/// Furthermore it starts an internal timer to keep the subscription alive.
		/// </summary>
		/// <param name="strEndpoint">Endpoint on which we listen to</param>
		public void StartListener(string strEndpoint)
		{
			StartListener(strEndpoint, null);
		}

		/// <summary>
		/// Initializes the OptimizerStateNotify Host if needed and subscribe for its ITC EventBroker.
		/// Furthermore it starts an internal timer to keep the subscription alive.
		/// </summary>
		/// <param name="strEndpoint">Endpoint on which we listen to</param>
		/// <param name="parameters">Security parameters to use (if null uses the values from app.config)</param>
		public void StartListener(string strEndpoint, ServiceSecurityParameters parameters)
		{
			using (new Log4NetRuntimeContextScope(nameof(StartListener)))
			{
			    // A non-null started subscription means the listener is already running, so a
			    // second start call is a no-op rather than a second subscription.
			    if (_optStartedSubscription != null)
			    {
			        return;
                }
                
                ISubscriptionManager mgr = null;
				try
				{
					// initialize service host if required
					if (_hostCallback == null)
					{
                        // instantiate it 
						OptimizerStateNotify notifier = new OptimizerStateNotify(this);
						// The host wraps this single notifier instance, so every callback from the
						// service lands on this listener and raises its events.
						_hostCallback = new ServiceHost(notifier);

						// get default notify endpoint if not provided
						if (strEndpoint == null && !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
						{
							// An explicit endpoint always wins; the configured base is only used
							// when the caller passed null.
							strEndpoint = ProxyEndpointHelper.OptCallbackEndpointBase + @"/OptimizerStateNotify";
						}

					    // get parameters
						if (parameters == null)
						{
							parameters = ProxyEndpointHelper.CallbackSecurityParameters;
						}

						// With neither an explicit endpoint nor a configured base, no endpoint is
						// added here and the host is opened with whatever its configuration
						// supplies.
						if (strEndpoint != null || !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
						{
							// set host parameters
							BindingParameters bp = new BindingParameters(strEndpoint) { IsBindingForClient = false };

						    // configure certificate related items to encrypt the entire binding (transport layer security)
						    if (parameters.UseCertificate)
						    {
						        bp.CertificateCommonName = parameters.CertificateCommonName;
						    }

						    // create binding
						    System.ServiceModel.Channels.Binding binding = EndpointHelper.CreateBindingFromParameters(bp);

							// add endpoints
							_hostCallback.Description.Endpoints.Clear();
							// A fresh GUID is appended so that several listeners in one process or
							// machine get distinct callback addresses and do not collide on the
							// same port.
							strEndpoint = EndpointHelper.AdjustEndpointTcpPortSharing(strEndpoint + @"\" + Guid.NewGuid());
							// Both contracts share one binding and one address, so a single
							// NotifyTo address serves both subscriptions.
							_hostCallback.AddServiceEndpoint(typeof(IOptimizerStarted), binding, strEndpoint);
							_hostCallback.AddServiceEndpoint(typeof(IOptimizerStopped), binding, strEndpoint);

							// configure certificate
						    if (parameters.UseCertificate)
						    {
						        _hostCallback.Credentials.ServiceCertificate.SetCertificate(
						            parameters.CertificateStoreLocation,
						            parameters.CertificateStoreName,
						            parameters.CertificateFindType,
									parameters.CertificateValue);
                            }
						}

						// open service
						EndpointHelper.OpenServiceHost(_hostCallback, true);
					}

					SubscribeRequest reqStarted = new SubscribeRequest { SubscriptionTopic = "OIB:Optimization:OptimizationStarted" };
					reqStarted.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
					// Endpoint 0 is the callback address; this relies on the endpoints being
					// cleared and added just above, or on the configuration giving at least one.
					reqStarted.Subscribe.Delivery.NotifyTo = _hostCallback.Description.Endpoints[0].Address;
					// Expiry is sent in UTC so the broker compares it independently of this
					// machine's time zone.
					reqStarted.Subscribe.Expires = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires(DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime());

					SubscribeRequest reqStopped = new SubscribeRequest { SubscriptionTopic = "OIB:Optimization:OptimizationStopped" };
					reqStopped.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
					reqStopped.Subscribe.Delivery.NotifyTo = _hostCallback.Description.Endpoints[0].Address;
					reqStopped.Subscribe.Expires = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires(DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime());

					// flag security
					if (parameters.UseCertificate)
					{
						reqStarted.Subscribe.Delivery.IsSecure = true;
						reqStopped.Subscribe.Delivery.IsSecure = true;
					}

					// subscribe
					mgr = GetNewEventingChannel();
					_optStartedSubscription = mgr.Subscribe(reqStarted);
					_optStoppedSubscription = mgr.Subscribe(reqStopped);

					// start timer to trigger auto-renewal
					_timer.Interval = SubscriptionTimeout.TotalMilliseconds / 4;
					_timer.Enabled = true;
				}
				catch
				{
					// remove a subscription already made and reset the state, so a later
					// StartListener subscribes again
					if (_optStartedSubscription != null && mgr != null)
					{
						try
						{
							mgr.Unsubscribe(new UnsubscribeRequest
							{
								Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier,
								SubscriptionTopic = "OIB:Optimization:OptimizationStarted"
							});
						}
						catch (Exception ex)
						{
							Logger.DoLog(Logger.LogLevel.Warn, $"StartListener unsubscribe got exception: {ex}");
						}
					}
					_optStartedSubscription = null;
					_optStoppedSubscription = null;

					// if we received negative response release service host
					EndpointHelper.CloseServiceHost(_hostCallback, TimeSpan.FromSeconds(2), true);
					_hostCallback = null;
					// On any failure the host is closed so a later StartListener call rebuilds it
					// instead of reusing a half-configured one.
					throw;
				}
				finally
				{
					// The manager channel is only needed for the subscribe calls and is closed
					// whether or not they succeeded.
					EndpointHelper.CloseChannel(mgr);
				}
			}
		}

		public void StopListener()
		{
			using (new Log4NetRuntimeContextScope(nameof(StopListener)))
			{
				// The stopped subscription is assumed to exist whenever the started one does,
				// because both are set together in StartListener.
				if (_optStartedSubscription != null)
				{
					ISubscriptionManager mgr = null;
					try
					{
						mgr = GetNewEventingChannel();
						UnsubscribeRequest unSubReqStarted = new UnsubscribeRequest
						{
							Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier,
							SubscriptionTopic = "OIB:Optimization:OptimizationStarted"
						};
						UnsubscribeRequest unSubReqStopped = new UnsubscribeRequest
						{
							Identifier = _optStoppedSubscription.Body.SubscriptionManager.Identifier,
							SubscriptionTopic = "OIB:Optimization:OptimizationStopped"
						};
						mgr.Unsubscribe(unSubReqStarted);
						mgr.Unsubscribe(unSubReqStopped);
					}
					finally
					{
						// forget subscription
						EndpointHelper.CloseServiceHost(_hostCallback, TimeSpan.FromSeconds(2), true);
						_hostCallback = null;
						// Cleared in finally so a failed unsubscribe still leaves the listener
						// restartable; the service side may then keep the subscription until it
						// expires.
						_optStartedSubscription = null;
						_optStoppedSubscription = null;
						EndpointHelper.CloseChannel(mgr);
					}
				}
			}
		}

		internal void FireOptStartedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
		{
			try
			{
				// Handler exceptions are logged and swallowed so a faulty subscriber cannot fault
				// the service callback.
				OptimizationStarted?.Invoke(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireOptStartedEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

		internal void FireOptStoppedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
		{
			try
			{
				OptimizationStopped?.Invoke(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireOptStoppedEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}

        /// <summary>
		/// Renews the subscriptions to all event types regularly
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RenewSubscriptionsTimerMethod(object sender, ElapsedEventArgs e)
		{
			// Checked before entering the safe wrapper so a tick that races with Dispose does no
			// network work.
			if (_disposed) return;

			_timer.ExecuteTimerMethodSafeDisable(() =>
				{
					using (new Log4NetRuntimeContextScope("RenewSubscriptionsTimerMethod"))
					{
						try
						{
							if (_optStartedSubscription != null)
                                RenewInLoop(_optStartedSubscription);

                            if (_optStoppedSubscription != null)
                                RenewInLoop(_optStoppedSubscription);
                        }
						catch (Exception ex)
						{
							Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", ex);
						}
					}
				}, ref _disposed);
		}

		/// <summary>
		/// In case of renewal error retry try to renew the subscription within 5 minutes
		/// </summary>
		private void RenewInLoop(SubscribeResponse subscribe)
		{
			// Five attempts with a one-minute sleep after each of the first four failures, about
			// four minutes of retrying per subscription before giving up.
			int nCounter = 5;
			bool bResult = false;
			do
			{
				nCounter--;
				ISubscriptionManager mgr = null;
				// Guards the loop after the last attempt; without it a renewal that never succeeds
				// would loop forever.
				if (nCounter < 0) break;

				// The new expiry is computed per attempt so retries do not send an expiry already
				// shortened by the sleeps.
				Renew evRenew = new Renew { Expires = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires { Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime() } };
				RenewRequest renewRequest =
					new RenewRequest(subscribe.Body.SubscriptionManager.Identifier, evRenew,
					                 subscribe.Body.Subscription.Topic);
				try
				{
					mgr = GetNewEventingChannel();

					mgr.Renew(renewRequest);
					Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", renewRequest.Identifier.Value, evRenew.Expires.Value);

					bResult = true;
				}
				catch (Exception ex)
				{
					if (nCounter > 0)
					{
						Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
						// This sleep blocks the timer thread; the wrapper in the timer method
						// disables the timer, so ticks do not pile up meanwhile.
						System.Threading.Thread.Sleep(60 * 1000);
					}
					else
					{
						// we give up here as we retried several times
						Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
					}
				}
				finally
				{
					EndpointHelper.CloseChannel(mgr);
				}
			} while (!bResult);
		}

		private ISubscriptionManager GetNewEventingChannel()
		{
			// An explicitly set endpoint overrides the application setting; an empty value falls
			// through to config.
			var mgrEp = !string.IsNullOrEmpty(SubscriptionManagerEndpoint) ? SubscriptionManagerEndpoint : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies." + nameof(SubscriptionManagerEndpoint));

			ChannelFactory<ISubscriptionManager> factory =
                // if we have no endpoint use defaults from config
				string.IsNullOrEmpty(mgrEp) ? new ChannelFactory<ISubscriptionManager>("*") :
				EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(new BindingParameters(mgrEp) { ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters });

            // use user management if possible
		    UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(factory);

            // apply default behaviors
		    EndpointHelper.ApplyDefaultBehaviors(factory);
		    var channel = factory.CreateChannel();

			return channel;
		}
	}
}
