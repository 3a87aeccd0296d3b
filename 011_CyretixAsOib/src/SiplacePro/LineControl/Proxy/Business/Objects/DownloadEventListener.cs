/*
 * Manages WS-Eventing subscriptions for download notifications and raises them as .NET events.
 * StartListener hosts a DownloadNotify callback service through ThreadedCallbackHost and
 * subscribes its address with the subscription manager. It does this for the recipe download topic
 * and, on request, for the setup download topic, and keeps a separate subscription, callback
 * thread id and callback URI for each topic. Incoming reports reach FireDownloadEvent or
 * FireSetupDownloadEvent. These invoke the Download, DownloadExtended and SetupDownloaded handlers
 * either directly or synchronously through the SynchronizationContext captured at construction.
 * StopListener, Dispose and the finalizer unsubscribe each active topic, stop its callback host
 * and clear its state, so a later StartListener starts from scratch.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Threading;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.WS.Eventing.Contracts;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Services;
    using Contracts;
    using Interfaces;

    /// <summary>
    /// Listener to report a download event - submits a subscription to the ESP
    /// Listener Service and is then available to create download event
    /// </summary>
    public class DownloadEventListener : IDownloadEventListener, IDisposable
    {
        /// <summary>
        /// Captured on the thread that constructs the listener. It is null when that thread has no
        /// context, and then events are raised on the thread that received the report.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        /// <summary>
        /// Supplies the optional SubscriptionManagerEndpoint override. It is also told to
        /// InitializeDownloadEventSender after each successful subscription.
        /// </summary>
        private readonly LineControl _lineControl;

        /// <summary>
        /// A value of -1 means no callback host runs for the recipe download topic. Otherwise it
        /// holds the id returned by ThreadedCallbackHost.StartCallback, which StopCallback needs.
        /// </summary>
        private int _callbackThreadId = -1;
        /// <summary>
        /// Same meaning as the field above, but for the setup download topic.
        /// </summary>
        private int _callbackThreadIdSetups = -1;

        /// <summary>
        /// Address the callback host actually bound, filled through the out parameter of
        /// StartCallback and sent as NotifyTo. It is reset to empty when the topic is stopped.
        /// </summary>
        private string _strUri = string.Empty;
        private string _strUriSetupEvents = string.Empty;

        public string CallbackEndpoint => _strUri;

        public string CallbackEndpointSetupDownload => _strUriSetupEvents;

        /// <summary>
        /// Events are marshalled only when this is true and a context was captured. Set it to false
        /// to run handlers on the receiving thread even when a context exists.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// A non-null value marks the topic as subscribed. StartListener then skips it, and
        /// StopListener uses its SubscriptionManager identifier to unsubscribe.
        /// </summary>
        private SubscribeResponse _recipeDownloadSubscription;
        private SubscribeResponse _setupDownloadSubscription;

        /// <summary>
        /// Creates a DownloadEventListener object
        /// </summary>
        internal DownloadEventListener(LineControl lc)
        {
            _lineControl = lc;
        }

        /// <summary>
        /// Raises Download with nine report values and DownloadExtended with the same values plus
        /// five OIDs. Each handler is checked on its own, so both can run, Download first. Because
        /// both share one try block, an exception from a Download handler is logged and
        /// DownloadExtended is not raised for that report.
        /// </summary>
        internal void FireDownloadEvent(string strServiceComputer,
            DateTime downloadTime,
            string lineName,
            string stationName,
            ConveyorLanes lanes,
            string jobName,
            string recipeName,
            string productionScheduleName,
            string productionScheduleElementId,
            int nLineOID,
            int nStationOID,
            int nJobOID,
            int nRecipeOID,
            int nProductionScheduleOID)
        {
            try
            {
                if (Download != null)
                {
                    if (null != _synchronizationContext && true == MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eh = delegate
                        {
                            Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId);
                        };

                        // Send is synchronous: the receiving thread waits until the handler has
                        // run on the context's thread, so handlers see reports in the order they
                        // arrived.
                        _synchronizationContext.Send(eh, null);
                    }
                    else
                    {
                        Download(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId);
                    }
                }

                if (DownloadExtended != null)
                {
                    if (null != _synchronizationContext && true == MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eh = b =>
                        {
                            DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                        };

                        _synchronizationContext.Send(eh, null);
                    }
                    else
                    {
                        DownloadExtended(strServiceComputer, downloadTime, lineName, stationName, lanes, jobName, recipeName, productionScheduleName, productionScheduleElementId, nLineOID, nStationOID, nJobOID, nRecipeOID, nProductionScheduleOID);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and not rethrown, so the DownloadNotify service call that delivered the
                // report completes normally.
                Logger.DoLog("FireDownloadEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Maps the report's fields positionally onto the SetupDownloaded handler. Report fields
        /// are read only when a handler is attached.
        /// </summary>
        internal void FireSetupDownloadEvent(Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data.SetupDownloadReport report)
        {
            try
            {
                if (SetupDownloaded != null)
                {
                    if (null != _synchronizationContext && true == MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eh = delegate
                        {
                            SetupDownloaded(report.ServiceComputer,
                                report.DownloadTime,
                                report.LinePath,
                                report.LineOID,
                                report.FullyTypedDevicePath,
                                report.DeviceOID,
                                report.FullyTypedDeviceSetupPath,
                                report.DeviceSetupOID);
                        };

                        _synchronizationContext.Send(eh, null);
                    }
                    else
                    {
                        SetupDownloaded(report.ServiceComputer, 
                            report.DownloadTime, 
                            report.LinePath,
                            report.LineOID,
                            report.FullyTypedDevicePath,
                            report.DeviceOID,
                            report.FullyTypedDeviceSetupPath,
                            report.DeviceSetupOID);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireSetupDownloadEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// When the listener object is garbage collected unsubscribe from listening
        /// </summary>
        ~DownloadEventListener()
        {
            try
            {
                // Runs the full unsubscribe on the finalizer thread. Catching and logging keeps an
                // exception from escaping the finalizer.
                StopListener();
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Finalizer --> StopListener() got exception: " + e);
            }
        }

        #region IDownloadEventListener Members

        /// <summary>
        /// Event handler - called when a download event is received.
        /// </summary>
        public event DownloadEvent Download;

        public event DownloadExtendedEvent DownloadExtended;

        public event SetupDownloadEvent SetupDownloaded;

        /// <summary>
        /// Releases resources associated with this listener and 
        /// unsubscribes this listener from the ESP server.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Any exception from StopListener is logged, so SuppressFinalize below still runs
                // and the finalizer will not unsubscribe a second time.
                StopListener();
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DownloadEventListener.Dispose --> StopListener() got exception: " + e);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subscribes to receive download events
        /// </summary>
        public void StartListener()
        {
            // Every public overload ends in StartListener(bool, string), with false and null as
            // defaults.
            StartListener(null);
        }

        /// <summary>
        /// Subscribes to receive download events
        /// </summary>
        /// <param name="strEndpoint">
        /// Callback endpoint on which the events are received.
        /// If null, the configured callback endpoint base is used.
        /// </param>
        public void StartListener(string strEndpoint)
        {
            StartListener(false, strEndpoint);
        }

        /// <summary>
        /// Subscribes to receive download events
        /// </summary>
        /// <param name="subscribeToSetupDownloads">Set to true, if setup download events should be subscribed, too</param>
        public void StartListener(bool subscribeToSetupDownloads)
        {
            StartListener(subscribeToSetupDownloads, null);
        }

        /// <summary>
        /// Subscribes to receive download events
        /// </summary>
        /// <param name="subscribeToSetupDownloads">Set to true, if setup download events should be subscribed, too</param>
        /// <param name="strEndpoint">
        /// Callback endpoint on which the events are received.
        /// If null, the configured callback endpoint base is used.
        /// </param>
        public void StartListener(bool subscribeToSetupDownloads, string strEndpoint)
        {
            // The recipe download topic is always subscribed. Each topic gets its own callback
            // host and URI from the same strEndpoint, and the Guid suffix keeps the two addresses
            // apart. A topic that is already subscribed is left as it is, so calling
            // StartListener(true) later adds only the setup topic.
            StartListener(strEndpoint, ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUri, this, _lineControl,
               typeof(IDownload), "OIB:LineControl:Download");

            if (subscribeToSetupDownloads)
            {
                // An exception from the setup subscription propagates after the recipe
                // subscription has already been made, which leaves the recipe topic active.
                StartListener(strEndpoint, ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents, this, _lineControl,
                    typeof(ISetupDownload), "OIB:LineControl:SetupDownload");
            }
        }

        private static void StopListener(ref SubscribeResponse subscription, ref int callBackThreadId, ref string callbackUri, LineControl lineControl)
        {
            // Defaults the topic to the recipe download topic.
            StopListener(ref subscription, ref callBackThreadId, ref callbackUri, lineControl, "OIB:LineControl:Download");
        }

        /// <summary>
        /// Does nothing when the subscription is null, so repeated calls have no effect. The
        /// subscription manager address comes from LineControl.SubscriptionManagerEndpoint, then
        /// from the app setting, then from the configuration endpoint "*". The finally block clears
        /// all state for the topic even when Unsubscribe throws, and the exception still reaches
        /// the caller.
        /// </summary>
        private static void StopListener(ref SubscribeResponse subscription, ref int callBackThreadId, ref string callbackUri, LineControl lineControl, string topic)
        {
            ISubscriptionManager channel = null;

            if (subscription != null)
            {
                try
                {
                    string setting = !string.IsNullOrEmpty(lineControl.SubscriptionManagerEndpoint) ? lineControl.SubscriptionManagerEndpoint : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");
                    ChannelFactory<ISubscriptionManager> cf = null;
                    if (string.IsNullOrEmpty(setting))
                    {
                        // The name "*" makes WCF take the first client endpoint configured for the
                        // ISubscriptionManager contract.
                        cf = new ChannelFactory<ISubscriptionManager>(
                            "*");
                    }
                    else
                    {
                        // A reliable binding is requested when the address contains "Reliable"
                        // anywhere.
                        var binding = EndpointHelper.CreateBindingFromEndpointString(setting, "", setting.Contains("Reliable"));
                        cf = new ChannelFactory<ISubscriptionManager>(binding, setting);
                    }
                    channel = cf.CreateChannel();

                    UnsubscribeRequest request = new UnsubscribeRequest
                    {
                        Identifier = subscription.Body.SubscriptionManager.Identifier,
                        SubscriptionTopic = topic
                    };

                    channel.Unsubscribe(request);
                }
                finally
                {
                    // The host is stopped before the other fields are cleared, and its id is reset
                    // to -1 so a later StartListener starts a new host.
                    if (callBackThreadId != -1)
                    {
                        ThreadedCallbackHost.StopCallback(callBackThreadId);
                        callBackThreadId = -1;
                    }

                    subscription = null;

                    EndpointHelper.CloseChannel(channel);

                    callbackUri = string.Empty;
                }
            }
        }

        /// <summary>
        /// Stops the listener
        /// </summary>
        public void StopListener()
        {
            // Stops the recipe topic first and then the setup topic. An exception from the first
            // call propagates and skips the second.
            StopListener(ref _recipeDownloadSubscription, ref _callbackThreadId, ref _strUri, _lineControl);
            StopListener(ref _setupDownloadSubscription, ref _callbackThreadIdSetups, ref _strUriSetupEvents, _lineControl, "OIB:LineControl:SetupDownload");
        }

        /// <summary>
        /// Starts a callback host if none runs for the topic, then subscribes its address. Examples
        /// with base B: strEndpoint null or empty gives "B/DownloadReceiver/&lt;guid&gt;", and
        /// strEndpoint E gives "E/&lt;guid&gt;". When both strEndpoint and the base are empty, null
        /// is passed to StartCallback.
        /// </summary>
        private static void StartListener(string strEndpoint, ref SubscribeResponse subscription, ref int callBackThreadId, ref string callbackUri, DownloadEventListener eventListener, LineControl lineControl, Type interfaceType, string topic)
        {
            ISubscriptionManager channel = null;

            try
            {
                if (subscription == null)
                {
                    if (callBackThreadId == -1)
                    {
                        // Treating empty like null lets callers pass either one to mean "use the
                        // configured base".
                        if (strEndpoint == string.Empty) strEndpoint = null;
                        if (strEndpoint == null)
                        {
                            if (!string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase))
                            {
                                strEndpoint = ProxyEndpointHelper.CallbackEndpointBase + "/" + "DownloadReceiver";
                            }
                        }

                        if ((strEndpoint != null) || (!string.IsNullOrEmpty(ProxyEndpointHelper.CallbackEndpointBase)))
                        {
                            strEndpoint = strEndpoint + "/" + Guid.NewGuid();
                        }

                        // DownloadNotify keeps only a weak reference to this listener, so the
                        // hosted service does not keep it alive.
                        DownloadNotify downloadReceiver = new DownloadNotify(eventListener);
                        callBackThreadId = ThreadedCallbackHost.StartCallback(strEndpoint, downloadReceiver, interfaceType, false, out callbackUri);
                    }

                    var request = new SubscribeRequest
                    {
                        SubscriptionTopic = topic,
                    };

                    // Push delivery: the event source calls the NotifyTo address directly.
                    request.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    request.Subscribe.Delivery.NotifyTo = new EndpointAddress(callbackUri);
                    // DateTime.MaxValue asks for a subscription without an expiry.
                    request.Subscribe.Expires = new Expires(DateTime.MaxValue);

                    string setting = !string.IsNullOrEmpty(lineControl.SubscriptionManagerEndpoint) ? lineControl.SubscriptionManagerEndpoint : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");
                    ChannelFactory<ISubscriptionManager> cf = null;
                    if (string.IsNullOrEmpty(setting))
                    {
                        cf = new ChannelFactory<ISubscriptionManager>(
                            "*");
                    }
                    else
                    {
                        var binding = EndpointHelper.CreateBindingFromEndpointString(setting, "", setting.Contains("Reliable"));
                        cf = new ChannelFactory<ISubscriptionManager>(binding, setting);
                    }
                    channel = cf.CreateChannel();

                    // The response is stored only after Subscribe succeeds. A failure leaves the
                    // field null, so the next StartListener tries again.
                    subscription = channel.Subscribe(request);

                    // Called after every successful subscription, once per topic.
                    lineControl.InitializeDownloadEventSender();
                }
            }
            catch
            {
                // On any failure the callback host started above is stopped and its id reset, so
                // no host is left running without a subscription. The exception is then rethrown.
                if (callBackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(callBackThreadId);
                    callBackThreadId = -1;
                }
                throw;
            }
            finally
            {
                // Runs on success and on failure. The channel is still null if the factory or
                // channel could not be created.
                EndpointHelper.CloseChannel(channel);
            }
        }

        #endregion
    }
}
