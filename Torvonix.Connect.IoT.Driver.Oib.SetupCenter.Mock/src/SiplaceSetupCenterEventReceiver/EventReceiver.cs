using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml;
using System.Xml.XPath;

namespace SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Implements the EventReceiver to receive SiplaceSetupCenter events.
    /// </summary>
    public class EventReceiver : IDisposable
    {
        #region private_fields

        private ServiceHost _siplaceSetupCenterCallbackServiceHost = null;

        private bool _disposed = false;
        private IDriverLogger m_Log;

        #endregion

        #region constructors/destructors

        /// <summary>
        /// Instantiates a new instance of the type EventReceiver.
        /// </summary>
        public EventReceiver(IDriverLogger log)
        {
            m_Log = log;
        }

        #endregion

        #region events

        /// <summary>
        /// Event that is signalled when the configuration file of the line for this machine is changed (from 8.1).
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChanged;

        /// <summary>
        /// Event that is signalled when recipe has changed for this machine.
        /// </summary>
        public event PrinterRecipeVerifiedEvent PrinterRecipeVerified;

        /// <summary>
        /// Event that is signalled when a printer paste cartridge was verified for this machine.
        /// </summary>
        public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;

        /// <summary>
        /// Event that is signalled when a printer stencil cleaning unit tool was verified for this machine.
        /// </summary>
        public event PrinterToolVerifiedEvent PrinterToolVerified;

        /// <summary>
        /// Event that is signalled when a printer paste cartridge was unverified for this machine.
        /// </summary>
        public event PrinterMaterialUnverifiedEvent PrinterMaterialUnverified;

        /// <summary>
        /// Event that is signalled when a printer stencil cleaning unit tool was unverified for this machine
        /// </summary>
        public event PrinterToolUnverifiedEvent PrinterToolUnverified;

        /// <summary>
        /// Event that is signalled when a printer cover is opened for this machine.
        /// </summary>
        public event PrinterCoverOpenedEvent PrinterCoverOpened;

        /// <summary>
        /// Event that is signalled when a printer cover is closed for this machine.
        /// </summary>
        public event PrinterCoverClosedEvent PrinterCoverClosed;

        /// <summary>
        /// Event that is signalled when the capabilities have changed for this machine.
        /// </summary>
        public event PrinterCapabilitiesChangedEvent PrinterCapabilitiesChanged;

        /// <summary>
        /// Event that is signalled when the device state has changed for this machine.
        /// </summary>
        [Obsolete]
        public event PrinterDeviceStateChangedEvent PrinterDeviceStateChanged;

        /// <summary>
        /// Event that is signalled when a component level indicator threshold has changed for this machine.
        /// </summary>
        [Obsolete("Please use the ConfigurationChanged event for SetupCenter >= 8.1")]
        public event ComponentLevelIndicatorThresholdChangedEvent ComponentLevelIndicatorThresholdChanged;

        /// <summary>
        /// Event that is signalled when the consumables (paste, stencil cleaning, ..) was updated
        /// </summary>
        public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;
        /// <summary>
        /// Event that is signalled when a new recipe was loaded.
        /// </summary>
        public event NewRecipeActiveEvent NewRecipeActive;
        /// <summary>
        /// Event that is signalled when a feeder has been placed.
        /// </summary>
        public event FeederPlacedEvent FeederPlaced;
        /// <summary>
        /// Event that is signalled when a feeder has been removed.
        /// </summary>
        public event FeederRemovedEvent FeederRemoved;
        /// <summary>
        /// Event that is signalled when a message is received form the business level.
        /// </summary>
        public event MessagesReceivedEvent MessagesReceived;
        /// <summary>
        /// Event that is signalled when a new setup is active.
        /// </summary>
        public event NewSetupActiveEvent NewSetupActive;
        /// <summary>
        /// Event that is signalled when a packaging quantity changed.
        /// </summary>
        public event PackagingQuantityChangedEvent PackagingQuantityChanged;
        /// <summary>
        /// Event that is signalled when a setup was changed.
        /// </summary>
        public event SetupChangedEvent SetupChanged;
        #region material
        /// <summary>
        /// Event that is signalled when a material reorder occurs
        /// </summary>
        public event MaterialReorderedEvent MaterialReordered;
        /// <summary>
        /// Event that is signalled when a packaging unit was consumed.
        /// </summary>
        public event PackagingUnitConsumedEvent PackagingUnitConsumed;
        /// <summary>
        /// Event that is signalled when a packaging unit was moved.
        /// </summary>
        public event MaterialMovedEvent MaterialMoved;
        /// <summary>
        /// Event that is signalled when a feeder table was placed.
        /// </summary>
        public event TablePlacedEvent TablePlaced;
        /// <summary>
        /// Event that is signalled when a feeder table was removed.
        /// </summary>
        public event TableRemovedEvent TableRemoved;
        /// <summary>
        /// Event that is signalled when a packaging unit was created.
        /// </summary>
        public event PackagingUnitCreatedEvent PackagingUnitCreated;
        /// <summary>
        /// Event that is signalled when a packaging unit was updated.
        /// </summary>
        public event PackagingUnitUpdatedEvent PackagingUnitUpdated;
        /// <summary>
        /// Event that is signalled when a packaging unit was deleted.
        /// </summary>
        public event PackagingUnitDeletedEvent PackagingUnitDeleted;
        #endregion material
        /// <summary>
        /// Event that is signalled when the machine was locked.
        /// </summary>
        public event LockStateChangedEvent LockStateChanged;
        /// <summary>
        /// Event that is signalled when a splice chain was split. The stay parameter can be split or combine.
        /// </summary>
        public event SpliceChainSplitEvent SpliceChainSplit;
        /// <summary>
        /// Event that is signalled when a feeder was placed into an instant feeder unit.
        /// </summary>
        public event InstantFeederPlacedEvent InstantFeederPlaced;
        /// <summary>
        /// Event that is signalled when a feeder was removed from an instant feeder unit.
        /// </summary>
        public event InstantFeederRemovedEvent InstantFeederRemoved;
        /// <summary>
        /// Event that is signalled when the line is requesting production data for a new Setup.
        /// </summary>
        public event NewSetupControlDataRequestedEvent NewSetupControlDataRequested;

        #endregion

        #region public_properties  

        /// <summary>
        /// Indicates whether the <see cref="EventReceiver"/> has been diposed.
        /// </summary>
        public bool IsDisposed
        {
            get { return _disposed; }
        }

        /// <summary>
        /// Gets the controller of the current event subsciption.
        /// </summary>
        public SubscriptionController SubscriptionController { get; private set; }

        #endregion

        #region methods

        ///<summary>
        /// This method forwards a request from the SiplaceSetupCenterService to the subscribed client application.
        ///</summary>
        internal void RaiseSiplaceSetupCenterEvent(SetupCenterEventDataRequest request)
        {
            // Events that arrive after disposal are dropped silently. The callback host may still
            // deliver them while it is closing.
            if (_disposed) return;

            if (request is null) return;

            // One request can carry several reports, and each present report raises its own event.
            // Every event has its own try/catch, so a throwing handler is logged and does not stop
            // the events that follow.
            if (request.FeederPlacedReport is not null)
            {
                try
                {
                    FeederPlaced?.Invoke(new FeederPlacedReportRequest(request.FeederPlacedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise FeederPlacedEvent: '{ex.Message}'");
                }
            }

            if (request.FeederRemovedReport is not null)
            {
                try
                {
                    FeederRemoved?.Invoke(new FeederRemovedReportRequest(request.FeederRemovedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise FeederRemovedEvent: '{ex.Message}'");
                }
            }

            if (request.MessagesReceivedReport is not null)
            {
                try
                {
                    MessagesReceived?.Invoke(new MessagesReceivedReportRequest(request.MessagesReceivedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise MessagesReceivedEvent: '{ex.Message}'");
                }
            }

            if (request.NewSetupActiveReport is not null)
            {
                try
                {
                    NewSetupActive?.Invoke(new NewSetupActiveReportRequest(request.NewSetupActiveReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise NewSetupActiveEvent: '{ex.Message}'");
                }
            }

            if (request.PackagingQuantityChangedReport is not null)
            {
                try
                {
                    PackagingQuantityChanged?.Invoke(new PackagingQuantityChangedReportRequest(request.PackagingQuantityChangedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PackagingQuantityChangedEvent: '{ex.Message}'");
                }
            }

            if (request.SetupChangedReport is not null)
            {
                try
                {
                    SetupChanged?.Invoke(new SetupChangedReportRequest(request.SetupChangedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise SetupChangedEvent: '{ex.Message}'");
                }
            }

            if (request.MaterialReorderReport is not null)
            {
                try
                {
                    MaterialReordered?.Invoke(new MaterialReorderReportRequest(request.MaterialReorderReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise MaterialReorderedEvent: '{ex.Message}'");
                }
            }

            if (request.PackagingUnitConsumedReport is not null)
            {
                try
                {
                    PackagingUnitConsumed?.Invoke(new PackagingUnitConsumedReportRequest(request.PackagingUnitConsumedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PackagingUnitConsumedEvent: '{ex.Message}'");
                }
            }

            if (request.MaterialMovedReport is not null)
            {
                try
                {
                    MaterialMoved?.Invoke(new MaterialMovedReportRequest(request.MaterialMovedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise MaterialMovedEvent: '{ex.Message}'");
                }
            }

            if (request.TablePlacedReport is not null)
            {
                try
                {
                    TablePlaced?.Invoke(new TablePlacedReportRequest(request.TablePlacedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise TablePlacedEvent: '{ex.Message}'");
                }
            }

            if (request.TableRemovedReport is not null)
            {
                try
                {
                    TableRemoved?.Invoke(new TableRemovedReportRequest(request.TableRemovedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise TableRemovedEvent: '{ex.Message}'");
                }
            }

            if (request.PackagingUnitCreatedReport is not null)
            {
                try
                {
                    PackagingUnitCreated?.Invoke(new PackagingUnitCreatedReportRequest(request.PackagingUnitCreatedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PackagingUnitCreatedEvent: '{ex.Message}'");
                }
            }

            if (request.PackagingUnitUpdatedReport is not null)
            {
                try
                {
                    PackagingUnitUpdated?.Invoke(new PackagingUnitUpdatedReportRequest(request.PackagingUnitUpdatedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PackagingUnitUpdatedEvent: '{ex.Message}'");
                }
            }

            if (request.PackagingUnitDeletedReport is not null)
            {
                try
                {
                    PackagingUnitDeleted?.Invoke(new PackagingUnitDeletedReportRequest(request.PackagingUnitDeletedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PackagingUnitDeletedEvent: '{ex.Message}'");
                }
            }

            if (request.LockStateChangedReport is not null)
            {
                try
                {
                    LockStateChanged?.Invoke(new LockStateChangedReportRequest(request.LockStateChangedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise LockStateChangedEvent: '{ex.Message}'");
                }
            }

            if (request.SpliceChainSplitReport is not null)
            {
                try
                {
                    SpliceChainSplit?.Invoke(new SpliceChainSplitReportRequest(request.SpliceChainSplitReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise SpliceChainSplitEvent: '{ex.Message}'");
                }
            }

            if (request.InstantFeederPlacedReport is not null)
            {
                try
                {
                    // Instant-feeder reports are wrapped in the same request types as the normal
                    // feeder reports and raised on their own events.
                    InstantFeederPlaced?.Invoke(new FeederPlacedReportRequest(request.InstantFeederPlacedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise InstantFeederPlacedEvent: '{ex.Message}'");
                }
            }

            if (request.InstantFeederRemovedReport is not null)
            {
                try
                {
                    InstantFeederRemoved?.Invoke(new FeederRemovedReportRequest(request.InstantFeederRemovedReport));
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise InstantFeederRemovedEvent: '{ex.Message}'");
                }
            }

            if (request.NewRecipeActiveReport is not null)
            {
                try
                {
                    // From here on, reports are passed to handlers as they were received, without
                    // a wrapper request object.
                    NewRecipeActive?.Invoke(request.NewRecipeActiveReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise NewRecipeActiveEvent: '{ex.Message}'");
                }
            }

            if (request.ComponentLevelIndicatorThresholdChangedReport is not null)
            {
                try
                {
                    ComponentLevelIndicatorThresholdChanged?.Invoke(request.ComponentLevelIndicatorThresholdChangedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise ComponentLevelIndicatorThresholdChangedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterConsumablesUpdatedReport is not null)
            {
                try
                {
                    PrinterConsumablesUpdated?.Invoke(request.PrinterConsumablesUpdatedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterConsumablesUpdatedReportEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterDeviceStateChangedReport is not null)
            {
                try
                {
                    PrinterDeviceStateChanged?.Invoke(request.PrinterDeviceStateChangedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterDeviceStateChangedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterRecipeVerifiedReport is not null)
            {
                try
                {
                    PrinterRecipeVerified?.Invoke(request.PrinterRecipeVerifiedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterRecipeVerifiedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterMaterialVerifiedReport is not null)
            {
                try
                {
                    PrinterMaterialVerified?.Invoke(request.PrinterMaterialVerifiedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterMaterialVerifiedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterToolVerifiedReport is not null)
            {
                try
                {
                    PrinterToolVerified?.Invoke(request.PrinterToolVerifiedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterToolVerifiedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterMaterialUnverifiedReport is not null)
            {
                try
                {
                    PrinterMaterialUnverified?.Invoke(request.PrinterMaterialUnverifiedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterMaterialUnverifiedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterToolUnverifiedReport is not null)
            {
                try
                {
                    PrinterToolUnverified?.Invoke(request.PrinterToolUnverifiedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterToolUnverifiedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterCoverOpenedReport is not null)
            {
                try
                {
                    PrinterCoverOpened?.Invoke(request.PrinterCoverOpenedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterCoverOpenedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterCoverClosedReport is not null)
            {
                try
                {
                    PrinterCoverClosed?.Invoke(request.PrinterCoverClosedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterCoverClosedEvent: '{ex.Message}'");
                }
            }

            if (request.PrinterCapabilitiesChangedReport is not null)
            {
                try
                {
                    PrinterCapabilitiesChanged?.Invoke(request.PrinterCapabilitiesChangedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise PrinterCapabilitiesChangedEvent: '{ex.Message}'");
                }
            }

            if (request.ConfigurationChangedReport is not null)
            {
                try
                {
                    ConfigurationChanged?.Invoke(request.ConfigurationChangedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise ConfigurationChangedEvent: '{ex.Message}'");
                }
            }

            if (request.NewSetupControlDataRequestedReport is not null)
            {
                try
                {
                    NewSetupControlDataRequested?.Invoke(request.NewSetupControlDataRequestedReport);
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to raise NewSetupControlDataRequestedEvent: '{ex.Message}'");
                }
            }
        }

        /// <summary>
        /// <para>Subscribes to the Setup Center events using the given <see cref="EventReceiverSubscriptionDescription"/>.</para>
        /// <para>In the subscription description the FilterStrings, FilterType and FilterIsCaseInvariant properties can be set in order to filter the incoming events.</para>
        /// <para>The events are filtered according to the entry that is specified in FilterType. In the FilterStrings property a list of possible values can be provided on which the events are filtered on.</para>
        /// </summary>
        /// <param name="subscriptionDescription">The event receiver subscription description.</param>
        /// <returns>Returns the current <see cref="SubscriptionController"/> instance.</returns>
        public SubscriptionController SubscribeToCoreEvents(EventReceiverSubscriptionDescription subscriptionDescription)
        {
            // Arguments are validated before the callback host is opened, so a bad description
            // leaves no host running.
            if (_disposed) throw new ObjectDisposedException("EventReceiver");

            if (subscriptionDescription == null) throw new ArgumentNullException("subscriptionDescription");
            if (string.IsNullOrEmpty(subscriptionDescription.CoreComputerName)) throw new ArgumentException("Property CoreComputerName of parameter subscriptionDescription is null or empty.", "CoreComputerName");
            // The callback address serves both as the host endpoint and as the NotifyTo address
            // sent to the core, so it must be absolute.
            if (!Uri.IsWellFormedUriString(subscriptionDescription.EventReceiverCallbackServiceAddress, UriKind.Absolute)) throw new ArgumentException("Property EventReceiverCallbackServiceAddress of parameter subscriptionDescription is not a valid absolute URI.", "EventReceiverCallbackServiceAddress");

            // 1) Setup callback service
            if (_siplaceSetupCenterCallbackServiceHost == null)
            {
                // The service instance is passed as a singleton, so every callback goes to this
                // receiver through RaiseSiplaceSetupCenterEvent.
                _siplaceSetupCenterCallbackServiceHost = new ServiceHost(new SiplaceSetupCenterCallbackService(this));

                var binding = EndpointHelper.CreateBindingFromEndpointString(subscriptionDescription.EventReceiverCallbackServiceAddress);

                try
                {
                    _siplaceSetupCenterCallbackServiceHost.AddServiceEndpoint(
                                      typeof(ISiplaceSetupCenterNotifyNewDuplex),
                                      binding,
                                      subscriptionDescription.EventReceiverCallbackServiceAddress);

                    // The callback endpoint must be listening before Subscribe or Renew, otherwise
                    // events pushed right after subscribing have nowhere to arrive.
                    _siplaceSetupCenterCallbackServiceHost.Open();
                }
                catch (Exception)
                {
                    // A host that failed to open is dropped, so the next call builds a new one.
                    var failedHost = _siplaceSetupCenterCallbackServiceHost;
                    _siplaceSetupCenterCallbackServiceHost = null;
                    failedHost.Abort();
                    throw;
                }
            }

            var notifyToEndpointaddress = new EndpointAddress(subscriptionDescription.EventReceiverCallbackServiceAddress);

            // 2) Subscribe
            ISubscriptionManager subscriptionProxy = null;

            try
            {
                subscriptionProxy = subscriptionDescription.GetSubscriptionManagerProxy();

                // Subscribe to specified core
                var subscribeRequest = new Subscribe
                {
                    Delivery = new Delivery
                    {
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable",
                        NotifyTo = notifyToEndpointaddress
                    }
                };

                var subscriptionExpiration = new Expires
                {
                    Value = subscriptionDescription.CreateSubscriptionExipiration()
                };

                subscribeRequest.Expires = subscriptionExpiration;

                // check whether subscription is already subscribed
                Subscription subscription = GetSetupCenterSubscription(subscriptionProxy, notifyToEndpointaddress, subscriptionDescription.SubscriptionIdString);
                Subscription updatedSubscription = null;
                if (subscription != null)
                {
                    var subscriptionRenew = new Renew
                    {
                        Expires = subscriptionExpiration
                    };

                    // Renewing applies the newly computed expiration to the existing subscription
                    // instead of creating a second one.
                    subscriptionProxy.Renew(new RenewRequest
                    {
                        Identifier = subscription.Manager.Identifier,
                        SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic,
                        Body = subscriptionRenew
                    });

                    // The subscription is fetched again after renewal so that the checks below see
                    // the server's current state. This assumes the lookup by id still finds it; a
                    // null result here would throw on the next line.
                    updatedSubscription = GetSetupCenterSubscription(subscriptionProxy, notifyToEndpointaddress, subscription.Manager.Identifier.GuidString);
                    var updateRequest = new UpdateSubscriptionRequest { GuidString = updatedSubscription.Manager.Identifier.GuidString };
                    var requestUpdate = false;

                    // The NotifyTo address is compared only when the subscription was found by id.
                    // A lookup by endpoint already matched on that address.
                    if (subscriptionDescription.SubscriptionIdString != null
                         && !string.Equals(updatedSubscription.Delivery.NotifyTo.ToString(), notifyToEndpointaddress.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        requestUpdate = true;
                        updateRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(notifyToEndpointaddress);
                    }

                    // An existing filter is left unchanged even if the filter strings differ. The
                    // filter is only added when none exists, or cleared when filtering is turned
                    // off.
                    if (subscriptionDescription.FilterDataType != FilterDataType.None && updatedSubscription.Filter == null)
                    {
                        var setupCenterXPathFilter = subscriptionDescription.CreateXPathMessageFilter();
                        // A null filter, from an empty list, means no update is sent for the
                        // filter.
                        if (setupCenterXPathFilter != null)
                        {
                            updateRequest.Filter = setupCenterXPathFilter;
                            requestUpdate = true;
                        }
                    }
                    else if (subscriptionDescription.FilterDataType == FilterDataType.None && updatedSubscription.Filter != null)
                    {
                        updateRequest.ClearFilter = true;
                        requestUpdate = true;
                    }

                    // UpdateSubscription is called only when something differs, which avoids a
                    // needless round trip.
                    if (requestUpdate) updatedSubscription = subscriptionProxy.UpdateSubscription(updateRequest).UpdatedSubscription;
                }
                else
                {
                    // add filter stuff
                    if (subscriptionDescription.FilterDataType != FilterDataType.None)
                    {
                        var setupCenterXPathFilter = subscriptionDescription.CreateXPathMessageFilter();
                        if (setupCenterXPathFilter != null)
                            subscribeRequest.Filter = setupCenterXPathFilter;
                    }

                    var subscribeResponse = subscriptionProxy.Subscribe(new SubscribeRequest(subscribeRequest)
                    {
                        SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic
                    });

                    // The subscription is read back by its new id so that both branches hand the
                    // controller the same server-side view.
                    updatedSubscription = GetSetupCenterSubscription(subscriptionProxy, notifyToEndpointaddress, subscribeResponse.Body.SubscriptionManager.Identifier.GuidString);
                }

                // The id is written back to the caller's description, so a later call finds the
                // subscription by id and renews it.
                subscriptionDescription.SubscriptionIdString = updatedSubscription.Manager.Identifier.GuidString;

                SubscriptionController = new SubscriptionController(updatedSubscription, subscriptionDescription);

                return SubscriptionController;
            }
            finally
            {
                // The proxy channel is closed on success and on failure. The subscription stays
                // alive on the server after the channel is closed.
                EndpointHelper.CloseChannel(subscriptionProxy);
            }
        }

        /// <summary>
        /// Helper method to retrieve the SetupCenter subscrption by endpoint and eventingsource name for eventing spec 1.1.
        /// </summary>
        /// <param name="subscriptionManagerInstance"></param>
        /// <param name="subscriptionEndpoint"></param>
        /// <param name="subscriptionId"></param>
        /// <returns></returns>
        private static Subscription GetSetupCenterSubscription(ISubscriptionManager subscriptionManagerInstance, EndpointAddress subscriptionEndpoint, string subscriptionId = null)
        {
            SubscriptionDescriptor descriptor;
            if (subscriptionId == null)
            {
                descriptor = new SubscriptionDescriptor
                {
                    Endpoint = EndpointAddressAugust2004.FromEndpointAddress(subscriptionEndpoint),
                    Topic = EventReceiverSubscriptionDescription.SubscriptionTopic
                };
            }
            else
            {
                descriptor = new SubscriptionDescriptor
                {
                    Id = subscriptionId
                };
            }

            // If nothing matches, the result is null, and callers treat null as "not subscribed".
            return subscriptionManagerInstance.GetSubscriptions(descriptor).FirstOrDefault();
        }

        /// <summary>
        /// Only non-permanent subscriptions are unsubscribed when disposing. Permanent ones are
        /// meant to survive the receiver and are found again by id or endpoint on the next
        /// subscribe.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (SubscriptionController != null && SubscriptionController.SubscriptionDescriptor.NonPermanentSubscription)
                    {
                        try
                        {
                            try
                            {
                                // Unsubscribe failures are swallowed so that disposal continues,
                                // and the controller is still disposed in the finally block.
                                SubscriptionController.Unsubscribe();
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }
                        finally
                        {
                            SubscriptionController.Dispose();
                        }
                    }

                    try
                    {
                        // The host is closed with a 2-second limit, so a hung close cannot block
                        // disposal for long.
                        EndpointHelper.CloseCommunicationObject(_siplaceSetupCenterCallbackServiceHost, TimeSpan.FromSeconds(2));
                    }
                    catch (Exception)
                    {
                        // ignore
                    }
                }

                // These fields are cleared even when disposing is false, so the receiver cannot be
                // reused after disposal.
                _siplaceSetupCenterCallbackServiceHost = null;
                SubscriptionController = null;

                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }

    /// <summary>
    /// The description object that supplies necessary information for subscribing to the Setup Center events.
    /// </summary>
    public class EventReceiverSubscriptionDescription
    {
        /// <summary>
        /// The topic of the Setup Center event subscription.
        /// </summary>
        public const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";

        #region EventReceiverSubscriptionDescription

        /// <summary>
        /// Gets or sets the computer name of the SiplaceHost to subscribe to.
        /// </summary>
        public string CoreComputerName { get; set; }

        /// <summary>
        /// Indicates whether the connection to the Core should use the Core's TCP port.
        /// In SiplaceConnect 3.1 TCP port 1406 (instead of 1405) is used by default.
        /// The default value of this property is true.
        /// </summary>
        public bool UseCoreTcpPort { get; set; } = true;

        /// <summary>
        /// Gets or sets the port number for the connection to the SIPLACE.OIB.Connect core.
        /// </summary>
        public int? CorePortNumber { get; set; }


        /// <summary>
        /// The callback address on which the client receives events.
        /// </summary>
        public string EventReceiverCallbackServiceAddress { get; set; }

        /// <summary>
        /// The subscription timeout value. This property is required and relevant if and only
        /// if the subscription is non permanent (<see cref="NonPermanentSubscription"/> is true).
        /// </summary>
        public TimeSpan? SubscriptionTimeout { get; set; }

        /// <summary>
        /// Flag indicating whether the specified subscription will be a non permanent subscriptions which expires after the specified
        /// <see cref="EventReceiverSubscriptionDescription.SubscriptionTimeout" />.
        /// The default value is <c>false</c>.
        /// </summary>
        public bool NonPermanentSubscription { get; set; } = false;

        /// <summary>
        /// Flag indicating whether the subscription's expiration time will be automatically renewed.
        /// The default value is <c>false</c>.
        /// </summary>
        public bool AutorenewSubscription { get; set; } = false;

        /// <summary>
        /// The autorenew time span which will be used in order to renew the subscription after the timer has been elapsed.
        /// </summary>
        public TimeSpan? AutorenewTimeSpan { get; set; }

        /// <summary>
        /// The subscription id as GUID string.
        /// </summary>
        public string SubscriptionIdString { get; set; }

        /// <summary>
        /// The <see cref="FilterDataType"/> which specifies the Vendor or FactoryLocation of the Setup Center filter.
        /// The default value ist set to <see cref="FilterDataType.None"/>.
        /// </summary>
        public FilterDataType FilterDataType { get; set; } = FilterDataType.None;

        /// <summary>
        /// The list of filters for the XpathMessageFilter.
        /// </summary>
        public List<string> FilterStrings { get; set; }

        /// <summary>
        /// Indicates whether the SetupCenter XpathMessageFilter filters case invariant.
        /// </summary>
        public bool FilterIsCaseInvariant { get; set; }
        #endregion EventReceiverSubscriptionDescription

        /// <summary>
        /// Get a proxy to the Subscription Manager.
        /// </summary>
        /// <returns></returns>
        internal ISubscriptionManager GetSubscriptionManagerProxy()
        {

            #region Eventing

            // This is the same check as in SubscribeToCoreEvents, repeated because this method is
            // internal and can be called on its own.
            if (string.IsNullOrEmpty(CoreComputerName)) throw new NullReferenceException("CoreComputerName");

            // An explicit CorePortNumber always wins. Otherwise the port is 1406 for net.tcp and
            // 1405 for http.
            var portNumber = CorePortNumber ?? (UseCoreTcpPort ? 1406 : 1405);

            var uriBuilder =
                new UriBuilder
                {
                    Scheme = UseCoreTcpPort ? "net.tcp" : "http",
                    Host = CoreComputerName,
                    Port = portNumber,
                    Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
                };

            var managerEndpointAddress = new EndpointAddress(uriBuilder.Uri);

            var binding = EndpointHelper.CreateBindingFromEndpointString(managerEndpointAddress.ToString(), false, false);

            return ChannelFactory<ISubscriptionManager>.CreateChannel(binding, managerEndpointAddress);

            #endregion Eventing
        }

        /// <summary>
        /// Helper method to create the SetupCenter subscription expiration date and time.
        /// </summary>
        /// <returns>Subscription expiration date and time in UTC.</returns>
        /// <exception cref="System.ArgumentException">NonPermanentSubscription is true but SubscriptionTimeout has not been specified.</exception>
        internal DateTime CreateSubscriptionExipiration()
        {
            // A non-permanent subscription needs a timeout. Without one it would expire
            // immediately at DateTime.Now.
            if (NonPermanentSubscription && !SubscriptionTimeout.HasValue) throw new ArgumentException("Property SubscriptionTimeout is null but a non permanent subscription should be created.", "SubscriptionTimeout");

            DateTime dateResult;

            if (!NonPermanentSubscription)
            {
                // Permanent subscriptions use the maximum date as a "never expires" value. Calling
                // ToUniversalTime on MaxValue, which has an unspecified kind, is treated as local
                // time and clamps to MaxValue instead of overflowing.
                dateResult = DateTime.MaxValue;
                return dateResult.ToUniversalTime();
            }

            // Local time plus the timeout is converted to UTC. For example, a 10-minute timeout at
            // 12:00 local in UTC+1 gives 11:10 UTC.
            dateResult = DateTime.Now;
            dateResult = dateResult.Add(SubscriptionTimeout ?? TimeSpan.Zero);

            return dateResult.ToUniversalTime();
        }

        /// <summary>
        /// Helper method to create and configure the <see cref="XPathMessageFilter"/>.
        /// </summary>
        /// <returns>The configured XpathMessageFilter.</returns>
        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathMessageFilter = null;
            // Returns null when there is no filter type or when the list is null or empty. Callers
            // then send no filter rather than an empty predicate, which would not be valid XPath.
            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                xPathMessageFilter = CreateXPathMessageFilterDataInput(FilterDataType, FilterStrings, FilterIsCaseInvariant);
            }

            return xPathMessageFilter;
        }

        /// <summary>
        /// Helper method which creates the <see cref="XPathMessageFilter"/>.
        /// </summary>
        /// <param name="xPathFilterDataType">This specifies the <see cref="FilterDataType"/>.</param>
        /// <param name="listValues">Strings for the criteria which should be filtered.</param>
        /// <param name="caseInvariant">Defines whether the filter will be case invariant.</param>
        /// <returns>Returns XPathMessageFilter</returns>
        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, IReadOnlyList<string> listValues, bool caseInvariant)
        {
            string filterExpression = CreateFilterExpression(listValues, caseInvariant);
            // FactoryLocation is matched in the message namespace (prefix h), and every other
            // filter type in the data namespace (prefix b). The enum name itself is used as the
            // element name, so renaming an enum member changes the XPath. For Vendor with ["X"]
            // the expression is //b:Vendor[. = "X"].
            string xPathExpression = xPathFilterDataType == FilterDataType.FactoryLocation
                                              ? string.Format("//h:{0}[{1}]", xPathFilterDataType, filterExpression)
                                              : string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression);

            // The prefixes h and b used in the expression must be registered in this manager, or
            // the filter cannot resolve them.
            return new XPathMessageFilter(xPathExpression, CreateXmlNamespaceManager());
        }

        /// <summary>
        /// Helper method to create filterexpression.
        /// </summary>
        /// <param name="filters">Strings for the criteria which should be filtered.</param>
        /// <param name="caseInvariant">Defines whether the filter will be case invariant.</param>
        /// <returns>The created filterstring.</returns>
        private static string CreateFilterExpression(IReadOnlyList<string> filters, bool caseInvariant)
        {
            var filterStringBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < filters.Count; i++)
            {
                // Each value becomes one predicate, and the predicates are joined with "or". For
                // ["A","B"] with case-sensitive matching, the result is: . = "A" or . = "B".
                if (i > 0)
                {
                    filterStringBuilder.Append(" or ");
                }

                string filterValue = filters[i];

                if (caseInvariant)
                {
                    // Builds the character set for an XPath translate() that lowercases the node
                    // text. The first string holds the distinct lowercase
                    // characters of the value and the second their uppercase forms. For "Abb" they
                    // are "ab" and "AB", so translate maps A→a and B→b before comparing with
                    // "abb". Only characters that occur in the filter value are folded, which is
                    // enough for an equality test.
                    string lowerCaseConditions = new string(filterValue.ToLower().Distinct().ToArray());
                    string upperCaseConditions = lowerCaseConditions.ToUpper();
                    // The format arguments are given as (upper, lower), so translate(., 'AB',
                    // 'ab') turns uppercase node characters into lowercase ones. The right side is
                    // the lowercased filter value. Swapping the two arguments would make the
                    // comparison fail for mixed-case input.
                    filterStringBuilder.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"", upperCaseConditions, lowerCaseConditions, filterValue.ToLower());
                }
                else
                {
                    // The value is inserted between double quotes without escaping, so a filter
                    // string that contains a double quote produces an XPath that cannot be parsed.
                    filterStringBuilder.AppendFormat(". = \"{0}\"", filterValue);
                }
            }

            return filterStringBuilder.ToString();
        }

        /// <summary>
        /// Gets the XmlNamespaceManager for the SetupCenter.
        /// </summary>
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // create the full message, then extract the XMLNamespaceManager
            var data = new LineConfiguration();
            // The manager must share the NameTable of a parsed document, so a default
            // LineConfiguration is serialized and parsed only to obtain that table. The namespaces
            // themselves are added below.
            var xmlData = ConvertToXml(data);

            // parse
            var stringReader = new XmlTextReader(xmlData, XmlNodeType.Document, null);
            var xpathDocument = new XPathDocument(stringReader);
            var xpathNavigator = xpathDocument.CreateNavigator();

            // set namespaces
            var manager = new XmlNamespaceManager(xpathNavigator.NameTable);
            manager.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
            manager.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
            manager.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            manager.AddNamespace("h", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message");
            manager.AddNamespace("b", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data");
            return manager;
        }

        /// <summary>
        /// Helper method to serialize generic type to xml string.
        /// </summary>
        /// <typeparam name="T">Generic type.</typeparam>
        /// <param name="siplaceData">Value object to serialize to xml.</param>
        /// <returns>The serialized xml string.</returns>
        private static string ConvertToXml<T>(T siplaceData)
        {
            DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(T));

            using (var memoryStream = new System.IO.MemoryStream())
            {
                dataContractSerializer.WriteObject(memoryStream, siplaceData);
                // Encoding.Default is the system ANSI code page, while DataContractSerializer
                // writes UTF-8. The XML here is used only to get a NameTable, so the content is
                // not read.
                return System.Text.Encoding.Default.GetString(memoryStream.ToArray());
            }
        }
    }
}
