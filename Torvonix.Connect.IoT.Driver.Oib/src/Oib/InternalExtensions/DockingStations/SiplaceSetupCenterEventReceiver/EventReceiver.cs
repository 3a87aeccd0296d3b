using System;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using SiplaceSetupCenterEventReceiver;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Bridges the Core's SIPLACE:OIB:SetupCenter:NotifyNew subscription to .NET events. One
    /// instance owns at most one callback ServiceHost and the controller from its latest
    /// subscription. After Dispose, incoming notifications are dropped and subscribing throws
    /// ObjectDisposedException.
    /// </summary>
    public class EventReceiver : IDisposable
    {
        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.ConfigurationChangedReport"/>.
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterRecipeVerifiedReport"/>.
        /// </summary>
        public event PrinterRecipeVerifiedEvent PrinterRecipeVerified;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterMaterialVerifiedReport"/>.
        /// </summary>
        public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterToolVerifiedReport"/>.
        /// </summary>
        public event PrinterToolVerifiedEvent PrinterToolVerified;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterMaterialUnverifiedReport"/>.
        /// </summary>
        public event PrinterMaterialUnverifiedEvent PrinterMaterialUnverified;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterToolUnverifiedReport"/>.
        /// </summary>
        public event PrinterToolUnverifiedEvent PrinterToolUnverified;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterCoverOpenedReport"/>.
        /// </summary>
        public event PrinterCoverOpenedEvent PrinterCoverOpened;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterCoverClosedReport"/>.
        /// </summary>
        public event PrinterCoverClosedEvent PrinterCoverClosed;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterCapabilitiesChangedReport"/>.
        /// </summary>
        public event PrinterCapabilitiesChangedEvent PrinterCapabilitiesChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterDeviceStateChangedReport"/>.
        /// </summary>
        [Obsolete]
        public event PrinterDeviceStateChangedEvent PrinterDeviceStateChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.ComponentLevelIndicatorThresholdChangedReport"/>.
        /// </summary>
        [Obsolete("Please use the ConfigurationChanged event for SetupCenter >= 8.1")]
        public event ComponentLevelIndicatorThresholdChangedEvent ComponentLevelIndicatorThresholdChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PrinterConsumablesUpdatedReport"/>.
        /// </summary>
        public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.NewRecipeActiveReport"/>.
        /// </summary>
        public event NewRecipeActiveEvent NewRecipeActive;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.FeederPlacedReport"/>.
        /// </summary>
        public event FeederPlacedEvent FeederPlaced;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.FeederRemovedReport"/>.
        /// </summary>
        public event FeederRemovedEvent FeederRemoved;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.MessagesReceivedReport"/>.
        /// </summary>
        public event MessagesReceivedEvent MessagesReceived;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.NewSetupActiveReport"/>.
        /// </summary>
        public event NewSetupActiveEvent NewSetupActive;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PackagingQuantityChangedReport"/>.
        /// </summary>
        public event PackagingQuantityChangedEvent PackagingQuantityChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.SetupChangedReport"/>.
        /// </summary>
        public event SetupChangedEvent SetupChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.MaterialReorderReport"/>.
        /// </summary>
        public event MaterialReorderedEvent MaterialReordered;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PackagingUnitConsumedReport"/>.
        /// </summary>
        public event PackagingUnitConsumedEvent PackagingUnitConsumed;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.MaterialMovedReport"/>.
        /// </summary>
        public event MaterialMovedEvent MaterialMoved;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.TablePlacedReport"/>.
        /// </summary>
        public event TablePlacedEvent TablePlaced;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.TableRemovedReport"/>.
        /// </summary>
        public event TableRemovedEvent TableRemoved;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PackagingUnitCreatedReport"/>.
        /// </summary>
        public event PackagingUnitCreatedEvent PackagingUnitCreated;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PackagingUnitUpdatedReport"/>.
        /// </summary>
        public event PackagingUnitUpdatedEvent PackagingUnitUpdated;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.PackagingUnitDeletedReport"/>.
        /// </summary>
        public event PackagingUnitDeletedEvent PackagingUnitDeleted;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.LockStateChangedReport"/>.
        /// </summary>
        public event LockStateChangedEvent LockStateChanged;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.SpliceChainSplitReport"/>.
        /// </summary>
        public event SpliceChainSplitEvent SpliceChainSplit;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.InstantFeederPlacedReport"/>.
        /// </summary>
        public event InstantFeederPlacedEvent InstantFeederPlaced;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.InstantFeederRemovedReport"/>.
        /// </summary>
        public event InstantFeederRemovedEvent InstantFeederRemoved;

        /// <summary>
        /// Event that is raised when a <see cref="SetupCenterEventDataRequest"/> was received for
        /// <see cref="SetupCenterEventDataRequest.NewSetupControlDataRequestedReport"/>.
        /// </summary>
        public event NewSetupControlDataRequestedEvent NewSetupControlDataRequested;
        
        /// <summary>
        /// Created on the first SubscribeToCoreEvents call that opens it and reused after that. Later
        /// calls never rebuild an opened host, so the endpoint stays on the address given first, even if a later
        /// description names another NotifyTo address.
        /// </summary>
        private ServiceHost _siplaceSetupCenterCallbackServiceHost = null;
        private bool _disposed = false;

        /// <summary>
        /// Checked by SiplaceSetupCenterCallbackService, which refuses to be built for a receiver
        /// that is already disposed.
        /// </summary>
        public bool IsDisposed => _disposed;

        /// <summary>
        /// Replaced on every successful SubscribeToCoreEvents call and cleared by Dispose. Dispose
        /// reads it to decide whether to unsubscribe.
        /// </summary>
        public SubscriptionController SubscriptionController { get; private set; }

        /// <summary>
        /// Called by the callback service for each notification from the Core. A request may carry
        /// several reports. Each one that is not null raises its own event, in the fixed order
        /// below, so one request can fire several events. Every handler call is wrapped on its own.
        /// An exception from one event never stops the later events and never reaches the WCF
        /// callback. Within one multicast event, though, a throwing handler skips the handlers
        /// after it.
        /// </summary>
        internal void RaiseSiplaceSetupCenterEvent(SetupCenterEventDataRequest request)
        {
            // Notifications that arrive after Dispose, while the host is still shutting down, are
            // dropped here.
            if (_disposed) return;
            if (request == null) return;

            // Feeder, table, material, setup, message and packaging reports are wrapped in a new
            // request object before the event is raised.
            if (request.FeederPlacedReport != null)
            {
                try
                {
                    FeederPlaced?.Invoke(new FeederPlacedReportRequest(request.FeederPlacedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.FeederRemovedReport != null)
            {
                try
                {
                    FeederRemoved?.Invoke(new FeederRemovedReportRequest(request.FeederRemovedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.MessagesReceivedReport != null)
            {
                try
                {
                    this.MessagesReceived?.Invoke(new MessagesReceivedReportRequest(request.MessagesReceivedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.NewSetupActiveReport != null)
            {
                try
                {
                    NewSetupActive?.Invoke(new NewSetupActiveReportRequest(request.NewSetupActiveReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PackagingQuantityChangedReport != null)
            {
                try
                {
                    PackagingQuantityChanged?.Invoke(new PackagingQuantityChangedReportRequest(request.PackagingQuantityChangedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.SetupChangedReport != null)
            {
                try
                {
                    SetupChanged?.Invoke(new SetupChangedReportRequest(request.SetupChangedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.MaterialReorderReport != null)
            {
                try
                {
                    MaterialReordered?.Invoke(new MaterialReorderReportRequest(request.MaterialReorderReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PackagingUnitConsumedReport != null)
            {
                try
                {
                    PackagingUnitConsumed?.Invoke(new PackagingUnitConsumedReportRequest(request.PackagingUnitConsumedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.MaterialMovedReport != null)
            {
                try
                {
                    MaterialMoved?.Invoke(new MaterialMovedReportRequest(request.MaterialMovedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.TablePlacedReport != null)
            {
                try
                {
                    TablePlaced?.Invoke(new TablePlacedReportRequest(request.TablePlacedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.TableRemovedReport != null)
            {
                try
                {
                    TableRemoved?.Invoke(new TableRemovedReportRequest(request.TableRemovedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PackagingUnitCreatedReport != null)
            {
                try
                {
                    PackagingUnitCreated?.Invoke(new PackagingUnitCreatedReportRequest(request.PackagingUnitCreatedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PackagingUnitUpdatedReport != null)
            {
                try
                {
                    PackagingUnitUpdated?.Invoke(new PackagingUnitUpdatedReportRequest(request.PackagingUnitUpdatedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }

            if (request.PackagingUnitDeletedReport != null)
            {
                try
                {
                    PackagingUnitDeleted?.Invoke(new PackagingUnitDeletedReportRequest(request.PackagingUnitDeletedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.LockStateChangedReport != null)
            {
                try
                {
                    this.LockStateChanged?.Invoke(new LockStateChangedReportRequest(request.LockStateChangedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.SpliceChainSplitReport != null)
            {
                try
                {
                    SpliceChainSplit?.Invoke(new SpliceChainSplitReportRequest(request.SpliceChainSplitReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.InstantFeederPlacedReport != null)
            {
                try
                {
                    // Instant feeder reports reuse the same wrapper types as FeederPlaced and
                    // FeederRemoved. Handlers tell them apart only by which event fired.
                    InstantFeederPlaced?.Invoke(new FeederPlacedReportRequest(request.InstantFeederPlacedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.InstantFeederRemovedReport != null)
            {
                try
                {
                    InstantFeederRemoved?.Invoke(new FeederRemovedReportRequest(request.InstantFeederRemovedReport));
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            // From here on, each report object is passed to its handlers as received, with no
            // wrapper.
            if (request.NewRecipeActiveReport != null)
            {
                try
                {
                    NewRecipeActive?.Invoke(request.NewRecipeActiveReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            // Obsolete events are still raised, so existing handlers keep working.
            if (request.ComponentLevelIndicatorThresholdChangedReport != null)
            {
                try
                {
                    ComponentLevelIndicatorThresholdChanged?.Invoke(request.ComponentLevelIndicatorThresholdChangedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterConsumablesUpdatedReport != null)
            {
                try
                {
                    PrinterConsumablesUpdated?.Invoke(request.PrinterConsumablesUpdatedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterDeviceStateChangedReport != null)
            {
                try
                {
                    PrinterDeviceStateChanged?.Invoke(request.PrinterDeviceStateChangedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterRecipeVerifiedReport != null)
            {
                try
                {
                    PrinterRecipeVerified?.Invoke(request.PrinterRecipeVerifiedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterMaterialVerifiedReport != null)
            {
                try
                {
                    PrinterMaterialVerified?.Invoke(request.PrinterMaterialVerifiedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterToolVerifiedReport != null)
            {
                try
                {
                    PrinterToolVerified?.Invoke(request.PrinterToolVerifiedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterMaterialUnverifiedReport != null)
            {
                try
                {
                    PrinterMaterialUnverified?.Invoke(request.PrinterMaterialUnverifiedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterToolUnverifiedReport != null)
            {
                try
                {
                    PrinterToolUnverified?.Invoke(request.PrinterToolUnverifiedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterCoverOpenedReport != null)
            {
                try
                {
                    PrinterCoverOpened?.Invoke(request.PrinterCoverOpenedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterCoverClosedReport != null)
            {
                try
                {
                    PrinterCoverClosed?.Invoke(request.PrinterCoverClosedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.PrinterCapabilitiesChangedReport != null)
            {
                try
                {
                    PrinterCapabilitiesChanged?.Invoke(request.PrinterCapabilitiesChangedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.ConfigurationChangedReport != null)
            {
                try
                {
                    ConfigurationChanged?.Invoke(request.ConfigurationChangedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            if (request.NewSetupControlDataRequestedReport != null)
            {
                try
                {
                    NewSetupControlDataRequested?.Invoke(request.NewSetupControlDataRequestedReport);
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
        }

        /// <summary>
        /// Subscribes to the event 'SIPLACE:OIB:SetupCenter:NotifyNew' at the Core computer.
        /// </summary>
        /// <param name="subscriptionDescription">Describes the <see cref="EventReceiverSubscriptionDescription"/>.</param>
        /// <returns></returns>
        public SubscriptionController SubscribeToCoreEvents(EventReceiverSubscriptionDescription subscriptionDescription)
        {
            // These checks run before any host is opened or any call is made to the Core. A failed
            // argument leaves no side effects.
            if (_disposed) throw new ObjectDisposedException("EventReceiver");
            if (subscriptionDescription == null) throw new ArgumentNullException(nameof(subscriptionDescription));
            if (string.IsNullOrEmpty(subscriptionDescription.CoreComputerName)) throw new ArgumentException("Property CoreComputerName of parameter subscriptionDescription is null or empty.", nameof(EventReceiverSubscriptionDescription.CoreComputerName));
            // The address must be absolute. It is used both as the local host endpoint and as the
            // NotifyTo address the Core pushes to.
            if (!Uri.IsWellFormedUriString(subscriptionDescription.EventReceiverCallbackServiceAddress, UriKind.Absolute)) throw new ArgumentException("Property EventReceiverCallbackServiceAddress of parameter subscriptionDescription is not a valid absolute URI.", nameof(EventReceiverSubscriptionDescription.EventReceiverCallbackServiceAddress));
            if (_siplaceSetupCenterCallbackServiceHost == null)
            {
                _siplaceSetupCenterCallbackServiceHost = new ServiceHost(new SiplaceSetupCenterCallbackService(this));
                // The binding is derived from the callback address string, so its scheme decides
                // the transport of the callback host.
                var binding = EndpointHelper.CreateBindingFromEndpointString(subscriptionDescription.EventReceiverCallbackServiceAddress);
                try
                {
                    _siplaceSetupCenterCallbackServiceHost.AddServiceEndpoint(
                        typeof(ISiplaceSetupCenterNotifyNewDuplex),
                        binding,
                        subscriptionDescription.EventReceiverCallbackServiceAddress);
                    _siplaceSetupCenterCallbackServiceHost.Open();
                }
                catch (Exception)
                {
                    var failedHost = _siplaceSetupCenterCallbackServiceHost;
                    _siplaceSetupCenterCallbackServiceHost = null;
                    failedHost.Abort();
                    throw;
                }
            }

            // This is the address the Core delivers to. It is also the key used to find an
            // existing subscription when no ID is known.
            EndpointAddress subscriptionEndpoint = new EndpointAddress(subscriptionDescription.EventReceiverCallbackServiceAddress);

            ISubscriptionManager subscriptionManagerInstance = null;
            try
            {
                subscriptionManagerInstance = subscriptionDescription.GetSubscriptionManagerProxy();
                // WS-Eventing push delivery with acknowledgement: the Core calls SetupCenterEvent
                // on the callback host directly.
                Subscribe subscribeRequest = new Subscribe
                {
                    Delivery = new Delivery
                    {
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable",
                        NotifyTo = subscriptionEndpoint
                    }
                };

                // The same expiry is used whether a new subscription is created or an existing one
                // is renewed.
                Expires expiresRequest = new Expires
                {
                    Value = subscriptionDescription.CreateSubscriptionExipiration()
                };
                subscribeRequest.Expires = expiresRequest;

                // With SubscriptionIdString null, the lookup is by endpoint and topic. A restart
                // with the same callback address therefore finds and renews its earlier
                // subscription instead of creating another one.
                Subscription subscription = GetSetupCenterSubscription(subscriptionManagerInstance, subscriptionEndpoint, subscriptionDescription.SubscriptionIdString);

                Subscription currentSubscription = null;
                if (subscription != null)
                {
                    var renewRequest = new Renew { Expires = expiresRequest };
                    // Renewing only extends the expiry. Endpoint and filter changes need the
                    // separate update below.
                    subscriptionManagerInstance.Renew(new RenewRequest { Identifier = subscription.Manager.Identifier, SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic, Body = renewRequest });

                    // The subscription is read again by its manager ID, so the comparisons below
                    // see the Core's state after the renewal.
                    currentSubscription = GetSetupCenterSubscription(subscriptionManagerInstance, subscriptionEndpoint, subscription.Manager.Identifier.GuidString);
                    var updateRequest = new UpdateSubscriptionRequest { GuidString = currentSubscription.Manager.Identifier.GuidString };
                    var updateSubscription = false;

                    // No endpoint update needed when used SubscriptionIdString property was empty.
                    if (subscriptionDescription.SubscriptionIdString != null && !string.Equals(currentSubscription.Delivery.NotifyTo.ToString(), subscriptionEndpoint.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        updateSubscription = true;
                        updateRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(subscriptionEndpoint);
                    }

                    // A filter is only added when the Core's subscription has none. An existing
                    // filter is left as it is, even when FilterStrings differ. If no filter can be
                    // built, because the list is null or empty, nothing changes.
                    if (subscriptionDescription.FilterDataType != FilterDataType.None && currentSubscription.Filter == null)
                    {
                        var filter = subscriptionDescription.CreateXPathMessageFilter();
                        if (filter != null)
                        {
                            updateRequest.Filter = filter;
                            updateSubscription = true;
                        }
                    }
                    else if (subscriptionDescription.FilterDataType == FilterDataType.None && currentSubscription.Filter != null)
                    {
                        updateRequest.ClearFilter = true;
                        updateSubscription = true;
                    }

                    // No update call is made unless the endpoint or the filter has to change.
                    if (updateSubscription)
                    {
                        // The Core's answer replaces the local copy, so the controller is built on
                        // what the Core now stores.
                        currentSubscription = subscriptionManagerInstance.UpdateSubscription(updateRequest).UpdatedSubscription;
                    }
                }
                else // Add subscription
                {
                    // When the filter type is set but no values are given, the subscription is
                    // created without a filter and receives every event.
                    if (subscriptionDescription.FilterDataType != FilterDataType.None)
                    {
                        var filter = subscriptionDescription.CreateXPathMessageFilter();
                        if (filter != null) subscribeRequest.Filter = filter;
                    }
                    var response = subscriptionManagerInstance.Subscribe(new SubscribeRequest(subscribeRequest) { SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic });
                    // The full Subscription is read back by the new ID, because the subscribe
                    // response only carries the identifier.
                    currentSubscription = GetSetupCenterSubscription(subscriptionManagerInstance, subscriptionEndpoint, response.Body.SubscriptionManager.Identifier.GuidString);
                }
                // The ID is written back into the caller's description. Calling again with the
                // same description then renews this subscription instead of adding a new one.
                subscriptionDescription.SubscriptionIdString = currentSubscription.Manager.Identifier.GuidString;
                this.SubscriptionController = new SubscriptionController(currentSubscription, subscriptionDescription);
                return this.SubscriptionController;
            }
            finally
            {
                // The proxy channel is closed whether the calls succeed or throw. The callback
                // host stays open.
                EndpointHelper.CloseChannel(subscriptionManagerInstance);
            }
        }

        /// <summary>
        /// Looks up by ID when one is given, otherwise by endpoint and topic. Returns the first
        /// match, or null if the Core has none.
        /// </summary>
        private static Subscription GetSetupCenterSubscription(ISubscriptionManager subscriptionManagerInstance, EndpointAddress subscriptionEndpoint, string subscriptionId = null)
        {
            SubscriptionDescriptor subscriptionDescriptior;
            if (subscriptionId == null)
            {
                subscriptionDescriptior = new SubscriptionDescriptor
                {
                    Endpoint = EndpointAddressAugust2004.FromEndpointAddress(subscriptionEndpoint),
                    Topic = EventReceiverSubscriptionDescription.SubscriptionTopic
                };
            }
            else
            {
                subscriptionDescriptior = new SubscriptionDescriptor
                {
                    Id = subscriptionId
                };
            }
            return subscriptionManagerInstance.GetSubscriptions(subscriptionDescriptior).FirstOrDefault();
        }

        /// <summary>
        /// Safe to call more than once; only the first call acts. The fields are cleared and the
        /// receiver is marked disposed even when disposing is false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Kill subscription (free some resources at CORE and disable event)
                    if (this.SubscriptionController != null && this.SubscriptionController.SubscriptionDescriptor.NonPermanentSubscription)
                    {
                        try
                        {
                            // A failed unsubscribe, for example when the Core cannot be reached,
                            // must not stop the host from closing below.
                            this.SubscriptionController.Unsubscribe();
                        }
                        catch (Exception)
                        {
                            // Just nothing to do
                        }
                        finally
                        {
                            this.SubscriptionController.Dispose();
                        }
                    }

                    try
                    {
                        // Closing is bounded to two seconds, and any failure is ignored so that
                        // disposal always completes.
                        EndpointHelper.CloseCommunicationObject(_siplaceSetupCenterCallbackServiceHost, TimeSpan.FromSeconds(2));
                    }
                    catch (Exception)
                    {
                        // Just nothing to do
                    }
                }

                _siplaceSetupCenterCallbackServiceHost = null;
                SubscriptionController = null;
                _disposed = true;
            }
        }

        /// <summary>
        /// The receiver has no finalizer, so resources are freed only when Dispose is called.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
