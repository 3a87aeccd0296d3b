/*
 * Hosts callback endpoints that receive recipe-download and, optionally, setup-download
 * notifications, and raises them as .NET events. The public StartListener overloads all lead to
 * the private StartListener. It starts a callback host around a DownloadNotify built on this
 * instance, then subscribes to a topic through a subscription manager channel. The Subscription,
 * callback thread id and callback URI for each kind are kept in paired fields that StopListener
 * clears. A timer started by StartListener renews both subscriptions at a fraction of
 * SubscriptionTimeout, and it creates a new subscription if the manager no longer knows the old
 * one. The internal Fire methods raise the events directly or through the SynchronizationContext
 * captured at construction.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    /// <summary>
    /// One instance holds at most one recipe-download subscription and one setup-download
    /// subscription, because each StartListener call subscribes only while the matching field is
    /// null.
    /// </summary>
    public class DownloadEventListener : IDownloadEventListener, IDisposable
    {
        /// <summary>
        /// Carries names only, no OIDs; it is raised first, before the two extended events.
        /// </summary>
        public event DownloadEvent Download;
        /// <summary>
        /// Handlers receive the long OIDs cast to int.
        /// </summary>
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event DownloadExtendedEvent DownloadExtended;
        /// <summary>
        /// Same data as DownloadExtended but with the OIDs kept as long.
        /// </summary>
        public event DownloadExtendedLongEvent DownloadExtendedLong;
        [Obsolete("Please use the event which uses OIDs of type long.")]
        public event SetupDownloadEvent SetupDownloaded;
        public event SetupDownloadLongEvent SetupDownloadedLong;
        /// <summary>
        /// Supplies the subscription manager endpoint for new channels, and is told to initialize
        /// its download event sender after each successful subscribe.
        /// </summary>
        private readonly LineControl _lineControl;
        /// <summary>
        /// Captured on the thread that constructs the listener; it is null when that thread has no
        /// context, and events are then raised on whatever thread delivers the callback.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;
        /// <summary>
        /// Static, so it is shared by every listener; used for the expiry of each subscribe and
        /// renew and for the timer interval (default 1 day gives 6 hours or 3 hours, depending on
        /// the overload).
        /// </summary>
        public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1);
        /// <summary>
        /// Null means there is no active subscription; StartListener only subscribes while it is
        /// null and StopListener sets it back to null.
        /// </summary>
        private Subscription _recipeDownloadSubscription;
        private Subscription _setupDownloadSubscription;
        /// <summary>
        /// -1 means no callback host is running for this kind; otherwise it holds the id returned
        /// by ThreadedCallbackHost.StartCallback, which is needed to stop that host.
        /// </summary>
        private int _callbackThreadId = -1;
        private int _callbackThreadIdSetups = -1;
        /// <summary>
        /// Filled through the out parameter of StartCallback and reset to empty when the listener
        /// stops.
        /// </summary>
        private string _strUriRecipeEvents = string.Empty;
        private string _strUriSetupEvents = string.Empty;

        /// <summary>
        /// If this boolean is set to true, all events are sent synchronized in the session creator's thread (e.g. for Windows Forms or WPF apps)
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        #region Fields
        /// <summary>
        /// Its Elapsed handler renews the subscriptions; Interval and Enabled are only set by
        /// StartListener, and disposal unhooks the handler.
        /// </summary>
        private readonly System.Timers.Timer _timer;
        /// <summary>
        /// Volatile because it is written by Dispose or the finalizer and read on timer threads.
        /// </summary>
        private volatile bool _disposed;
        #endregion

        /// <summary>
        /// Does not start the timer; no interval is known until a StartListener overload sets one.
        /// </summary>
        internal DownloadEventListener(LineControl lc)
        {
            _lineControl = lc;

            _timer = new System.Timers.Timer();
            _timer.Elapsed += RenewSubscriptionsTimerMethod;
        }

        /// <summary>
        /// Runs the same shutdown as Dispose when Dispose was never called, and logs every
        /// exception, because an exception escaping a finalizer ends the process.
        /// </summary>
        ~DownloadEventListener()
        {
            try
            {
                // Set before unhooking the timer, so that a renewal already queued returns at its
                // first check.
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;

                StopListener();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Finalizer --> StopListener() got exception: " + ex);
            }
        }

        /// <summary>
        /// Empty until the recipe callback host has started; when it was built from an endpoint it
        /// carries the per-listener GUID suffix.
        /// </summary>
        public string CallbackEndpoint
        {
            get { return _strUriRecipeEvents; }
        }

        /// <summary>
        /// Empty unless StartListener was called with subscribeToSetupDownloads set to true and the
        /// setup subscription succeeded.
        /// </summary>
        public string CallbackEndpointSetupDownload
        {
            get { return _strUriSetupEvents; }
        }

        #region IDispoable impl
        /// <summary>
        /// Marks the listener disposed, detaches the renewal handler, then unsubscribes and stops
        /// both callback hosts; a failure during shutdown is logged and not thrown.
        /// </summary>
        public void Dispose()
        {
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
            // After an explicit Dispose the finalizer would only repeat the same shutdown, so it
            // is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// These convenience overloads fill in defaults: no endpoint, no setup subscription and
        /// null parameters, which become the default callback security parameters.
        /// </summary>
        public void StartListener()
        {
            StartListener(null /* strEndpoint */);
        }

        public void StartListener(string strEndpoint)
        {
            StartListener(false /* subscribeToSetupDownloads */, strEndpoint);
        }

        public void StartListener(bool subscribeToSetupDownloads)
        {
            StartListener(subscribeToSetupDownloads, null /* strEndpoint */);
        }

        /// <summary>
        /// Subscribes to recipe downloads first; if that throws, the setup subscription is not
        /// attempted, but the finally block still arms the renewal timer before the exception
        /// propagates.
        /// </summary>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint)
        {
            try
            {
                StartListener(strEndpoint, null /* parameters */, ref _recipeDownloadSubscription,
                              ref _callbackThreadId, ref _strUriRecipeEvents,
                              typeof(IDownload), "OIB_LineControl_Download");
                if (subscribeToSetupDownloads)
                {
                    StartListener(strEndpoint, null /* parameters */,
                                  ref _setupDownloadSubscription,
                                  ref _callbackThreadIdSetups, ref _strUriSetupEvents,
                                  typeof(ISetupDownload), "OIB_LineControl_SetupDownload");
                }
            }
            finally
            {
                // A quarter of the timeout, so several renewals fall inside each expiry window;
                // for example, a 1 day timeout gives a renewal every 6 hours.
                _timer.Interval = SubscriptionTimeout.TotalMilliseconds / 4;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Same sequence as the overload above, but with caller-supplied security parameters, and
        /// the timer fires at an eighth of the timeout (3 hours for 1 day).
        /// </summary>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint, ServiceSecurityParameters parameters)
        {
            try
            {
                StartListener(strEndpoint, parameters, ref _recipeDownloadSubscription,
                              ref _callbackThreadId, ref _strUriRecipeEvents,
                              typeof(IDownload), "OIB_LineControl_Download");
                if (subscribeToSetupDownloads)
                {
                    StartListener(strEndpoint, parameters, ref _setupDownloadSubscription,
                                  ref _callbackThreadIdSetups, ref _strUriSetupEvents,
                                  typeof(ISetupDownload), "OIB_LineControl_SetupDownload");
                }
            }
            finally
            {
                _timer.Interval = SubscriptionTimeout.TotalMilliseconds / 8;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops both kinds; for a kind whose subscription is already null the call does nothing.
        /// </summary>
        public void StopListener()
        {
            StopListener(ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUriRecipeEvents);
            StopListener(ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents);
        }

        /// <summary>
        /// Raises Download, DownloadExtended and DownloadExtendedLong in that order, each only if
        /// it has handlers. SynchronizationContext.Send is synchronous, so the callback thread
        /// waits while each handler runs on the creator's thread. A handler exception skips the
        /// remaining events and is only logged.
        /// </summary>
        internal void FireDownloadEvent(string strServiceComputer, DateTime downloadTime, string lineName,
                                        string stationName, ConveyorLanes lanes, string jobName, string recipeName,
                                        string productionScheduleName, string productionScheduleElementId, long nLineOID, long nStationOID, long nJobOID, long nRecipeOID, long nProductionScheduleOID)
        {
            try
            {
                if (Download != null)
                {
                    // Marshalling needs both a captured context and the public flag; clearing
                    // MarshalEventsToSessionCreatorThread makes handlers run on the callback
                    // thread.
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        // The lambda reads the Download field again when it runs on the context
                        // thread, not when it is created.
                        SendOrPostCallback sendCallback = a => Download.Invoke(strServiceComputer, downloadTime,
                                                                               lineName, stationName, lanes, jobName,
                                                                               recipeName, productionScheduleName, productionScheduleElementId);
                        _synchronizationContext.Send(sendCallback, null);
                    }
                    else
                    {
                        Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName,
                                 recipeName, productionScheduleName, productionScheduleElementId);
                    }
                }

                 // this is the old obsolete event where all OIDs were of type int - we keep this here 'til all apps are migrated to the new one
                if (DownloadExtended != null)
                {
                    // Same choice of thread as for Download, applied to the int-OID event.
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendCallback = a => DownloadExtended.Invoke(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName,
                                           productionScheduleName, productionScheduleElementId, (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                        
                        _synchronizationContext.Send(sendCallback, null);
                    }
                    else
                    {
                        DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName,
                                           productionScheduleName, productionScheduleElementId, (int)nLineOID, (int)nStationOID, (int)nJobOID, (int)nRecipeOID, (int)nProductionScheduleOID);
                    }
                }

                 // The long variant passes the OIDs unchanged.
                 if (DownloadExtendedLong != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendCallback = a => DownloadExtendedLong.Invoke(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName,
                                           productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                        
                        _synchronizationContext.Send(sendCallback, null);
                    }
                    else
                    {
                        DownloadExtendedLong(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName,
                                           productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireDownloadEvent callback got exception: " + ex,
                             Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Maps the report fields onto the event parameters: the obsolete event gets the line,
        /// device and device setup OIDs cast to int, the long event gets them unchanged. It uses
        /// the same threading and error logging as FireDownloadEvent.
        /// </summary>
        internal void FireSetupDownloadEvent(SetupDownloadReport report)
        {
            try
            {
                // this is the old obsolete event where all OIDs were of type int - we keep this here 'til all apps are migrated to the new one
                if (SetupDownloaded != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendCallback = a =>  SetupDownloaded.Invoke(report.ServiceComputer, report.DownloadTime, report.LinePath, (int)report.LineOID_Long,
                                                report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                                report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);

                        _synchronizationContext.Send(sendCallback, null);
                    }
                    else
                    {
                        SetupDownloaded(report.ServiceComputer, report.DownloadTime, report.LinePath, (int)report.LineOID_Long,
                                                report.FullyTypedDevicePath, (int)report.DeviceOID_Long,
                                                report.FullyTypedDeviceSetupPath, (int)report.DeviceSetupOID_Long);
                    }
                }

                if (SetupDownloadedLong != null)
                {
                    if (_synchronizationContext != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendCallback = a => SetupDownloadedLong.Invoke(report.ServiceComputer, report.DownloadTime, report.LinePath, report.LineOID_Long,
                                                report.FullyTypedDevicePath, report.DeviceOID_Long,
                                                report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);

                        _synchronizationContext.Send(sendCallback, null);
                    }
                    else
                    {
                        SetupDownloadedLong(report.ServiceComputer, report.DownloadTime, report.LinePath, report.LineOID_Long,
                                                report.FullyTypedDevicePath, report.DeviceOID_Long,
                                                report.FullyTypedDeviceSetupPath, report.DeviceSetupOID_Long);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSetupDownloadEvent callback got exception: " + ex,
                             Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Timer handler; it exits early after disposal, renews each subscription that exists, and
        /// logs any exception rather than letting it escape on the timer thread.
        /// </summary>
        private void RenewSubscriptionsTimerMethod(object sender, ElapsedEventArgs e)
        {
            if (_disposed)
                return;

            _timer.ExecuteTimerMethodSafe(() =>
                {
                    try
                    {
                        // A missing recipe subscription is logged as a warning, while a missing
                        // setup subscription is logged at the default level, since setup
                        // subscriptions only exist when requested.
                        if (_recipeDownloadSubscription != null)
                            RenewInLoop(ref _recipeDownloadSubscription);
                        else
                            Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod() there is no _recipeDownloadSubscription, so nothing to renew.");

                        if (_setupDownloadSubscription != null)
                            RenewInLoop(ref _setupDownloadSubscription);
                        else
                            Logger.DoLog("RenewSubscriptionsTimerMethod() there is no _setupDownloadSubscription, so nothing to renew.");
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", ex);
                    }
                });
        }

        /// <summary>
        /// Makes up to five attempts: retries drops to 4, 3, 2, 1 and 0 before the attempts, with a
        /// one-minute sleep after each of the first four failures. After the fifth failure the next
        /// pass sees -1 and breaks, so one call can block the timer thread for about four minutes.
        /// The ref parameter lets the caller's field take the renewed or recreated subscription.
        /// </summary>
        private void RenewInLoop(ref Subscription subscription)
        {
            int retries = 5;
            bool gettingThisSubscriptionWasSuccessfull = false;

            Logger.DoLog("Trying to renew the subscription: {0}", subscription);
            do
            {
                retries--;
                if (retries < 0)
                    break;

                ISubscriptionManager proxy = null;
                try
                {
                    proxy = GetNewEventingChannel();

                    // Looks the subscription up on the manager by its identifier, so it can decide
                    // between renewing it and subscribing again.
                    List<Subscription> subscriptions = proxy.GetSubscriptions(new SubscriptionDescriptor(subscription.Manager.Identifier.Value));
                    if (subscriptions.Count > 0)
                    {
                        Subscription sub = subscriptions.First();
                        // Dead and paused states are only logged; the renewal below goes ahead in
                        // both cases, and for a paused subscription the renewal does not resume
                        // delivery.
                        if (sub.IsDeadQueue)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn,
                                         "Found a subscription that is dead. Re-enabling it now by calling renew. {0}",
                                         sub);
                        }
                        else if (sub.Paused)
                        {
                            Logger.DoLog(Logger.LogLevel.Warn,
                                         "Found a subscription that is paused. You will not get events until someone manually resumes it. {0}",
                                         sub);
                        }

                        // Local now plus the timeout, converted to UTC, which is the same instant
                        // as UtcNow plus the timeout.
                        Renew renew = new Renew
                        {
                            Expires =
                                new Expires { Value = (DateTime.Now + SubscriptionTimeout).ToUniversalTime() }
                        };

                        RenewRequest request = new RenewRequest(subscription.Manager.Identifier, renew, subscription.Topic);
                        RenewResponse response = proxy.Renew(request);
                        Logger.DoLog(Logger.LogLevel.Info, "SubscriptionTimerElapsed renewed subscription with id: {0} with Expires: {1}. New subscription is: {2}",
                             request.Identifier.Value, renew.Expires.Value, response.Body.Subscription);

                        // The field takes the returned subscription so that the next renewal and
                        // StopListener use its identifier.
                        subscription = response.Body.Subscription;
                        gettingThisSubscriptionWasSuccessfull = true;
                    }
                    else
                    {
                        // The manager no longer has the subscription, so a new one is created with
                        // the same topic, notification address and security flag, and the callback
                        // host that is already running keeps receiving.
                        Logger.DoLog(Logger.LogLevel.Warn, "Did not find a subscription with id {0}. Creating new subscription now.", subscription.Manager.Identifier);
                        
                        SubscribeRequest subscribeRequest = new SubscribeRequest {SubscriptionTopic = subscription.Topic};
                        subscribeRequest.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        subscribeRequest.Subscribe.Delivery.NotifyTo = subscription.Delivery.NotifyTo;
                        subscribeRequest.Subscribe.Delivery.IsSecure = subscription.Delivery.IsSecure;
                        subscribeRequest.Subscribe.Expires = new Expires(DateTime.UtcNow + SubscriptionTimeout);


                        subscription = proxy.Subscribe(subscribeRequest).Body.Subscription;
                        Logger.DoLog(Logger.LogLevel.Info, "SubscriptionTimerElapsed created new subscription {0}.", subscription);
                        gettingThisSubscriptionWasSuccessfull = true;
                    }
                    // Skips the catch to the loop condition, which is now false, so the loop ends
                    // once the finally has closed the channel.
                    continue;
                }
                catch (Exception ex)
                {
                    // Only the last allowed attempt, at retries 0, gives up without sleeping.
                    if (retries > 0)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                        Thread.Sleep(60000);
                    }
                    else
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                    }
                }
                finally
                {
                    // A fresh channel is opened on each attempt and closed on success or failure.
                    EndpointHelper.CloseChannel(proxy);
                }
            } while (!gettingThisSubscriptionWasSuccessfull);
        }

        /// <summary>
        /// Does nothing if this kind already has a subscription. Otherwise it starts the callback
        /// host if none is running, subscribes for push delivery to that host, and then has
        /// LineControl initialize its download event sender. On failure it stops the host it tracks
        /// and rethrows.
        /// </summary>
        private void StartListener(string strEndpoint, ServiceSecurityParameters parameters,
                                   ref Subscription subscription, ref int callBackThreadId, ref string callbackUri,
                                   Type interfaceType, string topic)
        {
            ISubscriptionManager proxy = null;

            try
            {
                if (parameters == null)
                    parameters = ProxyEndpointHelper.CallbackSecurityParameters;

                if (subscription == null)
                {
                    if (callBackThreadId == -1)
                    {
                        // An empty endpoint is treated as null, so the configured callback base
                        // can take its place.
                        if (strEndpoint == string.Empty) strEndpoint = null;
                        // With base "B" and no endpoint, the endpoint becomes
                        // "B/DownloadReceiver/<new guid>"; with endpoint "E" it becomes "E/<new
                        // guid>". When both are empty it stays null, and StartCallback receives
                        // null.
                        if (strEndpoint == null && !string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                            strEndpoint = ProxyEndpointHelper.CallbackEndpointBase + "/DownloadReceiver";

                        // necessary to avoid conflicts between multiple event based LC applications
                        if (strEndpoint != null || !string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                            strEndpoint = strEndpoint + "/" + Guid.NewGuid();

                        // The notifier is given this listener and is hosted as the service for the
                        // given callback contract.
                        DownloadNotify notify = new DownloadNotify(this);
                        // Returns the id used later to stop the host, and reports the address it
                        // listens on through callbackUri.
                        callBackThreadId = ThreadedCallbackHost.StartCallback(strEndpoint, notify,
                                                                        interfaceType,
                                                                        false,
                                                                        null,
                                                                        false,
                                                                        null,
                                                                        parameters, out callbackUri);
                    }

                    SubscribeRequest subscribeRequest = new SubscribeRequest { SubscriptionTopic = topic};
                    subscribeRequest.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    // With a certificate, the notification address is built from the GUID-suffixed
                    // endpoint and the certificate common name; without one, the URI reported by
                    // the callback host is used.
                    subscribeRequest.Subscribe.Delivery.NotifyTo = parameters.UseCertificate
                                                                       ? EndpointHelper.GetSecureEndpointAddress(strEndpoint, parameters.CertificateCommonName)
                                                                       : new EndpointAddress(callbackUri);
                    subscribeRequest.Subscribe.Delivery.IsSecure = parameters.UseCertificate;
                    subscribeRequest.Subscribe.Expires = new Expires(DateTime.UtcNow + SubscriptionTimeout);

                    proxy = GetNewEventingChannel();

                    subscription = proxy.Subscribe(subscribeRequest).Body.Subscription;

                    // Called only after the subscribe request has returned.
                    _lineControl.InitializeDownloadEventSender();
                }
            }
            catch
            {
                // Stops the callback host and resets its id to -1, so that a later StartListener
                // starts a new host instead of reusing this one.
                if (callBackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(callBackThreadId);
                    callBackThreadId = -1;
                }
                throw;
            }
            finally
            {
                EndpointHelper.CloseChannel(proxy);
            }
        }

        /// <summary>
        /// Only acts when a subscription exists. A failed unsubscribe is logged as a warning, and
        /// the finally block still stops the callback host and clears the subscription and URI, so
        /// the listener can be started again.
        /// </summary>
        private void StopListener(ref Subscription subscription, ref int callBackThreadId, ref string callbackUri)
        {
            ISubscriptionManager proxy = null;

            if (subscription != null)
            {
                try
                {
                    proxy = GetNewEventingChannel();

                    UnsubscribeRequest unsubscribeRequest = new UnsubscribeRequest
                    {
                        Identifier = subscription.Manager.Identifier, SubscriptionTopic = subscription.Topic
                    };

                    proxy.Unsubscribe(unsubscribeRequest);
                }
                catch (Exception ex)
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
                    EndpointHelper.CloseChannel(proxy);
                    callbackUri = string.Empty;
                }
            }
        }

        /// <summary>
        /// Creates a new channel on each call. The endpoint is taken from LineControl, then from
        /// the app setting, and otherwise from the "*" configuration endpoint. Callers close the
        /// channel through EndpointHelper.CloseChannel.
        /// </summary>
        private ISubscriptionManager GetNewEventingChannel()
        {
            string subscriptionManagerEndpoint = !string.IsNullOrEmpty(_lineControl.SubscriptionManagerEndpoint) ?
                                                     _lineControl.SubscriptionManagerEndpoint :
                                                     EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");

            ChannelFactory<ISubscriptionManager> factory;

            if (!string.IsNullOrEmpty(subscriptionManagerEndpoint))
            {
                // Security and reliable sessions are chosen by substrings of the lower-cased
                // endpoint; for example, an address containing "Secure" turns on the secure
                // binding.
                bool useSecureConnection = subscriptionManagerEndpoint.ToLowerInvariant().Contains("secure");
                bool useReliableSession = subscriptionManagerEndpoint.ToLowerInvariant().Contains("reliable");
                factory = new ChannelFactory<ISubscriptionManager>(EndpointHelper.CreateBindingFromEndpointString(subscriptionManagerEndpoint, "",
                                                                                                                  new TimeSpan(0, 0, 30),
                                                                                                                  new TimeSpan(0, 0, 30),
                                                                                                                  TimeSpan.MaxValue,
                                                                                                                  new TimeSpan(0, 5, 0),
                                                                                                                  useReliableSession, false, false, EndpointHelper.TcpListenBackLogSize, useSecureConnection,
                                                                                                                  true),
                                                                   subscriptionManagerEndpoint);
                if (useSecureConnection && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                    // A client certificate is attached only when the client security parameters
                    // ask for certificate use.
                    if (ProxyEndpointHelper.ClientSecurityParameters != null && ProxyEndpointHelper.ClientSecurityParameters.UseCertificate)
                    {
                        factory.Credentials.ClientCertificate.SetCertificate(ProxyEndpointHelper.ClientCertificateStoreLocation,
                                                                             ProxyEndpointHelper.ClientCertificateStoreName,
                                                                             ProxyEndpointHelper.ClientCertificateX509FindType,
                                                                             ProxyEndpointHelper.ClientCertificateValue);
                    }
                }
            }
            else
            {
                // With "*", WCF takes the client endpoint for ISubscriptionManager from the
                // application configuration.
                factory = new ChannelFactory<ISubscriptionManager>("*");
            }
            // All behaviors are added before CreateChannel, because they must be in place when the
            // channel is built.
            CredentialManager.AddUMEndpointBehaviorToFactory(factory);
            EndpointHelper.ApplyDefaultBehaviors(factory);
            EndpointHelper.AddWellKnownApplicationBehavior(factory.Endpoint);
            return factory.CreateChannel();
        }
    }
}
