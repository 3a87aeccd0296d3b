using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Utilities;
using System.ComponentModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    ///<summary>
    /// Queue for asynchronous notification that stores results of notifications. Description of a single subscriber of a notification service.
    ///</summary>
    [DataContract(Namespace = "http://www.oib-vendor.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class ReceiverQueue : IDisposable
    {
        #region Fields

        /// <summary>
        /// Stays null unless the bool constructor is called with true, so FinishedProcessingEvent
        /// can be null and callers must check before waiting on or setting it.
        /// </summary>
        private readonly ManualResetEvent _finishedProcessingEvent;

        /// <summary>
        /// Volatile so a pause set on one thread is seen by worker threads without a lock; the
        /// property below exposes it as a data member.
        /// </summary>
        private volatile bool _paused;

        /// <summary>
        /// Backing field for Status, volatile for the same cross-thread visibility as the pause
        /// flag.
        /// </summary>
        private volatile QueueStatus _queueStatus;

        private volatile bool _unsubscribed;

        /// <summary>
        /// Keyed by the subscription manager's GuidString, so a queue holds at most one
        /// subscription per manager identifier.
        /// </summary>
        private ConcurrentDictionary<string, Subscription> _subscriptions = new ConcurrentDictionary<string, Subscription>();

        #endregion

        #region data contract parts

        /// <summary>
        /// The messages
        /// deprecated, do not use any more
        /// </summary>
        [Obsolete("This property is not filled any more and will always be empty.")]
        [DataMember]
        public Queue<QueuedMessage> Messages { get; set; } = new Queue<QueuedMessage>();

        /// <summary>
        /// Not a data member, so its messages are never serialized; SetMessages is the way to
        /// refill it from a plain queue.
        /// </summary>
        private ConcurrentQueue<QueuedMessage> _messages = new ConcurrentQueue<QueuedMessage>();

        /// <summary>
        /// Endpoint for the listening consumers
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        /// <summary>
        /// Status of the receiver queue.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        [DefaultValue(QueueStatus.Active)]
        public QueueStatus Status
        {
            // Status is read and written through the volatile field so status changes made by one
            // thread show up in others.
            get { return _queueStatus; }
            set { _queueStatus = value; }
        }

        /// <summary>
        /// List of subscriptions for this queue.
        /// </summary>
        [DataMember]
        public List<Subscription> Subscriptions
        {
            get
            {
                // The field can be null after DataContract deserialization, which skips field
                // initializers; the getter then returns null rather than an empty list.
                if (_subscriptions == null)
                {
                    return null;
                }
                // Returns a snapshot copy, so adding to or removing from the returned list never
                // changes the queue; use AddSubscription for that.
                return new List<Subscription>(_subscriptions.Values);
            }
            set
            {
                // Deserialization bypasses the field initializer, so the dictionary may be missing
                // when this setter runs and is created here.
                if (_subscriptions == null)
                {
                    _subscriptions = new ConcurrentDictionary<string, Subscription>();
                }
                // Assigning replaces the whole set: existing entries are dropped first, and a null
                // value leaves the queue with no subscriptions.
                _subscriptions.Clear();
                if (value != null)
                {
                    foreach (Subscription subscription in value)
                    {
                        // TryAdd keeps the first subscription with a given GuidString and silently
                        // drops later duplicates, e.g. two entries with the same manager id give a
                        // count of 1. A subscription with no Manager throws here.
                        _subscriptions.TryAdd(subscription.Manager.Identifier.GuidString, subscription);
                    }
                }
            }
        }


        /// <summary>
        /// Flag, if a queue exists for this receiver.
        /// </summary>
        [DataMember(Order = 1)]
        public bool HasQueue { get; set; }

        /// <summary>
        /// Total messages that are known for this subscription
        /// </summary>
        [DataMember(Order = 2)]
        public int MessageCount { get; set; }

        /// <summary>
        /// Last successful send, and therefore stored message.
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime LastSuccessfulSend { get; set; }

        /// <summary>
        /// Last received message, even if there were errors involved.
        /// </summary>
        [DataMember(Order = 4)]
        public DateTime LastReceivedMessage { get; set; }

        /// <summary>
        /// Can contain a detailed message about the last error that occured for a message, or "OK" if the last message was retrieved w/o problems.
        /// </summary>
        [DataMember(Order = 5)]
        public string LastResult { get; set; }

        /// <summary>
        /// Whether the event processing for this queue is paused.
        /// </summary>
        [DataMember(Order = 6)]
        public bool Paused
        {
            get { return _paused; }
            set { _paused = value; }
        }


        /// <summary>
        /// The number of incoming messages.
        /// </summary>
        [DataMember(Order = 7)]
        public int IncomingMessageCount { get; set; }

        /// <summary>
        /// The number of outgoing messages.
        /// </summary>
        [DataMember(Order = 7)]
        public int OutgoingMessageCount { get; set; }

        /// <summary>
        /// The number of errors.
        /// </summary>
        [DataMember(Order = 7)]
        public int ErrorCount { get; set; }

        /// <summary>
        /// Maximal size of one message
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageSizeQuota { get; set; }

        /// <summary>
        /// Maximal conut of messages for one subscription
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForSubscriptionQuota { get; set; }

        /// <summary>
        /// Maximal count of messages for all subscriptions of this queue
        /// </summary>
        [DataMember(Order = 7)]
        public int MaxMessageCountForAllSubscriptionsQuota { get; set; }

        /// <summary>
        /// Extends the LastResult field with a strongly typed enum value. 
        /// An exception reason.
        /// </summary>
        [DataMember(Order = 8)]
        public int ExceptionReason { get; set; }

        /// <summary>
        /// Extends the LastResult field with a strongly typed enum value. 
        /// Last unsuccessful sent message.
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime LastUnsuccessfulSentMessage { get; set; }

        /// <summary>
        /// start time of service that contains this queue
        /// </summary>
        [DataMember(Order = 8)]
        public DateTime ServiceStartTime { get; set; }

        /// <summary>
        /// flag to state that reliable binding is active on notification from oib
        /// </summary>
        [DataMember(Order = 8)]
        public bool ReliableBinding { get; set; }

        /// <summary>
        /// Flags if this is a subscription for internal use by OIB
        /// </summary>
        [DataMember(Order = 8)]
        public bool IsOibInternalQueue { get; set; }

        /// <summary>
        /// Maximal count of messages for one subscription
        /// used for push subscriptions only
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMessageCountForPushSubscriptionQuota { get; set; }

        /// <summary>
        /// Maximal size allowed of this queue in MB
        /// used for push subscriptions only
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForPushSubcriptionQuota { get; set; }

        /// <summary>
        /// Maximal size allowed for this and all other queues in MB
        /// used for push subscriptions only
        /// </summary>
        [DataMember(Order = 8)]
        public int MaxMegabytesForAllPushSubcriptionsQuota { get; set; }

        /// <summary>
        /// to show how much free space is available at the moment.
        /// maxMB-usingMB in case of a push queue.
        /// A high number in case of no maximum set on server.
        /// </summary>
        [DataMember(Order = 9)]
        public long MaxRemainingDataQuota { get; set; }



        /// <summary>
        /// Messages were thrown away without delivery 
        /// </summary>
        [DataMember(Order = 9)]
        public int MessagesThrownAwaySinceLastRestart { get; set; }

        /// <summary>
        /// total messages ever delivered to this subscription counter
        /// </summary>
        [DataMember(Order = 9)]
        public long TotalStoredMessageCount { get; set; }


        /// <summary>
        /// Name of the database instance the push queue is in connected to.
        /// empty in case of a memorybased queue
        /// </summary>
        [DataMember(Order = 10)]
        public string DatabaseInstance { get; set; }

        /// <summary>
        /// Specifies the name of the application that runs the client code.
        /// Usually the AppDomainName will be something like MyApp.exe
        /// This information gets only transfered to the eventing in case of a push queue
        /// </summary>
        [DataMember(Order = 11)]
        public string ClientAppName { get; set; }

        /// <summary>
        /// Specifies additional information about the host on which the client code runs
        /// Machine Name, IP, etc...
        /// This information gets only transfered to the eventing in case of a push queue
        /// </summary>
        [DataMember(Order = 11)]
        public string ClientProcessInfo { get; set; }

        /// <summary>
        /// Name of the database currently belonging to the specified database instance.
        /// Could be in green or black state.
        /// Less significant than DatabaseGroupName
        /// </summary>
        [DataMember(Order = 12)]
        public string DatabaseName { get; set; }


        /// <summary>
        /// Inner Queues needed when using MulitpleEventingServices on the call side.
        /// One queue exists for each eventing service.
        /// The original receiver queue created is the "PrimaryQueue" to whom we will subscribe
        /// First.
        /// </summary>
        [DataMember(Order = 13)]
        public Dictionary<string, ReceiverQueue> MultiEventingReceiverQueues { get; set; }

        /// <summary>
        /// True if this is the primary queue of a multiple eventing services queue.
        /// </summary>
        [DataMember(Order = 13)]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Eventing Host Name isued to
        /// This is useful only when using MultiEventingServices
        /// </summary>
        [DataMember(Order = 13)]
        public string EventingHostName { get; set; }

        /// <summary>
        /// true if this is a secondary queue for a multiple eventing services queue.
        /// </summary>
        [DataMember(Order = 13)]
        public bool IsSubQueue { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True if the queue has multiple eventing services
        /// </summary>
        public bool IsMultiEventingQueue
        {
            get
            {
                // The null-conditional yields null when the dictionary is missing, and null > 0 is
                // false, so no dictionary and an empty one both count as not multi-eventing.
                return MultiEventingReceiverQueues?.Count > 0;
            }
        }

        ///<summary>
        /// This event is set if the processing for an event has finished. The time between the dequeue and the store of the event is not covered by this event. (Store the event with <see cref="MessageStore.StoreReceiverQueue"/>.
        ///</summary>
        
        public ManualResetEvent FinishedProcessingEvent
        {
            get { return _finishedProcessingEvent; }
        }

        /// <summary>
        /// True, if the queue has been unsubscribed and needs no further processing.
        /// </summary>
        public bool Unsubscribed
        {
            get { return _unsubscribed; }
            set { _unsubscribed = value; }
        }

        /// <summary>
        /// the absolute url of the callback endpoint
        /// </summary>
        public string EndpointOfSubscriptionsString
        {
            // Null when no endpoint can be found; otherwise the absolute URI of the resolved
            // callback endpoint.
            get { return EndpointOfSubscriptions?.ToEndpointAddress().Uri.AbsoluteUri; }
        }

        /// <summary>
        /// the callback endpoint as easy to use derivat of Subscription.Delivery.EndpointSerialiazable
        /// </summary>
        public EndpointAddressAugust2004 EndpointOfSubscriptions
        {
            get
            {
                // An explicit Endpoint wins; only without one does the first subscription's
                // delivery endpoint get used.
                if (Endpoint != null)
                {
                    return Endpoint;
                }
                // Which subscription is "first" follows dictionary enumeration order, so with
                // several subscriptions the result is not tied to the order they were added.
                return FirstSubscription?.Delivery.EndpointSerialiazable;
            }
        }

        /// <summary>
        /// the callback endpoint as easy to use derivat of Subscription.Delivery.EndpointSerialiazable
        /// </summary>
        public EndpointAddress EndpointOfSubscriptionsEP
        {
            get { return EndpointOfSubscriptions?.ToEndpointAddress(); }
        }

        /// <summary>
        /// Version of the client, if the client application has this information embedded into the executable
        /// </summary>
        public string ClientApplicationVersion => FirstSubscription?.ClientApplicationVersion;

        /// <summary>
        /// Company of the consumer of this callback. If empty, the consumer does not provide any information about this.
        /// </summary>
        public string ClientApplicationCompany => FirstSubscription?.ClientApplicationCompany;

        /// <summary>
        /// Copyright of the product. If empty, the consumer does not provide any information about this.
        /// </summary>
        public string ClientApplicationCopyright => FirstSubscription?.ClientApplicationCopyright;

        /// <summary>
        /// Product Name. If empty, the consumer does not provide any information about this.
        /// </summary>
        public string ClientApplicationProductName => FirstSubscription?.ClientApplicationProductName;

        /// <summary>
        /// True if this consumer is a client application from the cyretix series.
        /// </summary>
        public bool? IsCyretixClient => FirstSubscription?.IsCyretixClient;

        /// <summary>
        /// The first subscription of the queue, or null if there is none.
        /// </summary>
        public Subscription FirstSubscription => _subscriptions.Values.FirstOrDefault();
        /// <summary>
        /// Returns a copy of the subscriptions
        /// </summary>
        public Dictionary<string, Subscription> SubscriptionsById => new Dictionary<string, Subscription>(_subscriptions);


        #endregion

        #region Constructor

        ///<summary>
        /// Creates a new instance of ReceiverQueue.
        ///</summary>
        public ReceiverQueue() {}

        /// <summary>
        /// Creates a new instance of ReceiverQueue.
        /// </summary>
        /// <param name="primaryQueue">The primary ReceiverQueue</param>
        public ReceiverQueue(ReceiverQueue primaryQueue)
        {
            // Builds the wrapper for several eventing services: the passed queue becomes the first
            // inner queue, keyed by its EventingHostName. A null host name throws here, because a
            // Dictionary key cannot be null.
            MultiEventingReceiverQueues = new Dictionary<string, ReceiverQueue>()
            {
                {primaryQueue.EventingHostName, primaryQueue}
            };
            // The passed queue is changed in place and is marked as a sub queue, while this new
            // instance becomes the primary.
            primaryQueue.IsSubQueue = true;
            this.IsPrimary = true;
            // A fixed marker name tells the wrapper apart from the real per-host queues in
            // MultiEventingReceiverQueues and in log output.
            this.EventingHostName = "*MultiEventingService*";
            this.Endpoint = primaryQueue.Endpoint;
            this.Status = primaryQueue.Status;
            // Goes through the Subscriptions setter, so this queue gets its own dictionary holding
            // the same Subscription objects, not copies of them.
            this.Subscriptions = primaryQueue.Subscriptions;
            this.HasQueue = primaryQueue.HasQueue;
            // Counters, timestamps, LastResult and ExceptionReason are not copied; they stay per
            // inner queue and are shown per sub queue by ToString.
            this.Paused = primaryQueue.Paused; 
            this.MaxMessageSizeQuota = primaryQueue.MaxMessageSizeQuota;
            this.MaxMessageCountForSubscriptionQuota = primaryQueue.MaxMessageCountForSubscriptionQuota;
            this.MaxMessageCountForAllSubscriptionsQuota = primaryQueue.MaxMessageCountForAllSubscriptionsQuota;
            this.ServiceStartTime = primaryQueue.ServiceStartTime;
            this.ReliableBinding = primaryQueue.ReliableBinding;
            this.IsOibInternalQueue  = primaryQueue.IsOibInternalQueue ;
            this.MaxMessageCountForPushSubscriptionQuota = primaryQueue.MaxMessageCountForPushSubscriptionQuota;
            this.MaxMegabytesForPushSubcriptionQuota = primaryQueue.MaxMegabytesForPushSubcriptionQuota;
            this.MaxMegabytesForAllPushSubcriptionsQuota = primaryQueue.MaxMegabytesForAllPushSubcriptionsQuota;
            this.MaxRemainingDataQuota = primaryQueue.MaxRemainingDataQuota;
            this.DatabaseInstance = primaryQueue.DatabaseInstance;
            this.ClientAppName = primaryQueue.ClientAppName;
            this.ClientProcessInfo = primaryQueue.ClientProcessInfo;
            this.DatabaseName = primaryQueue.DatabaseName;
        }

        /// <summary>
        /// Creates a new instance of ReceiverQueue.
        /// </summary>
        /// <param name="createEvent">True, if event should be created, false otherwise.</param>
        public ReceiverQueue(bool createEvent)
        {
            // Only queues built with true own a wait handle; every other constructor leaves
            // FinishedProcessingEvent null.
            if (createEvent)
            {
                _finishedProcessingEvent = new ManualResetEvent(false);
            }
        }
        #endregion

        #region public
        /// <summary>
        /// The messages property exposes a ConcurrentQueue to be used for message tracking in the receiver queue.
        /// </summary>
        public ConcurrentQueue<QueuedMessage> MessagesInternal => _messages;

        /// <summary>
        /// Fills the concurrent queue with messages. Use this method, if not using the DataContract serializer.
        /// </summary>
        /// <param name="messages">lengthy message queue for this receiver</param>
        public void SetMessages(Queue<QueuedMessage> messages)
        {
            // Recreates the queue if deserialization left the field null, since the field
            // initializer does not run in that case.
            if (_messages == null)
            {
                _messages = new ConcurrentQueue<QueuedMessage>();
            }
            if (messages != null)
            {
                // Appends to any messages already held rather than replacing them, so calling this
                // twice enqueues the same messages twice.
                foreach (QueuedMessage message in messages)
                {
                    _messages.Enqueue(message);
                }
            }
        }


        /// <summary>
        /// Manipulate the list of subscriptions here
        /// </summary>
        public void AddSubscription(Subscription sub)
        {
            // Keyed by the manager's GuidString; if that id is already present the call does
            // nothing and the existing subscription stays.
            _subscriptions.TryAdd(sub.Manager.Identifier.GuidString, sub);
        }

        /// <summary>
        /// dispose method
        /// </summary>
        public void Dispose()
        {
            // Suppresses the finalizer before cleanup, so the event handle is closed only once, on
            // this path.
            GC.SuppressFinalize(this);
            DisposeInternal();
        }

        #endregion

        #region internal
        /// <summary>
        /// Get a one subscription from the receiver queue.
        /// </summary>
        /// <param name="subscriptionId">The subsriptionId of the subscriber.</param>
        /// <returns>An instance of Eventing.Subscription</returns>
        public Subscription GetSubscription(Identifier subscriptionId)
        {
            // Returns null both for a missing dictionary and for an unknown id, so callers cannot
            // tell the two apart.
            if (_subscriptions == null)
            {
                return null;
            }
            Subscription subscription;
            // A null subscriptionId throws here rather than returning null.
            if (_subscriptions.TryGetValue(subscriptionId.GuidString, out subscription))
            {
                return subscription;
            }
            return null;
        }

        /// <summary>
        /// Get a single subscription from the receiver queue. Beware of multiple subscriptions per queue. This method uses the first one to return a subscription, by peeking at the next message out of the queue.
        /// </summary>
        /// <returns>The subscription that is used for the current message.</returns>
        public Subscription GetSubscription()
        {
            QueuedMessage headMessage;
            // TryPeek leaves the message in the queue; the result reflects only the head message
            // and may change once another thread dequeues it.
            if (MessagesInternal.TryPeek(out headMessage))
            {
                Identifier subscriptionId = headMessage.SubscriptionId;
                return GetSubscription(subscriptionId);
            }
            return null;
        }

        #endregion

        #region object methods

        /// <summary>
        /// used to create a readble string for output
        /// </summary>
        /// <returns>human readble string</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("ReceiverQueue: ");
            // Everything below is wrapped so that logging never throws; on any exception the
            // partial text built so far is returned.
            try
            {
                sb.AppendFormatSafe("EventingHostName: {0}, ",EventingHostName);
                // LogEP is called on a possibly null Endpoint; whether this throws depends on that
                // extension, and if it does the rest of the line is skipped.
                sb.AppendFormatSafe("Endpoint: {0}, ", Endpoint.LogEP());
                // Each use of Subscriptions builds a fresh snapshot list, so the loop below is not
                // affected by concurrent changes to the dictionary.
                if (Subscriptions != null)
                {
                    sb.AppendFormatSafeLine("Subscriptions:");
                    foreach (Subscription subscription in Subscriptions)
                    {
                        sb.AppendFormatSafe("Id: {0}, ", subscription.Manager.Identifier.GuidString);
                        sb.AppendFormatSafe("Expires: {0}, ", subscription.Expires);
                        sb.AppendFormatSafe("Topic: {0}, ", subscription.Topic);
                        sb.AppendFormatSafe("IsSecure: {0}, ", subscription.Delivery.IsSecure);
                    }
                }
                sb.AppendFormatSafe("Status: {0}, ", Status);
                sb.AppendFormatSafe("HasQueue: {0}, ", HasQueue);
                sb.AppendFormatSafe("LastSuccessfulSend: {0}, ", LastSuccessfulSend);
                sb.AppendFormatSafe("LastUnsuccessfulSentMessage: {0}, ", LastUnsuccessfulSentMessage);
                sb.AppendFormatSafe("LastReceivedMessage: {0}, ", LastReceivedMessage);
                sb.AppendFormatSafe("IncomingMessageCount: {0}, ", IncomingMessageCount);
                sb.AppendFormatSafe("OutgoingMessageCount: {0}, ", OutgoingMessageCount);
                sb.AppendFormatSafe("ErrorCount: {0}, ", ErrorCount);
                sb.AppendFormatSafe("MessagesThrownAwaySinceLastRestart: {0}, ", MessagesThrownAwaySinceLastRestart);       
                sb.AppendFormatSafe("TotalStoredMessageCount: {0}, ", TotalStoredMessageCount);

                // Only a flag is logged and never the LastResult text itself, which keeps
                // exception messages out of this output.
                if (!String.IsNullOrEmpty(this.LastResult))
                {
                    sb.AppendFormatSafe("LastResult(ExceptionMessage present): true, ");
                    sb.AppendFormatSafe("ExceptionReason: {0}, ", ExceptionReason);
                }
                sb.AppendFormatSafe("ClientAppName: '{0}',", ClientAppName);
                sb.AppendFormatSafe("ClientProcessInfo: '{0}',", ClientProcessInfo);
                sb.AppendFormatSafe("ClientApplicationCompany: {0}, ", ClientApplicationCompany);
                sb.AppendFormatSafe("ClientApplicationCopyright: {0}, ", ClientApplicationCopyright);
                sb.AppendFormatSafe("ClientApplicationProductName: {0}, ", ClientApplicationProductName);
                sb.AppendFormatSafe("ClientApplicationVersion: {0}, ", ClientApplicationVersion);
                sb.AppendFormatSafe("IsPrimary: {0}, ", IsPrimary);
                sb.AppendFormatSafe("IsSubQueue: {0}, ", IsSubQueue);
                // Each inner queue takes one output line ending in AppendLine; with the primary
                // constructor the first entry is the original queue.
                if (IsMultiEventingQueue)
                {
                    foreach(KeyValuePair<string,ReceiverQueue> kvp in MultiEventingReceiverQueues)
                    {
                        sb.AppendFormatSafe("SubQueue for: {0}, ", kvp.Key);
                        sb.AppendFormatSafe("IsPrimary: {0}, ", kvp.Value.IsPrimary);
                        sb.AppendFormatSafe("LastSuccessfulSend: {0}, ", kvp.Value.LastSuccessfulSend);
                        sb.AppendFormatSafe("LastUnsuccessfulSentMessage: {0}, ", kvp.Value.LastUnsuccessfulSentMessage);
                        sb.AppendFormatSafe("LastReceivedMessage: {0}, ", kvp.Value.LastReceivedMessage);
                        sb.AppendFormatSafe("IncomingMessageCount: {0}, ", kvp.Value.IncomingMessageCount);
                        sb.AppendFormatSafe("OutgoingMessageCount: {0}, ", kvp.Value.OutgoingMessageCount);
                        sb.AppendFormatSafe("ErrorCount: {0}, ", kvp.Value.ErrorCount);
                        sb.AppendFormatSafe("MessagesThrownAwaySinceLastRestart: {0}, ", kvp.Value.MessagesThrownAwaySinceLastRestart);       
                        sb.AppendFormatSafe("TotalStoredMessageCount: {0}, ", kvp.Value.TotalStoredMessageCount);
                        if (!String.IsNullOrEmpty(kvp.Value.LastResult))
                        {
                            sb.AppendFormatSafe("LastResult(ExceptionMessage present): true, ");
                            sb.AppendFormatSafe("ExceptionReason: {0}, ", kvp.Value.ExceptionReason);
                        }
                        sb.AppendLine();
                    }
                }
            }
            catch { }
            return sb.ToString();
        }
        #endregion

        #region private
        /// <summary>
        /// dispose method
        /// </summary>
        ~ReceiverQueue()
        {
            // Runs only when Dispose was not called, because Dispose suppresses finalization.
            DisposeInternal();
        }

        /// <summary>
        /// encapsulated dispose method
        /// </summary>
        private void DisposeInternal()
        {
            // Close errors are swallowed so that neither Dispose nor the finalizer can throw.
            try
            {
                if (_finishedProcessingEvent != null)
                {
                    _finishedProcessingEvent.Close();
                }
            }
            catch { }
        }
        #endregion
    }
}
