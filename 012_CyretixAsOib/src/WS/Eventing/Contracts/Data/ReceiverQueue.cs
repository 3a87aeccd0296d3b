#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

#endregion

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Defines an endpoint queue in the receiver.  Contains subscriptions
    /// and messages.
    /// </summary>
    /// <remarks>Serializable so that we can write out the contents of the Dispatcher.</remarks>
    [DataContract(Namespace = "http://www.oib.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
#pragma warning disable 618,612
    public class ReceiverQueue : System.IDisposable
    {
        /// <summary>
        /// Set if the process (SM Host in discovery) has unsubscribed from the remote (push) 
        /// queue.
        /// </summary>
        private volatile bool _unsubscribed;

        /// <summary>
        /// Holds messages destined for this endpoint.
        /// </summary>
        private Queue<QueuedMessage> _messages = new Queue<QueuedMessage>();

        /// <summary>
        /// Event to notify finished processing, set after last dequeued message sent on the line).
        /// </summary>
        private volatile ManualResetEvent _finishedProcessingEvent;

        /// <summary>
        /// Holds subscriptions in the receiver endpoint.
        /// </summary>
        private Dictionary<string, Subscription> _subscriptions = new Dictionary<string, Subscription>();

        /// <summary>
        /// Is this queue paused? 
        /// </summary>
        private volatile bool _paused;

        /// <summary>
        /// Status has no field initializer, so a queue built by either constructor starts at the
        /// enum's zero value, while the DefaultValue of Active only tells the serializer what to
        /// treat as default.
        /// </summary>
        private volatile QueueStatus _queueStatus;

        /// <summary>
        /// The Empty Ctor.
        /// </summary>
        public ReceiverQueue()
        {
        } // eof ec

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="createEvent">When true, create ManualResetEvent</param>
        public ReceiverQueue(bool createEvent)
        {
            // The event is optional. A queue built with false, or by the empty constructor, or by
            // deserialization, leaves FinishedProcessingEvent null, so callers must null-check it
            // before waiting or setting.
            if (createEvent)
            {
                _finishedProcessingEvent = new ManualResetEvent(false);
            }
        } // eof ec

        /// <summary>
        /// Provide access to the non-serializable <see cref="ManualResetEvent"/> 
        /// for finished processing notification.
        /// </summary>
        /// <value><see cref="ManualResetEvent"/></value>
        public ManualResetEvent FinishedProcessingEvent
        {
            get
            {
                return _finishedProcessingEvent;
            }
        }

        /// <summary>
        /// Set if this particular queue has already shut down or ill mannered client may terminate w/o renew
        /// we wish to allow reconnecting process after some time rather than 
        /// deleting subscriptions immediately (thus if this is set when we receive subscribe, activate one of expired subscriptions matching our new
        /// mngmt endpoint).
        /// <remarks>Otherwise, clear all subscritions and messages (when new subscribe request arrives).
        /// <para></para>
        /// Process only this queue in aging thread.</remarks>
        /// </summary>
        /// <value>Sequentially consistent.</value>
        public bool Unsubscribed
        {
            get
            {
                return _unsubscribed;
            }

            set
            {
                _unsubscribed = value;
            }
        }

        /// <summary>
        /// Return the address of the endpoint (for debugging purposes).
        /// </summary>
        public string EndpointOfSubscriptionsString
        {
            get
            {
                // The null-conditional returns null when no subscription is held or the first one
                // has no Delivery, instead of throwing.
                string s = EndpointOfSubscriptions?.ToEndpointAddress().ToString();
                return s;
            }
        }

        /// <summary>
        /// Return the address of the endpoint (for debugging purposes).
        /// </summary>
        public EndpointAddressAugust2004 EndpointOfSubscriptions
        {
            get
            {
                // Reads the first subscription under the same lock that AddSubscription and the
                // Subscriptions setter take, so the dictionary is not enumerated while it is being
                // changed.
                lock (_subscriptions)
                {
                    if (_subscriptions.Count > 0)
                    {
                        // Dictionary order is not defined, so "first" is only meaningful while
                        // every subscription in the queue shares one delivery endpoint.
                        Subscription s = System.Linq.Enumerable.First(_subscriptions.Values);
                        return s.Delivery?.EndpointSerialiazable;
                    }

                    // An empty queue has no endpoint to report, so it yields null and never
                    // throws.
                    return null;
                }
            }
        }

        /// <summary>
        /// Return the address of the endpoint (for debugging purposes).
        /// </summary>
        public System.ServiceModel.EndpointAddress EndpointOfSubscriptionsEP
        {
            get
            {
                // Each call takes the subscription lock again through EndpointOfSubscriptions. A
                // change between calls can make this differ from EndpointOfSubscriptionsString.
                EndpointAddressAugust2004 ea = EndpointOfSubscriptions;
                if (ea != null)
                {
                    return ea.ToEndpointAddress();
                }

                return null;
            }
        }

        /// <summary>
        /// Return the address of the endpoint (for solving endpoid + receiver queue -> endpoint of the queue).
        /// </summary>
        [DataMember]
        public System.ServiceModel.EndpointAddressAugust2004 Endpoint { get; set; }

        /// <summary>
        /// Get-/Set the status of the queue.
        /// </summary>
        /// <value>Enum in ReceiverQueue.</value>
        [DataMember(EmitDefaultValue = true)]
        [DefaultValue(QueueStatus.Active)]
        public QueueStatus Status
        {
            get
            {
                return _queueStatus;
            }

            set
            {
                _queueStatus = value;
            }
        }

        /// <summary>
        /// Get-/Set the List representation of <see cref="Subscriptions"/>.
        /// <para></para>
        /// A list is best suited for serialization using a data contact serializer.
        /// </summary>
        [DataMember]
        public List<Subscription> Subscriptions
        {
            get
            {
                // Deserialization can skip field initializers and constructors, so the dictionary
                // may be null at this point. The getter then reports null rather than an empty
                // list.
                if (_subscriptions == null)
                {
                    return null;
                }

                lock (_subscriptions)
                {
                    // Returns a snapshot copy. Adding to or removing from the returned list does
                    // not change this queue.
                    return new List<Subscription>(_subscriptions.Values);
                }
            }

            set
            {
                // The data contract serializer can call this setter on an instance whose field
                // initializers never ran, so the dictionary is created here on demand.
                if (_subscriptions == null)
                {
                    _subscriptions = new Dictionary<string, Subscription>();
                }

                lock (_subscriptions)
                {
                    // Replaces the whole set rather than merging into it. Assigning null leaves
                    // the queue with no subscriptions.
                    _subscriptions.Clear();
                    if (value == null)
                    {
                        return;
                    }

                    foreach (Subscription item in value)
                    {
                        // Keyed by the manager's GuidString. A duplicate id in the incoming list
                        // makes Add throw, which leaves the dictionary partly filled, and a
                        // subscription with a null Manager throws a NullReferenceException.
                        _subscriptions.Add(item.Manager.Identifier.GuidString, item);
                    }
                }
            }
        }

        /// <summary>
        /// Get-/Set the collection of messages waiting in this queue to be sent
        /// as a collection of <typeparamref name="QueuedMessage"/>s.
        /// <remarks>NOTE: Now that the <see cref="ExceptionHandling.DiskFullException"/>
        /// is being thrown and treated properly, the messages are less likely 
        /// to be filling up the memory and causing an OutOfMemory exception.
        /// We don't need to use the property or to be serializing the actual messages.
        /// </remarks>
        /// </summary>
        [Obsolete("This property is not filled any more and will always be empty.")]
        [DataMember]
        public Queue<QueuedMessage> Messages
        {
            get
            {
                if (_messages == null)
                {
                    return null;
                }

                // The lock is released on return, and callers get the live queue itself, not a
                // copy. Any enumeration or change they make after that is not guarded by this
                // lock.
                lock (_messages)
                {
                    return _messages;
                }
            }

            set
            {
                // Same on-demand creation as the Subscriptions setter, for instances built by
                // deserialization.
                if (_messages == null)
                {
                    _messages = new Queue<QueuedMessage>();
                }

                lock (_messages)
                {
                    // Clears first, so assigning the property's own getter result to itself would
                    // empty the queue before it is copied.
                    _messages.Clear();
                    if (value == null)
                    {
                        return;
                    }

                    foreach (QueuedMessage item in value)
                    {
                        _messages.Enqueue(item);
                    }
                }
            }
        }

        /// <summary>
        /// Get-/Set if this queue is the original copy restored from inbox or a lightweight 
        /// copy of the queue (not actual queue, but information about it).
        /// </summary>
        /// <remarks>True if queue returned from asking Dispatcher to copy it, false if we have a lightweight copy.</remarks>
        [DataMember(Order = 1)]
        public bool HasQueue { get; set; }

        /// <summary>
        /// Number of messages <see cref="Messages"/>
        /// </summary>
        [DataMember(Order = 2)]
        public int MessageCount { get; set; }

        /// <summary>
        /// Timestamp when last message was successfully dispatched to subscriber(s)
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime LastSuccessfulSend { get; set; }

        /// <summary>
        /// Timestamp when last message was received by Dispatcher's contract
        /// to be sent to this endpoint.
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime LastReceivedMessage { get; set; }

        /// <summary>
        /// Result text of the last send attempt.
        /// </summary>
        [DataMember(Order = 5)]
        public string LastResult { get; set; }

        /// <summary>
        /// Get-/Set if the queue is paused.
        /// </summary>
        [DataMember(Order = 6)]
        public bool Paused
        {
            get
            {
                return _paused;
            }

            set
            {
                _paused = value;
            }
        }

        /// <summary>
        /// Incoming message count.
        /// </summary>
        [DataMember(Order = 7)]
        public int IncomingMessageCount { get; set; }

        /// <summary>
        /// Outgoing message count.
        /// </summary>
        [DataMember(Order = 7)]
        public int OutgoingMessageCount { get; set; }

        /// <summary>
        /// Error count
        /// </summary>
        [DataMember(Order = 7)]
        public int ErrorCount { get; set; }

        /// <summary>
        /// Max message size in bytes
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageSizeQuota { get; set; }

        /// <summary>
        /// Max message count for a subscription.
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForSubscriptionQuota { get; set; }

        /// <summary>
        /// Max message count for all subscriptions
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForAllSubscriptionsQuota { get; set; }

        /// <summary>
        /// Exception reason value.
        /// </summary>
        [DataMember(Order = 8)]
        public int ExceptionReason { get; set; }

        /// <summary>
        /// Timestamp when last unsuccessful message was sent, if any
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime LastUnsuccessfulSentMessage { get; set; }

        /// <summary>
        /// The service's start up time
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime ServiceStartTime { get; set; }

        /// <summary>
        /// Is this a reliable binding, defaults to false
        /// </summary>
        [DataMember(Order = 8)]
        public bool ReliableBinding { get; set; }

        /// <summary>
        /// True if this queue is a special OIB internal queue (OIB Module or Discovery).
        /// </summary>
        [DataMember(Order = 8)]
        public bool IsOibInternalQueue { get; set; }

        /// <summary>
        /// Max messages allowed for a Push subscription.
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMessageCountForPushSubscriptionQuota { get; set; }

        /// <summary>
        /// Max megabytes for all messages in a Push subscription.
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForPushSubcriptionQuota { get; set; }

        /// <summary>
        /// Max megabytes for all messages in all Push subscriptions.
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForAllPushSubcriptionsQuota { get; set; }

        /// <summary>
        /// Max space available in bytes, (disk space available if we're storing the messages 
        /// to disk).
        /// </summary>
        [DataMember(Order = 9)]
        public long MaxRemainingDataQuota { get; set; }

        /// <summary>
        /// Number of messages thrown away because of the MaxMessageCountForAllSubscriptionsQuota.
        /// </summary>
        [DataMember(Order = 9)]
        public int MessagesThrownAwaySinceLastRestart { get; set; }

        /// <summary>
        /// Number of stored messages, those stored to disk when MaxErros was exceeded.
        /// </summary>
        [DataMember(Order = 9)]
        public long TotalStoredMessageCount { get; set; }

        /// <summary>
        /// Get-/Set the physical database instance for this queue.
        /// </summary>
        [DataMember(Order = 10)]
        public string DatabaseInstance { get; set; }

        /// <summary>
        /// Get-/Set the client APP name for this queue.
        /// </summary>
        [DataMember(Order = 11)]
        public string ClientAppName { get; set; }

        /// <summary>
        /// Get-/Set the client process information for the client app.
        /// </summary>
        [DataMember(Order = 11)]
        public string ClientProcessInfo { get; set; }

        /// <summary>
        /// Database name associated with this receiver queue.
        /// </summary>
        [DataMember(Order = 12)]
        public string DatabaseName { get; set; }

        /// <summary>
        /// Add a subscription to this queue.
        /// </summary>
        /// <param name="sub"><see cref="Subscription"/> instance.</param>
        public void AddSubscription(Subscription sub)
        {
            lock (_subscriptions)
            {
                // A duplicate id is silently ignored, and the subscription that was already stored
                // is kept. A null sub or a null Manager throws before the lock body can change
                // anything.
                if (!_subscriptions.ContainsKey(sub.Manager.Identifier.GuidString))
                {
                    _subscriptions.Add(sub.Manager.Identifier.GuidString, sub);
                }
            }
        } // eof AddSubscription()

        /// <summary>
        /// Dispose of any non-terminating resources.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed before cleanup runs, so the destructor never closes the
            // event a second time.
            GC.SuppressFinalize(this);
            DisposeInternal();
        } // eof Dispose()

        /// <summary>
        /// Return th/e specific subscription.
        /// </summary>
        /// <param name="subscriptionId">GUID.</param>
        /// <returns><see cref="Subscription"/> instance.</returns>
        public Subscription GetSubscription(Identifier subscriptionId)
        {
            lock (_subscriptions)
            {
                // Checks and reads under the lock. The throw comes after the lock is released, so
                // an unknown id raises a general Exception and never returns null.
                if (_subscriptions.ContainsKey(subscriptionId.GuidString))
                {
                    return _subscriptions[subscriptionId.GuidString];
                }
            }

            throw new Exception(
                "ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " +
                subscriptionId);
        } // eosm GetSubscription()

        /// <summary>
        /// Return the subscription that belongs to the next event in the receiving queue.
        /// <remarks>Queues are single endpoint only, expect tthe same subscription for each event.</remarks>
        /// </summary>
        /// <returns>null if no message in queue, <see cref="Subscription"/> of the next event.</returns>
        public Subscription GetSubscription()
        {
            lock (_subscriptions)
            {
                // Messages is read inside the subscription lock, and its own getter takes the
                // message lock. A caller that takes these two locks in the opposite order could
                // deadlock.
                if (Messages.Count > 0)
                {
                    Identifier id = Messages.Peek().SubscriptionId;
                    if (_subscriptions.ContainsKey(id.GuidString))
                    {
                        return _subscriptions[id.GuidString];
                    }

                    // A queued message whose subscription is no longer in the dictionary is
                    // treated as an error, not as "no subscription".
                    throw new Exception(
                        "ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " +
                        id);
                }

                // Returns null only when no messages are waiting.
                return null;
            }
        } // eosm GetSubscription()

        /// <summary>
        /// Return a description of this queue.
        /// </summary>
        /// <returns>Textual description.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder("ReceiverQueue: ");
            // Any formatting failure, such as a null Endpoint passed to LogEP, is swallowed. The
            // text built up to that point is still returned, so ToString never throws.
            try
            {
                sb.AppendFormatSafe("Endpoint: {0}, ", Endpoint.LogEP());
                sb.AppendFormatSafe("Subscriptions Count: {0}, ", Subscriptions.LogCount());
                sb.AppendFormatSafe("Messages Count: {0}, ", Messages.LogCount());
                sb.AppendFormatSafe("MessageCount: {0}, ", MessageCount);
                sb.AppendFormatSafe("Status: {0}, ", Status);
                sb.AppendFormatSafe("HasQueue: {0}, ", HasQueue);
                sb.AppendFormatSafe("LastSuccessfulSend: {0}, ", LastSuccessfulSend);
                sb.AppendFormatSafe("LastUnsuccessfulSentMessage: {0}, ", LastUnsuccessfulSentMessage);
                sb.AppendFormatSafe("LastReceivedMessage: {0}, ", LastReceivedMessage);
                sb.AppendFormatSafe("IncomingMessageCount: {0}, ", IncomingMessageCount);
                sb.AppendFormatSafe("OutgoingMessageCount: {0}, ", OutgoingMessageCount);
                sb.AppendFormatSafe("ErrorCount: {0}, ", ErrorCount);
                sb.AppendFormatSafe("MessagesThrownAwaySinceLastRestart: {0}, ", MessagesThrownAwaySinceLastRestart);
                sb.AppendFormatSafe("MaxMessageSizeQuota: {0}, ", MaxMessageSizeQuota);
                sb.AppendFormatSafe("MaxMessageCountForSubscriptionQuota: {0}, ", MaxMessageCountForSubscriptionQuota);
                sb.AppendFormatSafe(
                    "MaxMessageCountForAllSubscriptionsQuota: {0}, ",
                    MaxMessageCountForAllSubscriptionsQuota);
                sb.AppendFormatSafe(
                    "MaxMessageCountForPushSubscriptionQuota: {0}, ",
                    MaxMessageCountForPushSubscriptionQuota);
                sb.AppendFormatSafe(
                    "MaxMegabytesForPushSubcriptionQuota: {0}, ",
                    MaxMegabytesForPushSubcriptionQuota);
                sb.AppendFormatSafe(
                    "MaxMegabytesForAllPushSubcriptionsQuota: {0}, ",
                    MaxMegabytesForAllPushSubcriptionsQuota);
                sb.AppendFormatSafe("MaxRemainingDataQuota: {0}, ", MaxRemainingDataQuota);
                sb.AppendFormatSafe("TotalStoredMessageCount: {0}, ", TotalStoredMessageCount);
                sb.AppendFormatSafe("ServiceStartTime: {0}, ", ServiceStartTime);
                sb.AppendFormatSafe("ReliableBinding: {0}, ", ReliableBinding);
                sb.AppendFormatSafe("OibInternalQueue: {0}, ", IsOibInternalQueue);
                sb.AppendFormatSafe("ExceptionReason: {0}, ", ExceptionReason);
                // Only whether LastResult has text is logged, not its content.
                sb.AppendFormatSafe("LastResult(ExceptionMessage present): {0}, ", !string.IsNullOrEmpty(LastResult));
                sb.AppendFormatSafe("DatabaseInstance {0}, ", DatabaseInstance);
                sb.AppendFormatSafe("Unsubscribed: '{0}',", Unsubscribed);
                sb.AppendFormatSafe("ClientAppName: '{0}',", ClientAppName);
                sb.AppendFormatSafe("ClientProcessInfo: '{0}',", ClientProcessInfo);
                sb.AppendFormatSafe("DatabaseName {0}, ", DatabaseName);
            }
            catch
            {
            }

            return sb.ToString();
        }

        /// <summary>
        /// Dispose of instance resources.
        /// </summary>
        private void DisposeInternal()
        {
            try
            {
                // Takes the field into a local and nulls it before closing. A second call, or the
                // finalizer after an explicit Dispose, then finds null and returns without closing
                // twice.
                ManualResetEvent o = _finishedProcessingEvent;
                _finishedProcessingEvent = null;
                if (o == null)
                {
                    return;
                }

                // Exceptions from Close are swallowed, so this method can run from the finalizer
                // without throwing.
                o.Close();
            }
            catch
            {
            }
        } // eof DisposeInternal()

        /// <summary>
        /// Dtor.
        /// </summary>
        ~ReceiverQueue()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            DisposeInternal();
        } // eof dtor
    } // eoc
#pragma warning restore 618,612
}
