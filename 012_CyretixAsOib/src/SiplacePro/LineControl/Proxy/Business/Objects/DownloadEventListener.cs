/*
 * Subscribes to the recipe-download WS-Eventing topic, and optionally the setup-download topic, at
 * a subscription manager, and turns the pushed notifications into .NET events. For each topic, the
 * private StartListener starts a callback host, sends a push-mode subscribe request to that host's
 * URI, and keeps the response, the host id and the URI in the fields for that topic.
 * FireDownloadEvent and FireSetupDownloadEvent pass a notification to every attached handler,
 * optionally through SynchronizationContext.Send to the creator's context. A timer renews each
 * live subscription every quarter of SubscriptionTimeout. StopListener, Dispose and the finalizer
 * unsubscribe and reset that per-topic state.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Timer = System.Timers.Timer;


namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
   /// <summary>
   /// This class provides a subscription to the OIB:LineControl:Download event
   /// and a DownloadEvent for convenient notification when this event occurs.
   /// </summary>
   public class DownloadEventListener  : Interfaces.IDownloadEventListener
   {
        #region Internal interface

        /// <summary>
        /// Owning line control. Its SubscriptionManagerEndpoint chooses the eventing address in
        /// GetNewEventingChannel, and its InitializeDownloadEventSender is called after each
        /// successful subscribe.
        /// </summary>
        private readonly LineControl _lineControl;

        /// <summary>
        /// Renewal timer, raised on a thread-pool thread. StartListener sets its interval to a
        /// quarter of SubscriptionTimeout, so the default of one day gives 21,600,000 ms, or six
        /// hours.
        /// </summary>
        private readonly Timer _timer;

        /// <summary>
        /// Volatile so the timer thread sees the flag set by Dispose or the finalizer. The finally
        /// block of RenewSubscriptionsTimerMethod reads it to decide whether to enable the timer
        /// again.
        /// </summary>
        private volatile bool _disposed;

        /// <summary>
        /// Subscribe responses for the two topics; null means not subscribed. Their identifier and
        /// topic are reused for every renew and unsubscribe request.
        /// </summary>
        private SubscribeResponse _recipeDownloadSubscription;
        private SubscribeResponse _setupDownloadSubscription;

        /// <summary>
        /// Captured on the constructing thread. When that thread has no context this is null, and
        /// handlers run on whichever thread delivered the notification.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        /// <summary>
        /// Callback host ids from ThreadedCallbackHost.StartCallback, with -1 meaning no host is
        /// running for that topic. The URIs receive the host's address and go back to an empty
        /// string when the topic is stopped.
        /// </summary>
        private int _callbackThreadId = -1;
        private int _callbackThreadIdSetups = -1;
        private string _strUriRecipeEvents = string.Empty;
        private string _strUriSetupEvents = string.Empty;

        /// <summary>
        /// If true, the events are raised on the thread that created this listener
        /// (when that thread has a synchronization context).
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Creates a new instance of DownloadEventListener. Do not call this
        /// method directly, instead use
        ///    Line.CreateDownloadEventListener().
        /// </summary>
        /// <param name="lc">
        /// The owning line control.
        /// </param>
        internal DownloadEventListener(LineControl lc)
        {
            _lineControl = lc;
            // A new System.Timers.Timer starts disabled, so no renewal happens until StartListener
            // sets the interval and enables it.
            _timer = new Timer();
            _timer.Elapsed += RenewSubscriptionsTimerMethod;
        }

        /// <summary>
        /// This method overrides the 'object' base class to dispose
        /// the object on finalization.
        /// </summary>
        ~DownloadEventListener()
        {
            // Sets the flag first, so a timer callback already running will not enable the timer
            // again. Exceptions are logged rather than thrown, because an exception escaping a
            // finalizer ends the process.
            try
            {
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Finalizer --> StopListener() got exception: " + ex);
            }
        }

        #endregion Internal interface

        #region Members of IObjectWithCallbackEndpoint

        /// <summary>
        /// The callback endpoint that was passed to StartListener via the parameter strEndpoint.
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                return _strUriRecipeEvents;
            }
        }

        /// <summary>
        /// URI of the setup-download callback host. It stays empty unless StartListener was called
        /// with subscribeToSetupDownloads set to true.
        /// </summary>
        public string CallbackEndpointSetupDownload
        {
            get
            {
                return _strUriSetupEvents;
            }
        }

        #endregion Members of IObjectWithCallbackEndpoint

        #region Members of IDisposable

        /// <summary>
        /// This procedure closes down the subscription and
        /// suppresses gabrage collection. All managed code must be closed
        /// in the underlying object instance.
        /// </summary>
        public void Dispose()
        {
            // Does the same work as the finalizer, and calls GC.SuppressFinalize even when
            // StopListener failed, because that failure is caught and logged.
            try
            {
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Dispose --> StopListener() got exception: " + ex);
            }
            GC.SuppressFinalize(this); // collection may be suppressed.
        }

        #endregion Members of IDisposable

        #region Members of IDownloadEventListener

        /// <summary>
        /// Download passes names only. DownloadExtended and SetupDownloaded get each long OID cast
        /// to int, while the Long variants pass the values unchanged.
        /// </summary>
        public event DownloadEvent Download;
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event DownloadExtendedEvent DownloadExtended;
        public event DownloadExtendedLongEvent DownloadExtendedLong;

        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event SetupDownloadEvent SetupDownloaded;
        public event SetupDownloadLongEvent SetupDownloadedLong;

        /// <summary>
        /// These three overloads funnel into StartListener(bool, string). The defaults are no
        /// setup-download subscription and a null endpoint.
        /// </summary>
        public void StartListener()
        {
            StartListener((String)null);
        }

        public void StartListener(string strEndpoint)
        {
            StartListener(false, strEndpoint);
        }

        public void StartListener(bool subscribeToSetupDownloads)
        {
            StartListener(subscribeToSetupDownloads, null);
        }

        /// <summary>
        /// The recipe topic is subscribed first, so if it throws, the setup topic is not attempted.
        /// The finally block enables the timer even after a failure; the timer callback skips null
        /// subscriptions, so only topics that did subscribe get renewed. A repeated call leaves
        /// subscribed topics alone but does reset the interval.
        /// </summary>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint)
        {
            try
            {
                StartListener(strEndpoint, ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents, typeof(IDownload), "OIB:LineControl:Download");
                if (subscribeToSetupDownloads)
                {
                    StartListener(strEndpoint, ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents, typeof(ISetupDownload), "OIB:LineControl:SetupDownload");
                }
            }
            finally
            {
                _timer.Interval = SubscriptionTimeout.TotalMilliseconds / 4;
                _timer.Enabled = true;
            }
        }


        /// <summary>
        /// Each helper call does nothing if its subscription is null. The timer is left running
        /// here, and its later ticks find both subscriptions null and renew nothing.
        /// </summary>
        public void StopListener()
        {
            StopListener(ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents);
            StopListener(ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents);
        }


        /// <summary>
        /// Static, so one value is shared by every listener. It sets the expiry asked for on
        /// subscribe and renew, and a change reaches a listener's timer interval only at that
        /// listener's next StartListener call.
        /// </summary>
        public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1);

        #endregion Members of IDownloadEventListener

        /// <summary>
        /// Checks Download, DownloadExtended and DownloadExtendedLong in that order and invokes
        /// each one that has handlers. Send is synchronous, so this call blocks until each handler
        /// has finished on the target context. An exception from any handler is logged and skips
        /// the handlers after it.
        /// </summary>
        internal void FireDownloadEvent(string strServiceComputer, System.DateTime downloadTime, string lineName, string stationName, ConveyorLanes lanes, string jobName, string recipeName, string productionScheduleName, string productionScheduleElementId, long nLineOID, long nStationOID, long nJobOID, long nRecipeOID, long nProductionScheduleOID)
        {
            try
            {
                if (Download != null)
                {
                    //add synchronization to the thread of the session creator
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        // The anonymous delegate captures the method parameters, so the ignored
                        // state argument of Send is passed as null.
                        SendOrPostCallback launchEvent = delegate(object state)
                        {
                            Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                     recipeName, productionScheduleName, productionScheduleElementId);
                        };
                        _synchronizationContext.Send(launchEvent, null);
                    }
                    else
                    {
                        Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                 recipeName, productionScheduleName, productionScheduleElementId);
                    }
                } 

                if (DownloadExtended != null)
                {
                    //add synchronization to the thread of the session creator
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback launchEvent = delegate(object state)
                        {
                            DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                     recipeName, productionScheduleName, productionScheduleElementId, (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                        };
                        _synchronizationContext.Send(launchEvent, null);
                    }
                    else
                    {
                        DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                 recipeName, productionScheduleName, productionScheduleElementId, (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                    }
                } 

                if (DownloadExtendedLong != null)
                {
                    //add synchronization to the thread of the session creator
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback launchEvent = delegate(object state)
                        {
                            DownloadExtendedLong(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                     recipeName, productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                        };
                        _synchronizationContext.Send(launchEvent, null);
                    }
                    else
                    {
                        DownloadExtendedLong(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                 recipeName, productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireDownloadEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Unpacks the report the same way for both events, so SetupDownloaded and
        /// SetupDownloadedLong receive identical paths and differ only in OID width. Handler
        /// exceptions are logged here and do not reach the caller.
        /// </summary>
        internal void FireSetupDownloadEvent(SetupDownloadReport report)
        {
            try
            {
                if (SetupDownloaded != null)
                {
                    //add synchronization to the thread of the session creator
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback launchEvent = delegate(object state)
                        {
                            SetupDownloaded(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                            (int)report.LineOID_Long, report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                            report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);
                        };
                        _synchronizationContext.Send(launchEvent, null);
                    }
                    else
                    {
                        SetupDownloaded(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                        (int)report.LineOID_Long, report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                        report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);
                    }
                }

                if (SetupDownloadedLong != null)
                {
                    //add synchronization to the thread of the session creator
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback launchEvent = delegate (object state)
                        {
                            SetupDownloadedLong(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                            report.LineOID_Long, report.FullyTypedDevicePath, report.DeviceOID_Long,
                                            report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);
                        };
                        _synchronizationContext.Send(launchEvent, null);
                    }
                    else
                    {
                        SetupDownloadedLong(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                        report.LineOID_Long, report.FullyTypedDevicePath, report.DeviceOID_Long,
                                        report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSetupDownloadEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        private void RenewSubscriptionsTimerMethod(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disabling the timer first stops overlapping ticks, since one renewal can sleep
                // up to four minutes per subscription, eight in all when both topics keep failing.
                _timer.Enabled = false;
                if(_recipeDownloadSubscription != null)
                {
                    RenewInLoop(_recipeDownloadSubscription);
                }
                if (_setupDownloadSubscription != null)
                {
                    RenewInLoop(_setupDownloadSubscription);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", ex);
            }
            finally
            {
                // Enables the timer again whether renewal succeeded or not, unless Dispose or the
                // finalizer has already run.
                _timer.Enabled = !_disposed;
            }
        }

        /// <summary>
        /// Never throws on renew failure. With tries starting at 5 and decremented before each
        /// attempt, there are at most five attempts. It sleeps one minute after each of the first
        /// four failures, logs an error after the fifth, and leaves the loop when tries drops to
        /// -1.
        /// </summary>
        private void RenewInLoop(SubscribeResponse subscribe)
        {
            int tries = 5;
            bool bDone = false;
            do
            {
                tries--;
                if (tries < 0)
                {
                    break;
                }

                // The expiry is computed again on every attempt, so a retry a minute later still
                // asks for a full SubscriptionTimeout from that moment. Local time is converted to
                // UTC.
                Renew renew = new Renew {Expires = new Expires {Value = (DateTime.Now + SubscriptionTimeout).ToUniversalTime()}};
                RenewRequest request = new RenewRequest(subscribe.Body.SubscriptionManager.Identifier, renew, subscribe.Body.Subscription.Topic);
                try
                {
                    // Each attempt builds a fresh channel through GetNewEventingChannel, so a
                    // faulted channel from a failed try is not reused.
                    GetNewEventingChannel().Renew(request);
                    Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", request.Identifier.Value, renew.Expires.Value);
                    bDone = true;
                }
                catch (Exception ex)
                {
                    if (tries > 0)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                        Thread.Sleep(60 * 1000); //1 minute
                    }
                    else
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                    }
                }
            } while (!bDone);
        }

        private void StartListener(string strEndpoint, ref SubscribeResponse subscription, ref int callBackThreadId, ref string callbackUri, Type interfaceType, string topic)
        {
            ISubscriptionManager sm = null;
            try
            {
                if (subscription == null)
                {
                    if (callBackThreadId == -1)
                    {
                        if (strEndpoint == string.Empty) strEndpoint = null;
                        if (strEndpoint == null && !string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                        {
                            strEndpoint = ProxyEndpointHelper.CallbackEndpointBase + "/DownloadReceiver";
                        }
                        if (strEndpoint != null || !string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                        {
                            strEndpoint += "/" + Guid.NewGuid();
                        }
                        DownloadNotify downloadNotify = new DownloadNotify(this);
                        callBackThreadId = ThreadedCallbackHost.StartCallback(strEndpoint, downloadNotify, interfaceType, false, out callbackUri);
                    }

                    SubscribeRequest request = new SubscribeRequest { SubscriptionTopic = topic };
                    // Push delivery to the callback URI returned by StartCallback, with an expiry
                    // of UtcNow plus SubscriptionTimeout.
                    request.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    request.Subscribe.Delivery.NotifyTo = new EndpointAddress(callbackUri);
                    request.Subscribe.Expires = new Expires(DateTime.UtcNow + SubscriptionTimeout);
                    sm = GetNewEventingChannel();
                    subscription = sm.Subscribe(request);

                    // Runs after every successful subscribe, so it runs twice when both topics are
                    // started.
                    _lineControl.InitializeDownloadEventSender();
                }
            }
            catch
            {
                // Stops a host started for this topic when subscribing fails, and resets its id to
                // -1 so a later call starts fresh. The subscription stays null and the exception
                // is rethrown to the public StartListener.
                if (callBackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(callBackThreadId);
                    callBackThreadId = -1;
                }
                throw;
            }
            finally
            {
                // Runs on success and on failure; sm is still null if the failure came before the
                // channel was created.
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
            }
        }

        /// <summary>
        /// An unsubscribe failure is only logged. The finally block always stops the callback host,
        /// clears the subscription and empties the URI, so local state is reset even when the
        /// manager cannot be reached.
        /// </summary>
        private void StopListener(ref SubscribeResponse subscription, ref int callBackThreadId, ref string callbackUri)
        {
            ISubscriptionManager sm = null;
            if (subscription != null)
            {
                try
                {
                    sm = GetNewEventingChannel();
                    UnsubscribeRequest request = new UnsubscribeRequest
                                                 {
                                                     Identifier = subscription.Body.SubscriptionManager.Identifier,
                                                     SubscriptionTopic = subscription.Body.Subscription.Topic
                                                 };
                    sm.Unsubscribe(request);
                }
                catch(Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Got exception when subscribing {0}. Exception: {1}", subscription, ex);
                }
                finally
                {
                    if (callBackThreadId != -1)
                    {
                        ThreadedCallbackHost.StopCallback(callBackThreadId);
                        callBackThreadId = -1;
                    }
                    subscription = null;
                    Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
                    callbackUri = "";
                }
            }
        }

        /// <summary>
        /// Uses the line control's endpoint, then the app setting, and with neither it builds the
        /// factory from configuration with the name "*", which WCF resolves to a configured
        /// endpoint for the contract. For an explicit address, whether it contains "Reliable" is
        /// passed to CreateBindingFromEndpointString. A new factory is built on every call.
        /// </summary>
        private ISubscriptionManager GetNewEventingChannel()
        {
            string str = !string.IsNullOrEmpty(_lineControl.SubscriptionManagerEndpoint)
                ? _lineControl.SubscriptionManagerEndpoint
                : Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");
            ChannelFactory<ISubscriptionManager> crf;
            if (!string.IsNullOrEmpty(str))
            {
                crf = new ChannelFactory<ISubscriptionManager>(Cyretix.As.Oib.Common.Utilities.EndpointHelper.CreateBindingFromEndpointString(str, "", str.Contains("Reliable")), str);
            }
            else
            {
                crf = new ChannelFactory<ISubscriptionManager>("*");
            }
            Cyretix.As.Oib.Common.Utilities.EndpointHelper.ApplyDefaultBehaviors(crf);
            Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(crf.Endpoint);
            return crf.CreateChannel();
        }
   }
}
