/*
 * Subscribes to a WS-Eventing subscription manager for line download notifications and,
 * optionally, setup download notifications, and re-raises what arrives as .NET events. For each
 * kind of notification, StartListener first starts a callback host and then sends a push Subscribe
 * request. The subscription, the host id and the callback URI for each kind live in paired fields
 * that the private helpers take by ref. A timer then renews both subscriptions at a fraction of
 * SubscriptionTimeout, and subscribes again if the manager no longer knows one. StopListener,
 * Dispose and the finalizer unsubscribe and stop the hosts. Handlers run either on the thread that
 * called the constructor or directly on the callback thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    #region Used delegates

    /// <summary>
    /// Signature of the basic download event: names, lanes and the schedule element id, with no
    /// OIDs.
    /// </summary>
    public delegate void DownloadEvent(string strServiceComputer,
            DateTime downloadTime,
            string lineName,
            string stationName,
            ConveyorLanes lanes,
            string jobName,
            string recipeName,
            string productionScheduleName,
            string productionScheduleElementId);

        /// <summary>
        /// Receives the same OIDs as the long variant, narrowed to int by casts in
        /// FireDownloadEvent.
        /// </summary>
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public delegate void DownloadExtendedEvent(string strServiceComputer,
            DateTime downloadTime,
            string lineName,
            string stationName,
            ConveyorLanes lanes,
            string jobName,
            string recipeName,
            string productionScheduleName,
            string productionScheduleElementId,
            int lineOID,
            int stationOID,
            int jobOID,
            int recipeOID,
            int productionScheduleOID);

        /// <summary>
        /// Receives the OIDs unchanged as long values.
        /// </summary>
        public delegate void DownloadExtendedLongEvent(string strServiceComputer,
            DateTime downloadTime,
            string lineName,
            string stationName,
            ConveyorLanes lanes,
            string jobName,
            string recipeName,
            string productionScheduleName,
            string productionScheduleElementId,
            long lineOID,
            long stationOID,
            long jobOID,
            long recipeOID,
            long productionScheduleOID);

        /// <summary>
        /// Setup download signature whose OIDs are narrowed to int from the long values of the
        /// SetupDownloadReport.
        /// </summary>
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public delegate void SetupDownloadEvent(string strServiceComputer,
            DateTime downloadTime,
            string linePath,
            int lineOID,
            string devicePath,
            int deviceOID,
            string setupPath,
            int setupOID);

        /// <summary>
        /// Setup download signature that passes the report's long OIDs through unchanged.
        /// </summary>
        public delegate void SetupDownloadLongEvent(string strServiceComputer,
            DateTime downloadTime,
            string linePath,
            long lineOID,
            string devicePath,
            long deviceOID,
            string setupPath,
            long setupOID);

        #endregion

    /// <summary>
    /// One instance manages up to two subscriptions: line downloads always and setup downloads on
    /// request. Each has its own callback host and URI.
    /// </summary>
    public class DownloadEventListener : IDownloadEventListener, IDisposable
    {
        #region Private members

        /// <summary>
        /// Owning LineControl. It supplies the subscription manager endpoint, and
        /// InitializeDownloadEventSender is called on it after each successful Subscribe.
        /// </summary>
        private readonly LineControl _lineControl;
        /// <summary>
        /// Null means there is no recipe download subscription. The renew timer replaces it with
        /// the subscription the manager returns.
        /// </summary>
        private Subscription _recipeDownloadSubscription;
        private Subscription _setupDownloadSubscription;
        /// <summary>
        /// Captured on the constructing thread. When it is null, for example on a thread pool
        /// thread, handlers always run on the callback thread.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;
        /// <summary>
        /// -1 means no callback host is running for line downloads. Any other value is the id from
        /// ThreadedCallbackHost.StartCallback that is needed to stop it.
        /// </summary>
        private int _callbackThreadId = -1;
        private int _callbackThreadIdSetups = -1;
        /// <summary>
        /// Empty while not subscribed. Otherwise it holds the address that the callback host
        /// reported, returned by CallbackEndpoint.
        /// </summary>
        private string _strUriRecipeEvents = string.Empty;
        private string _strUriSetupEvents = string.Empty;
        /// <summary>
        /// System.Timers.Timer with the default AutoReset, so after StartListener enables it, it
        /// fires again and again on a pool thread.
        /// </summary>
        private readonly System.Timers.Timer _timer;
        /// <summary>
        /// Volatile because it is written by Dispose or the finalizer and read by the timer thread.
        /// </summary>
        private volatile bool _disposed;

        #endregion

        #region Public members

        /// <summary>
        /// Defines whether events are marshalled to the SessionCreatorThread.
        /// The default value is true.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Raised after Download for each line download, with the OIDs cast to int.
        /// </summary>
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event DownloadExtendedEvent DownloadExtended;
        /// <summary>
        /// Raised last of the three line download events, with the OIDs as received.
        /// </summary>
        public event DownloadExtendedLongEvent DownloadExtendedLong;
        public event DownloadEvent Download;
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event SetupDownloadEvent SetupDownloaded;
        public event SetupDownloadLongEvent SetupDownloadedLong;

        #endregion

        #region Constructor

        /// <summary>
        /// The timer stays disabled and has no interval until StartListener sets both, so no renew
        /// tick can happen before a subscription is attempted.
        /// </summary>
        internal DownloadEventListener(LineControl lc)
        {
            _lineControl = lc;
            // For now we just convert the timespan to milliseconds instead of calculating the timer due time again when the timer
            // was elapsed, as the SubscriptionTimeout is much bigger than one second.
            _timer = new System.Timers.Timer();
            // The handler stays attached until Dispose or the finalizer removes it.
            _timer.Elapsed += RenewSubscriptionsTimerMethod;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// Runs on the finalizer thread only if Dispose was not called. It still unsubscribes over
        /// the network, and it logs any failure rather than letting it escape the finalizer.
        /// </summary>
        ~DownloadEventListener()
        {
            using (new Log4NetRuntimeContextScope("DownloadEventListener Finalizer"))
            {
                try
                {
                    // Set first so that a tick already queued returns at its _disposed check
                    // instead of renewing a subscription that is being removed.
                    _disposed = true;
                    _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                    // Unsubscribes both kinds and stops their callback hosts. A kind that was
                    // never subscribed is skipped.
                    StopListener();
                }
                catch (Exception ex)
                {

                    Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Finalizer --> StopListener() got exception: " + ex);
                }
            }
        }

        #endregion

        #region IDownloadEventListener Members

        /// <summary>
        /// Gets or sets a value which defines for how long the lib.Proxy.DownloadEventListener is subscribing to the OIB SiplacePro service.
        /// After this timespan a renew of the subscription is done.
        /// The default is 1 day.
        /// </summary>
        public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1);

        /// <summary>
        /// Returns the endpoint where the service is pointing to during subscription.
        /// If an endpoint has been defined she will also be used here.
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                return _strUriRecipeEvents;
            }
        }

        /// <summary>
        /// Returns the endpoint where the service is pointing to during subscription of the setup download event.
        /// If an endpoint has been defined she will also be used here.
        /// </summary>
        public string CallbackEndpointSetupDownload
        {
            get
            {
                return _strUriSetupEvents;
            }
        }
        /// <summary>
        /// The dispose method to release all resources.
        /// </summary>
        public void Dispose()
        {
            using (new Log4NetRuntimeContextScope("Dispose"))
            {
                try
                {
                    // The same order as the finalizer: mark as disposed, detach the renew handler,
                    // then unsubscribe.
                    _disposed = true;
                    _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                    StopListener();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Dispose --> StopListener() got exception: " + ex);
                }
                // Called after StopListener has run, whether it succeeded or not, so the finalizer
                // does not repeat the unsubscribe.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// To start the listener for download events.
        /// </summary>
        public void StartListener()
        {
            StartListener(null);
        }
        /// <summary>
        /// To start the listener for download events. The listener will use application configuration file settings during subscribing.
        /// </summary>
        /// <param name="strEndpoint">the endpoint on which the service will call back. <see cref="ServiceHostManager"/> if you want to use a hosted WCF service.</param>
        public void StartListener(string strEndpoint)
        {
            StartListener(false, strEndpoint);
        }

        /// <summary>
        /// To start the listener for download events. 
        /// </summary>
        /// <param name="subscribeToSetupDownloads">If set to true the event listener will also subscribe to receive notifications when a device is downloaded with a setup.</param>
        public void StartListener(bool subscribeToSetupDownloads)
        {
            StartListener(subscribeToSetupDownloads, null);
        }
        /// <summary>
        /// To start the listener for download events. The listener will use application configuration file settings during subscribing.
        /// </summary>
        /// <param name="subscribeToSetupDownloads">If set to true the event listener will also subscribe to receive notifications when a device is downloaded with a setup.</param>
        /// <param name="strEndpoint">the endpoint on which the service will call back. Null or empty string for automatic address generation. <see cref="ServiceHostManager"/> if you want to use a hosted WCF service.</param>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint)
        {
            using (new Log4NetRuntimeContextScope("StartListener"))
            {
                try
                {
                    // Always subscribes to line downloads. If this throws, the setup subscription
                    // is not attempted, but the finally block still starts the timer.
                    StartListener(strEndpoint, null, ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents, typeof(IDownload), "OIB_LineControl_Download");

                    // The setup subscription shares the caller's endpoint base, but the helper
                    // appends its own GUID, so the two hosts get different addresses.
                    if (subscribeToSetupDownloads)
                    {
                        StartListener(strEndpoint, null, ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents, typeof(ISetupDownload), "OIB_LineControl_SetupDownload");
                    }
                }
                finally
                {
                    // per HA book: renew after 25% of time (200001)
                    _timer.Interval = SubscriptionTimeout.TotalMilliseconds / 4;
                    // With the default timeout of one day, the interval is 21,600,000 ms, which is
                    // 6 hours. The timer starts even after a failed subscribe; a tick then only
                    // logs that there is nothing to renew.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// To start the listener for download events. 
        /// </summary>
        /// <param name="subscribeToSetupDownloads">If set to true the event listener will also subscribe to receive notifications when a device is downloaded with a setup.</param>
        /// <param name="strEndpoint">the endpoint on which the service will call back. Null or empty string for automatic address generation. <see cref="ServiceHostManager"/> if you want to use a hosted WCF service.</param>
        /// <param name="parameters">The parameters that should be used for the callback security</param>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint, ServiceSecurityParameters parameters)
        {
            using (new Log4NetRuntimeContextScope("StartListener(bool subscribeToSetupDownloads, string strEndpoint, ServiceSecurityParameters parameters)"))
            {
                try
                {
                    StartListener(strEndpoint, parameters, ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents, typeof(IDownload), "OIB_LineControl_Download");

                    if (subscribeToSetupDownloads)
                    {
                        StartListener(strEndpoint, parameters, ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents, typeof(ISetupDownload), "OIB_LineControl_SetupDownload");
                    }
                }
                finally
                {
                    // This overload renews at one eighth of the timeout: for one day, 10,800,000
                    // ms, which is 3 hours. SubscriptionTimeout is static, so all listeners share
                    // it.
                    _timer.Interval = SubscriptionTimeout.TotalMilliseconds / 8;
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// To stop the listener for download events.
        /// </summary>
        public void StopListener()
        {
            using (new Log4NetRuntimeContextScope("StopListener"))
            {
                // Stopped first, then the setup subscription. Each call is a no-op when its
                // subscription is null.
                StopListener(ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents);
                StopListener(ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents);
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// To fire the download event.
        /// </summary>
        /// <param name="strServiceComputer">current service computer name</param>
        /// <param name="downloadTime">current download time</param>
        /// <param name="lineName">current line name</param>
        /// <param name="stationName">current station name</param>
        /// <param name="lanes">current conveyor lanes</param>
        /// <param name="jobName">current job name</param>
        /// <param name="recipeName">current recipe name</param>
        /// <param name="productionScheduleName">current production schedule name</param>
        /// <param name="productionScheduleElementId">current production schedule element ID</param>
        /// <param name="nLineOID">the OID that we get from SiplacePro for the device we downloaded.</param>
        /// <param name="nJobOID">the OID that we get from SiplacePro for the job we downloaded.</param>
        /// <param name="nRecipeOID">the OID that we get from SiplacePro for the recipe.</param>
        /// <param name="nProductionScheduleOID">the OID that we get from SiplacePro for the ProductionScheduleElement.</param>
        /// <param name="nStationOID">the OID of the station we have downloaded to.</param>
        internal void FireDownloadEvent(string strServiceComputer, DateTime downloadTime, string lineName, string stationName, ConveyorLanes lanes, string jobName, string recipeName, string productionScheduleName, string productionScheduleElementId, long nLineOID, long nStationOID, long nJobOID, long nRecipeOID, long nProductionScheduleOID)
        {
            try
            {
                // Logging context parameters of the callback thread, captured so that the handler
                // can restore them when it runs on the synchronization context thread.
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;

                #region obsolete event firing
                if (this.Download != null)
                {
                    // Send is synchronous, so the callback thread waits until the handler has
                    // finished on the captured context's thread. An exception thrown there comes
                    // back into the catch below.
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback callBack = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                this.Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, 
                                    recipeName, productionScheduleName, productionScheduleElementId);
                        };
                        _synchronizationContext.Send(callBack, null);
                    }
                    else
                    {
                        this.Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId);
                    }
                }
                #endregion

                #region obsolete event firing
                // All three events share one try block. If a Download handler throws,
                // DownloadExtended and DownloadExtendedLong are not raised for that notification.
                if (this.DownloadExtended != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback callBack = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                this.DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, 
                                    recipeName, productionScheduleName, productionScheduleElementId, 
                                    (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                        };
                        _synchronizationContext.Send(callBack, null);
                    }
                    else
                    {
                        // Direct call on the callback thread, used when there is no captured
                        // context or marshalling is turned off.
                        this.DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId, (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                    }
                }
                #endregion

                #region new event firing
                // Unlike the two blocks above, it passes the long OIDs without any cast.
                if (this.DownloadExtendedLong != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback callBack = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                this.DownloadExtendedLong(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                    recipeName, productionScheduleName, productionScheduleElementId,
                                    nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                        };

                        _synchronizationContext.Send(callBack, null);
                    }
                    else
                    {
                        this.DownloadExtendedLong(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                            recipeName, productionScheduleName, productionScheduleElementId, 
                            nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Handler exceptions are logged here and not rethrown, so the callback host never
                // sees them.
                Logger.DoLog("FireDownloadEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// To fire the setup download event.
        /// </summary>
        /// <param name="report">the report data of the setup download event</param>
        internal void FireSetupDownloadEvent(SetupDownloadReport report)
        {
            try
            {
                // Captured for the same reason as in FireDownloadEvent: the lambdas run under this
                // logging context even on another thread.
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;

                #region obsolete event firing
                // Line, device and setup OIDs from the report are cast to int for this signature.
                // The paths are passed as they are.
                if (this.SetupDownloaded != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback callBack = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                this.SetupDownloaded(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                    (int)report.LineOID_Long, report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                    report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);
                        };
                        _synchronizationContext.Send(callBack, null);
                    }
                    else
                    {
                        this.SetupDownloaded(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                    (int)report.LineOID_Long, report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                    report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);
                    }
                }
                #endregion

                #region new event firing
                // Raised after SetupDownloaded inside the same try block, so an exception in a
                // SetupDownloaded handler skips it.
                if (this.SetupDownloadedLong != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback callBack = a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                this.SetupDownloadedLong(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                    report.LineOID_Long, report.FullyTypedDevicePath, report.DeviceOID_Long,
                                    report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);
                        };
                        _synchronizationContext.Send(callBack, null);
                    }
                    else
                    {
                        this.SetupDownloadedLong(report.ServiceComputer, report.DownloadTime, report.LinePath,
                                    report.LineOID_Long, report.FullyTypedDevicePath, report.DeviceOID_Long,
                                    report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Only logged. The setup notification counts as handled even when a handler
                // failed.
                Logger.DoLog("FireSetupDownloadEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Timer handler on a pool thread. It renews each subscription that exists, in order, line
        /// downloads first, then setup downloads.
        /// </summary>
        private void RenewSubscriptionsTimerMethod(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Once disposed, ticks that are already queued do nothing, even though the handler has
            // been detached.
            if (_disposed)
                return;

            // The work is handed to the timer extension ExecuteTimerMethodSafe as a lambda, not
            // run inline.
            _timer.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope("RenewSubscriptionsTimerMethod"))
                {
                    try
                    {
                        // A null here means StartListener failed or StopListener has run. That
                        // only gets a warning, because nothing can be renewed without the old
                        // subscription's data.
                        if (_recipeDownloadSubscription != null)
                        {
                            RenewInLoop(ref _recipeDownloadSubscription);
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod() there is no _recipeDownloadSubscription, so nothing to renew.");
                        }
                        // The setup subscription is often null by design, so that case is logged
                        // without the Warn level.
                        if (_setupDownloadSubscription != null)
                        {
                            RenewInLoop(ref _setupDownloadSubscription);
                        }
                        else
                        {
                            Logger.DoLog("RenewSubscriptionsTimerMethod() there is no _setupDownloadSubscription, so nothing to renew.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", ex);
                    }
                }
            });
        }

        /// <summary>
        /// Makes at most five attempts. The counter is decremented before each one, so the attempts
        /// run with counts 4, 3, 2, 1 and 0. A failure waits one minute only while the count is
        /// above zero, which can block this timer thread for about four minutes.
        /// </summary>
        private void RenewInLoop(ref Subscription subscription)
        {
            int nRetryCount = 5;
            bool success = false;
            Logger.DoLog("Trying to renew the subscription: {0}", subscription);
            do
            {
                nRetryCount--;
                // Reached only after the fifth attempt has failed: the count becomes -1 and the
                // loop ends, and the subscription keeps its old value.
                if (nRetryCount < 0)
                    break;

                ISubscriptionManager client = null;
                try
                {
                    client = this.GetNewEventingChannel();

                    // Asks the manager whether it still knows the subscription id. An empty list
                    // means it has expired or been removed on the service side.
                    List<Subscription> lstSubscriptions = client.GetSubscriptions(new SubscriptionDescriptor(subscription.Manager.Identifier.Value));
                    if (lstSubscriptions.Count > 0)
                    {
                        var sub = lstSubscriptions.First();
                        // A dead or paused subscription is still renewed. The renew brings back a
                        // dead one, but a paused one stays paused.
                        if (sub.IsDeadQueue)
                            Logger.DoLog(Logger.LogLevel.Warn, "Found a subscription that is dead. Re-enabling it now by calling renew. {0}", sub);
                        else if (sub.Paused)
                            Logger.DoLog(Logger.LogLevel.Warn, "Found a subscription that is paused. You will not get events until someone manually resumes it. {0}", sub);

                        // The new expiry is now plus SubscriptionTimeout, converted to UTC. With
                        // the default, that is one day ahead on each successful tick.
                        Renew requestBody = new Renew { Expires = new Expires { Value = (DateTime.Now.Add(SubscriptionTimeout)).ToUniversalTime() } };
                        RenewRequest requestMessage = new RenewRequest(subscription.Manager.Identifier, requestBody, subscription.Topic);
                        RenewResponse response = client.Renew(requestMessage);

                        Logger.DoLog(Logger.LogLevel.Info, "SubscriptionTimerElapsed renewed subscription with id: {0} with Expires: {1}. New subscription is: {2}", requestMessage.Identifier.Value, requestBody.Expires.Value, response.Body.Subscription);
                        // The ref parameter refers to the field itself, so from here on later
                        // renewals and StopListener use the subscription the manager returned.
                        subscription = response.Body.Subscription;
                        success = true;
                    }
                    else
                    {
                        // Recovery path: builds a fresh push subscription that reuses the old
                        // topic, NotifyTo address and IsSecure flag, so the callback host that is
                        // already running keeps receiving events.
                        Logger.DoLog(Logger.LogLevel.Warn, "Did not find a subscription with id {0}. Creating new subscription now.",
                            subscription.Manager.Identifier);

                        SubscribeRequest request = new SubscribeRequest
                        {
                            SubscriptionTopic = subscription.Topic
                        };
                        request.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        request.Subscribe.Delivery.NotifyTo = subscription.Delivery.NotifyTo;
                        request.Subscribe.Delivery.IsSecure = subscription.Delivery.IsSecure;
                        // Expires is built from DateTime.UtcNow here, while the renew path above
                        // converts a local time to UTC.
                        request.Subscribe.Expires = new Expires(DateTime.UtcNow + SubscriptionTimeout);

                        subscription = client.Subscribe(request).Body.Subscription;
                        Logger.DoLog(Logger.LogLevel.Info, "SubscriptionTimerElapsed created new subscription {0}.", subscription);
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, whether getting the channel, querying or renewing, is retried
                    // while the count is still above zero.
                    if (nRetryCount > 0)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                        System.Threading.Thread.Sleep(60 * 1000);
                    }
                    else
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                    }
                }
                finally
                {
                    // Runs after each attempt, successful or not, so every attempt opens its own
                    // channel and closes it.
                    EndpointHelper.CloseChannel(client);
                }
            } while (!success);
        }

        /// <summary>
        /// Does nothing when the subscription already exists, so calling StartListener twice does
        /// not subscribe twice. A host is started only when no callback host id is recorded.
        /// </summary>
        private void StartListener(string strEndpoint, ServiceSecurityParameters parameters, ref Subscription subscription, ref int callBackThreadId, ref string callbackUri, Type interfaceType, string topic)
        {
            ISubscriptionManager client = null;
            try
            {
                // Without explicit parameters, the callback security settings of
                // ProxyEndpointHelper decide whether the callback uses a certificate.
                if (parameters == null)
                {
                    parameters = ProxyEndpointHelper.CallbackSecurityParameters;
                }

                if (subscription == null)
                {
                    #region Create callback proxy
                    if (callBackThreadId == (-1))
                    {
                        // An empty endpoint is treated like a null one, so both fall back to the
                        // configured base or to automatic address generation.
                        if (strEndpoint == string.Empty) strEndpoint = null;
                        if ((strEndpoint == null) && !String.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                        {
                            strEndpoint = ProxyEndpointHelper.CallbackEndpointBase + "/DownloadReceiver";
                        }

                        // Adds a new GUID path segment whenever there is an address, so repeated
                        // starts and the two kinds never share a path. With no endpoint and no
                        // base, null goes on to the host.
                        if ((strEndpoint != null) || !String.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                        {
                            strEndpoint += "/" + Guid.NewGuid();
                        }

                        // A DownloadNotify built around this listener serves as the service
                        // object. StartCallback reports the actual address through callbackUri.
                        DownloadNotify callback = new DownloadNotify(this);
                        callBackThreadId = ThreadedCallbackHost.StartCallback(strEndpoint, callback, interfaceType, false, null, false, null, parameters, out callbackUri);
                    }
                    #endregion

                    SubscribeRequest request = new SubscribeRequest { SubscriptionTopic = topic };
                    request.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    // With a certificate, the subscriber address comes from strEndpoint and the
                    // certificate's common name. Without one, it is the address that the callback
                    // host reported.
                    request.Subscribe.Delivery.NotifyTo = parameters.UseCertificate ? EndpointHelper.GetSecureEndpointAddress(strEndpoint, parameters.CertificateCommonName) : new System.ServiceModel.EndpointAddress(callbackUri);
                    request.Subscribe.Delivery.IsSecure = parameters.UseCertificate;
                    // This first subscription expires after one full SubscriptionTimeout, while
                    // the timer renews it after a quarter or an eighth of that time.
                    request.Subscribe.Expires = new Expires(DateTime.UtcNow + SubscriptionTimeout);

                    #region Setup subscription on SubscriptionManager service
                    client = this.GetNewEventingChannel();

                    // The ref assignment stores the subscription in the caller's field. It is the
                    // value that the renew timer and StopListener use later.
                    subscription = client.Subscribe(request).Body.Subscription;
                    #endregion

                    // Called after each successful Subscribe, so it runs once for line downloads
                    // and again when setup downloads are subscribed too.
                    _lineControl.InitializeDownloadEventSender();
                }
            }
            catch
            {
                // On any failure, a recorded callback host is stopped and the id reset to -1, so
                // the next StartListener starts a new host rather than reusing a half-started one.
                if (callBackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(callBackThreadId);
                    callBackThreadId = -1;
                }
                // The exception is passed on to the caller. The public overloads still enable the
                // timer in their finally block.
                throw;
            }
            finally
            {
                EndpointHelper.CloseChannel(client);
            }
        }

        /// <summary>
        /// Resets all three pieces of state for one kind, so that a later StartListener sets up
        /// that kind from scratch.
        /// </summary>
        private void StopListener(ref Subscription subscription, ref int callBackThreadId, ref string callbackUri)
        {
            ISubscriptionManager client = null;
            // When there is no subscription, the callback host is left as it is; StartListener's
            // own catch stops the host when subscribing fails.
            if (subscription != null)
            {
                try
                {
                    #region Setup UnSubscriptionRequest and call service
                    client = this.GetNewEventingChannel();
                    // Each subscription is unsubscribed with its own topic.
                    UnsubscribeRequest unSubscribeRequest = new UnsubscribeRequest { Identifier = subscription.Manager.Identifier, SubscriptionTopic = subscription.Topic };

                    client.Unsubscribe(unSubscribeRequest);
                    #endregion
                }
                catch (Exception ex)
                {
                    // Unsubscribe failures are only logged, so local state is cleared even when
                    // the service never received the request.
                    Logger.DoLog(Logger.LogLevel.Warn, "Got exception when subscribing {0}. Exception: {1}", subscription, ex);
                }
                finally
                {
                    // The host is stopped in finally, after the Unsubscribe attempt, so the
                    // service gets the request before the callback endpoint disappears.
                    if (callBackThreadId != -1)
                    {
                        ThreadedCallbackHost.StopCallback(callBackThreadId);
                        callBackThreadId = -1;
                    }

                    subscription = null;
                    EndpointHelper.CloseChannel(client);
                    callbackUri = string.Empty;
                }
            }
        }

        /// <summary>
        /// Creates a new channel on each call. Each caller closes it with
        /// EndpointHelper.CloseChannel in its finally block.
        /// </summary>
        private ISubscriptionManager GetNewEventingChannel()
        {
            // The endpoint set on LineControl takes precedence. The app setting is used only when
            // that endpoint is null or empty.
            var strEventingEndpoint = !string.IsNullOrEmpty(_lineControl.SubscriptionManagerEndpoint) ? _lineControl.SubscriptionManagerEndpoint : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint");

            ChannelFactory<ISubscriptionManager> factory;
            // An explicit address gets a factory built from binding parameters that carry the
            // client certificate settings of ProxyEndpointHelper.
            if (!String.IsNullOrEmpty(strEventingEndpoint))
            {
                BindingParameters bindParams = new BindingParameters(strEventingEndpoint) { ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters };
                factory = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(bindParams);
            }
            else
            {
                // With "*", WCF takes the client endpoint for ISubscriptionManager from the
                // application configuration. User management and the default behaviors are added
                // before the channel is created.
                factory = new ChannelFactory<ISubscriptionManager>("*");
                // User Management support
                Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(factory);
                EndpointHelper.ApplyDefaultBehaviors(factory);
            }

            return factory.CreateChannel();
        }

        #endregion
    }
}
