using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Data contract for one receiver queue. Subscriptions are keyed by their manager's
    /// Identifier.GuidString. DataContractSerializer does not run constructors or field
    /// initializers, so after deserialization the backing fields can be null until a property
    /// setter recreates them.
    /// </summary>
    [DataContract(
        Namespace = "http://www.vendor.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class ReceiverQueue : IDisposable
    {
        public ReceiverQueue()
        {
        }

        /// <summary>
        /// With createEvent false, FinishedProcessingEvent stays null, so every user of it must
        /// allow for null. When it is created, the event starts unsignaled.
        /// </summary>
        public ReceiverQueue(bool createEvent)
        {
            if (createEvent)
            {
                FinishedProcessingEvent = new ManualResetEvent(false);
            }
        }

        /// <summary>
        /// These initializers run only on normal construction. That is why the Messages and
        /// Subscriptions accessors test for null before locking.
        /// </summary>
        private Queue<QueuedMessage> _messages = new Queue<QueuedMessage>();
        private Dictionary<string, Subscription> _subscriptions = new Dictionary<string, Subscription>();

        /// <summary>
        /// Returns a manual reset event that gets set to signaled when a new message is added to the queue. This will only be used on IIS.
        /// </summary>
        public ManualResetEvent FinishedProcessingEvent { get; }

        /// <summary>
        /// The Endpoint this queue is bound to. If you are not using IIS, you should also define a ServiceHost for this endpoint to actually receive data.
        /// Each queue name is a subfolder in the root folde which is described in the config of the server
        /// The root folder is usually the name of the program, e.g. WsEvsFileStore. 
        /// Examples: http://localhost:15744/some/path/queuename
        ///             -> Root: WsEvsFileStore,
        ///                Queue: (some/path/queuename)-
        ///             -> Queue will have subscription topic <some/path/queuename>
        ///             -> File store saves the message in c:\WsEvsFileStore\some\path\queuename\timestamp.xml file
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        public EndpointAddressAugust2004 EndpointOfSubscriptions
        {
            get
            {
                // All access to the subscription dictionary locks on the dictionary instance
                // itself.
                lock (_subscriptions)
                {
                    if (_subscriptions.Count > 0)
                    {
                        // Returns the delivery endpoint of whichever subscription the dictionary
                        // enumerates first, so with several subscriptions the choice is not fixed.
                        // It is null when there are no subscriptions or that subscription has no
                        // Delivery.
                        return _subscriptions.Values.First().Delivery?.EndpointSerialiazable;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Both conversions build a new EndpointAddress on every read.
        /// </summary>
        public string EndpointOfSubscriptionsString => EndpointOfSubscriptions?.ToEndpointAddress().ToString();

        public EndpointAddress EndpointOfSubscriptionsEP => EndpointOfSubscriptions?.ToEndpointAddress();

        /// <summary>
        /// EmitDefaultValue keeps Status on the wire even at its default. [DefaultValue] does not
        /// initialize the property, so a new instance holds the enum's zero value.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        [DefaultValue(QueueStatus.Active)]
        public QueueStatus Status { get; set; }

        /// <summary>
        /// List of all subscriptions that use this queue as a target for callbacks
        /// </summary>
        [DataMember]
        public List<Subscription> Subscriptions
        {
            get
            {
                // The null check covers a deserialized instance whose dictionary was never
                // recreated.
                if (_subscriptions == null)
                    return null;

                lock (_subscriptions)
                {
                    // Returns a snapshot taken under the lock, so callers can enumerate it without
                    // holding the lock. Changing the returned list does not change the queue.
                    return new List<Subscription>(_subscriptions.Values);
                }
            }
            set
            {
                // The dictionary is recreated here because a deserialized instance starts without
                // one.
                if (_subscriptions == null)
                {
                    _subscriptions = new Dictionary<string, Subscription>();
                }

                lock (_subscriptions)
                {
                    _subscriptions.Clear();

                    if (value != null)
                    {
                        foreach (var sub in value)
                        {
                            // Any duplicate GuidString in value throws ArgumentException. Because
                            // Clear already ran, the dictionary then keeps only the entries added
                            // before the duplicate. Every item needs a non-null Manager.
                            _subscriptions.Add(sub.Manager.Identifier.GuidString, sub);
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// List of all incoming messages that need to be processed
        /// This is only used as an incoming message list, to process test messages or sending messages out.
        /// This field is useful only for testing and not set in the normal behaviour.
        /// </summary>
        [DataMember]
        [Obsolete("This property is not filled any more and will always be empty.")]
        public Queue<QueuedMessage> Messages
        {
            get
            {
                if (_messages != null)
                {
                    lock (_messages)
                    {
                        // Returns the live queue itself, not a snapshot as Subscriptions does.
                        return _messages;
                    }
                }
                else
                    return null;
            }
            set
            {
                if (_messages == null)
                {
                    // The queue is recreated for a deserialized instance, the same way the
                    // dictionary is for Subscriptions.
                    _messages = new Queue<QueuedMessage>();
                }

                lock (_messages)
                {
                    _messages.Clear();

                    if (value != null)
                    {
                        foreach (var message in value)
                        {
                            _messages.Enqueue(message);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// This is true if the queue can be reached. When a queue is created via Configuration it gets a host by default.
        /// This flag shows if the queue is populated with messages or not.
        /// If you have an IIS web service, just be sure that HasQueue is true when your service goes online. All other attributes will not be set.
        /// </summary>
        [DataMember(Order = 1)]
        public bool HasQueue { get; set; }

        /// <summary>
        /// Current Queue message count (This is only the queue message count, not the maximum queue message count)
        /// </summary>
        [DataMember(Order = 2)]
        public int MessageCount { get; set; }

        /// <summary>
        /// Last time (in local time) a message has been successfully sent from this queue.
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime LastSuccessfulSend { get; set; }

        /// <summary>
        /// Last time (in local time) a message has been received by this queue.
        /// <remarks>LastReceivedMessage needs to be DateTime.Now not DateTime.UtcNow, because we use this property in Xslt transformations</remarks>
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime LastReceivedMessage { get; set; }

        /// <summary>
        /// Last exception message produced in the queue (either from receiving or from sending messages).
        /// </summary>
        [DataMember(Order = 5)]
        public string LastResult { get; set; }

        [DataMember(Order = 6)]
        public bool Paused { get; set; }

        /// <summary>
        /// Members that share an Order value are serialized alphabetically by name. For Order 7 the
        /// wire order is ErrorCount, IncomingMessageCount, MaxMessageCountForAllSubscriptionsQuota,
        /// MaxMessageCountForSubscriptionQuota, MaxMessageSizeQuota, OutgoingMessageCount. Members
        /// without an Order come before all ordered ones.
        /// </summary>
        [DataMember(Order = 7)]
        public int IncomingMessageCount { get; set; }

        [DataMember(Order = 7)]
        public int OutgoingMessageCount { get; set; }

        [DataMember(Order = 7)]
        public int ErrorCount { get; set; }

        /// <summary>
        /// The maximum size of a message in bytes.
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageSizeQuota { get; set; }

        /// <summary>
        /// Is a limit on how many messages the queue will maintain per subscription.
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForSubscriptionQuota { get; set; }

        /// <summary>
        /// The maximum number of messages per subscription.
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForAllSubscriptionsQuota { get; set; }

        /// <summary>
        /// When a message that is sent from the service to this queue cannot be sent to the subscription, the reason for this is produced as an error code
        /// </summary>
        [DataMember(Order = 8)]
        public int ExceptionReason { get; set; }

        /// <summary>
        /// Last sent message
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime LastUnsuccessfulSentMessage { get; set; }

        /// <summary>
        /// Date and Time when the service was created / checked for the first time.
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime ServiceStartTime { get; set; }

        /// <summary>
        /// This is a trigger for the connection. This is set to true when the queue uses a connection that can detect communication faults (which means that there is a reliable session).
        /// </summary>
        [DataMember(Order = 8)]
        public bool ReliableBinding { get; set; }

        /// <summary>
        /// Is this an internal OIB queue e.g. Discovery Service queue
        /// </summary>
        [DataMember(Order = 8)]
        public bool IsOibInternalQueue { get; set; }

        /// <summary>
        /// Maximum number of messages per PUSH-subscription.
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMessageCountForPushSubscriptionQuota { get; set; }

        /// <summary>
        /// Maximum number of megabytes for one PUSH subscription.
        /// --> Exchange is possible when this is exceeded.
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForPushSubcriptionQuota { get; set; }

        /// <summary>
        /// Maximum number of megabytes for all subscriptions together.
        /// --> Messages are deleted when this is exceeded (old messages first).
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForAllPushSubcriptionsQuota { get; set; }

        /// <summary>
        /// Maximum number of megabytes for all PUSH subscriptions together.
        /// --> Messages are deleted when this is exceeded (old messages first).
        /// </summary>
        [DataMember(Order = 9)]
        public long MaxRemainingDataQuota { get; set; }

        /// <summary>
        /// Total number of messages that were sent to all subscriptions, but thrown away, because the subscriber was not available, queue was paused and so on.
        /// </summary>
        [DataMember(Order = 9)]
        public int MessagesThrownAwaySinceLastRestart { get; set; }

        /// <summary>
        /// Total number of messages that are stored for the subscriptoins in this queue.
        /// </summary>
        [DataMember(Order = 9)]
        public long TotalStoredMessageCount { get; set; }

        /// <summary>
        /// Mark subscriber as unsubscribed.
        /// </summary>
        public bool Unsubscribed { get; set; }

        /// <summary>
        /// The database instance that is used to load and save this queue.
        /// This property is transferred in the WS Query to the OIB Connect Service.
        /// </summary>
        [DataMember(Order = 10)]
        public string DatabaseInstance { get; set; }

        /// <summary>
        /// Add the subscription to this queue
        /// </summary>
        /// <param name="sub">Subscription from the database - used stay informed about existing targets and their target endpoints and so on.</param>
        public void AddSubscription(Subscription sub)
        {
            // sub and sub.Manager must be non-null.
            lock (_subscriptions)
            {
                // A second subscription with an identifier already present is ignored and the
                // first one is kept. The Subscriptions setter throws in the same case.
                if (!_subscriptions.ContainsKey(sub.Manager.Identifier.GuidString))
                {
                    _subscriptions.Add(sub.Manager.Identifier.GuidString, sub);
                }
            }
        }

        /// <summary>
        /// Dispose the manual reset event
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed before closing the event, so the event is not closed a
            // second time on finalization.
            GC.SuppressFinalize(this);
            DisposeInternal();
        }

        /// <summary>
        /// Returns a subscription for the given unique subscription ID (not the topic)
        /// </summary>
        /// <param name="subscriptionId"></param>
        /// <returns></returns>
        public Subscription GetSubscription(Identifier subscriptionId)
        {
            // A missing identifier throws a plain Exception instead of returning null.
            lock (_subscriptions)
            {
                if (_subscriptions.ContainsKey(subscriptionId.GuidString))
                    return _subscriptions[subscriptionId.GuidString];
            }

            throw new Exception("ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " + subscriptionId);
        }

        public Subscription GetSubscription()
        {
            lock (_subscriptions)
            {
                // Picks the subscription of the oldest message in Messages. Returns null when
                // Messages is empty. Only the subscription lock is held here, not the message
                // queue's.
                if (Messages.Count > 0)
                {
                    var id = Messages.Peek().SubscriptionId;
                    if (_subscriptions.ContainsKey(id.GuidString))
                        return _subscriptions[id.GuidString];

                    throw new Exception("ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " + id);
                }

                return null;
            }
        }

        /// <summary>
        ///     Returns a string with the summary of this object content
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var builder = new StringBuilder("ReceiverQueue: ");

            // Any exception stops the text at the field that failed, but ToString itself never
            // throws.
            try
            {
                builder.AppendFormatSafe("Endpoint: {0}, ", Endpoint.LogEP());
                builder.AppendFormatSafe("Subscriptions Count: {0}, ", Subscriptions.LogCount());
                builder.AppendFormatSafe("Messages Count: {0}, ", Messages.LogCount());
                builder.AppendFormatSafe("MessageCount: {0}, ", MessageCount);
                builder.AppendFormatSafe("Status: {0}, ", Status);
                builder.AppendFormatSafe("HasQueue: {0}, ", HasQueue);
                builder.AppendFormatSafe("LastSuccessfulSend: {0}, ", LastSuccessfulSend);
                builder.AppendFormatSafe("LastUnsuccessfulSentMessage: {0}, ", LastUnsuccessfulSentMessage);
                builder.AppendFormatSafe("LastReceivedMessage: {0}, ", LastReceivedMessage);
                builder.AppendFormatSafe("IncomingMessageCount: {0}, ", IncomingMessageCount);
                builder.AppendFormatSafe("OutgoingMessageCount: {0}, ", OutgoingMessageCount);
                builder.AppendFormatSafe("ErrorCount: {0}, ", ErrorCount);
                builder.AppendFormatSafe("MessagesThrownAwaySinceLastRestart: {0}, ", MessagesThrownAwaySinceLastRestart);
                builder.AppendFormatSafe("MaxMessageSizeQuota: {0}, ", MaxMessageSizeQuota);
                builder.AppendFormatSafe("MaxMessageCountForSubscriptionQuota: {0}, ", MaxMessageCountForSubscriptionQuota);
                builder.AppendFormatSafe("MaxMessageCountForAllSubscriptionsQuota: {0}, ", MaxMessageCountForAllSubscriptionsQuota);
                builder.AppendFormatSafe("MaxMessageCountForPushSubscriptionQuota: {0}, ", MaxMessageCountForPushSubscriptionQuota);
                builder.AppendFormatSafe("MaxMegabytesForPushSubcriptionQuota: {0}, ", MaxMegabytesForPushSubcriptionQuota);
                builder.AppendFormatSafe("MaxMegabytesForAllPushSubcriptionsQuota: {0}, ", MaxMegabytesForAllPushSubcriptionsQuota);
                builder.AppendFormatSafe("MaxRemainingDataQuota: {0}, ", MaxRemainingDataQuota);
                builder.AppendFormatSafe("TotalStoredMessageCount: {0}, ", TotalStoredMessageCount);
                builder.AppendFormatSafe("ServiceStartTime: {0}, ", ServiceStartTime);
                builder.AppendFormatSafe("ReliableBinding: {0}, ", ReliableBinding);
                builder.AppendFormatSafe("OibInternalQueue: {0}, ", IsOibInternalQueue);
                builder.AppendFormatSafe("ExceptionReason: {0}, ", ExceptionReason);
                builder.AppendFormatSafe("LastResult(ExceptionMessage present): {0}, ", !string.IsNullOrEmpty(LastResult));
                builder.AppendFormatSafe("DatabaseInstance {0}, ", DatabaseInstance);
                builder.AppendFormatSafe("Unsubscribed: '{0}',", Unsubscribed);
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        ///     The method called by the destructor and by Dispose
        /// </summary>
        private void DisposeInternal()
        {
            try
            {
                // Exceptions are swallowed because this also runs from the finalizer, where an
                // unhandled exception ends the process.
                FinishedProcessingEvent?.Close();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called.
        /// </summary>
        ~ReceiverQueue()
        {
            DisposeInternal();
        }
    }
}
