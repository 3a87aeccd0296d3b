/*
 * Holds the state of one receiver endpoint's queue for transfer as a data contract: its
 * subscriptions, message counters, quotas, timestamps and client details. Subscriptions live in a
 * dictionary keyed by each subscription's Manager.Identifier.GuidString, and every read or write
 * locks on that dictionary. The Subscriptions property hands out a copied list, and its setter
 * replaces the whole set. The endpoint and client-application properties all read from whichever
 * subscription the dictionary enumerates first. An optional ManualResetEvent is created by the
 * constructor and closed once by Dispose or the finalizer through DisposeInternal.
 */
#region -- Using --
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Utilities;

#endregion -- Using --

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data {

    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class ReceiverQueue : IDisposable {
        #region -- Members --
        /// <summary>
        /// Stays null unless the instance was built with createEvent set to true. It is volatile so
        /// that DisposeInternal setting it to null is seen by other threads reading
        /// FinishedProcessingEvent.
        /// </summary>
        private volatile ManualResetEvent _finishedProcessingEvent;
        /// <summary>
        /// Serves both as the backing store of Messages and as the lock object that guards it.
        /// </summary>
        private Queue<QueuedMessage> _messages = new Queue<QueuedMessage>();
        private volatile bool _paused;
        private volatile QueueStatus _queueStatus;
        /// <summary>
        /// Also used as the lock object for all subscription access. AddSubscription silently skips
        /// a duplicate key, but the Subscriptions setter uses Dictionary.Add, which throws
        /// ArgumentException on a duplicate.
        /// </summary>
        private Dictionary<string /* Subscription.Manager.Identifier.GuidString */, Subscription> _subscriptions = new Dictionary<string, Subscription>();
        private volatile bool _unsubscribed;
        #endregion -- Members --

        #region -- Constructors --

        /// <summary>
        /// DataContractSerializer does not run constructors or field initializers, so a
        /// deserialized instance starts with _subscriptions and _messages null. That is why the
        /// Subscriptions and Messages accessors check for null.
        /// </summary>
        public ReceiverQueue() {
        }

        /// <summary>
        /// Passing false gives the same state as the parameterless constructor, with
        /// FinishedProcessingEvent returning null.
        /// </summary>
        public ReceiverQueue(bool createEvent) {
            if (createEvent) {
                _finishedProcessingEvent = new ManualResetEvent(false);
            }
        }
        #endregion -- Constructors --

        #region -- Properties --

        public ManualResetEvent FinishedProcessingEvent {
            get { return _finishedProcessingEvent; }
        }

        public bool Unsubscribed {
            get { return _unsubscribed; }
            set { _unsubscribed = value; }
        }

        /// <summary>
        /// Reads EndpointOfSubscriptions twice, and each read takes the subscriptions lock
        /// separately.
        /// </summary>
        public string EndpointOfSubscriptionsString {
            get {
                return EndpointOfSubscriptions == null ? null: EndpointOfSubscriptions.ToEndpointAddress().ToString();
            }
        }

        public EndpointAddressAugust2004 EndpointOfSubscriptions {
            get {
                // Returns null both when there are no subscriptions and when the first enumerated
                // subscription has no Delivery. Dictionary enumeration order is not specified, so
                // "first" is not tied to insertion order.
                lock (_subscriptions) {
                    if (_subscriptions.Count > 0) {
                    	//just return the endpoint of the first subscription found
						if (_subscriptions.Values.First().Delivery != null) {
							return _subscriptions.Values.First().Delivery.EndpointSerialiazable;
						}
                    }
                }
                return null;
            }
        }

		/// <summary>
		/// Returns the endpoint of the subscriptions as EndpointAddress.
		/// If there are multiple ones, it returns the endpoint of the first ones it finds.
		/// </summary>
		public EndpointAddress EndpointOfSubscriptionsEP
		{
			get
			{
				return EndpointOfSubscriptions == null ? null : EndpointOfSubscriptions.ToEndpointAddress();
			}
		}

		/// <summary>
		/// Returns the ClientApplicationVersion of the first subscription found, or null.
		/// </summary>
		public string ClientApplicationVersion {
			get {				
				// Takes a snapshot copy, so FirstOrDefault runs outside the lock on a list that
				// cannot change underneath it. The result is null only when _subscriptions itself
				// is null.
				var subs = Subscriptions;
				return subs == null ? null : (subs.FirstOrDefault() == null ? null : subs.FirstOrDefault().ClientApplicationVersion);
			}
		}

		/// <summary>
		/// Returns the ClientApplicationCompany of the first subscription found, or null.
		/// </summary>
		public string ClientApplicationCompany {
			get {
				var subs = Subscriptions;
				return subs == null ? null : (subs.FirstOrDefault() == null ? null : subs.FirstOrDefault().ClientApplicationCompany);
			}
		}

		/// <summary>
		/// Returns the ClientApplicationCopyright of the first subscription found, or null.
		/// </summary>
		public string ClientApplicationCopyright {
			get {
				var subs = Subscriptions;
				return subs == null ? null : (subs.FirstOrDefault() == null ? null : subs.FirstOrDefault().ClientApplicationCopyright);
			}
		}
		/// <summary>
		/// Returns the ClientApplicationProductName of the first subscription found, or null.
		/// </summary>
		public string ClientApplicationProductName {
			get {
				var subs = Subscriptions;
				return subs == null ? null : (subs.FirstOrDefault() == null ? null : subs.FirstOrDefault().ClientApplicationProductName);
			}
		}
		/// <summary>
		/// Returns the IsCyretixClient of the first subscription found, or null.
		/// </summary>
		public bool? IsCyretixClient			
		{
			get
			{
				var subs = Subscriptions;
				// Null when there is no subscription, and also when the first subscription's own
				// IsCyretixClient is null.
				return subs == null ? null : (subs.FirstOrDefault() == null ? null : subs.FirstOrDefault().IsCyretixClient);
			}
		}

        [DataMember]
        public EndpointAddressAugust2004 Endpoint { get; set; }

		[DataMember(EmitDefaultValue = true)]
		[System.ComponentModel.DefaultValue(QueueStatus.Active)]
		public QueueStatus Status
		{
			get { return _queueStatus; }
			set { _queueStatus = value; }
		}

        [DataMember]
        public List<Subscription> Subscriptions {
			get {
				// ReSharper disable InconsistentlySynchronizedField
				if (_subscriptions == null) {
					return null;
				}
				// Copies the values while holding the lock, so callers can enumerate the result
				// without holding the lock.
				lock (_subscriptions) {
					return new List<Subscription>(_subscriptions.Values);
				}
				// ReSharper restore InconsistentlySynchronizedField
			}
			set {
				// Recreates the dictionary when it is missing, as after deserialization, before
				// locking on it.
				if (_subscriptions == null) {
					_subscriptions = new Dictionary<string, Subscription>();
				}
				lock (_subscriptions) {
					// Replaces rather than merges. A null value leaves the queue with no
					// subscriptions. A duplicate GuidString throws partway through, and the
					// entries added before it stay in place.
					_subscriptions.Clear();
					if (value != null) {
						foreach (Subscription sub in value) {
							_subscriptions.Add(sub.Manager.Identifier.GuidString, sub);
						}
					}
				}
			}
		}

        [DataMember]
		[Obsolete("This property is not filled any more and will always be empty.")]
        public Queue<QueuedMessage> Messages {
            get {
				if (_messages == null) {
					return null;
				}
				// The lock covers only reading the field. Callers receive the live queue and use
				// it without any lock.
				lock (_messages) { return _messages; }
            }
            set {
				if (_messages == null) {
					_messages = new Queue<QueuedMessage>();
				}
				lock (_messages) {
					_messages.Clear();
					if (value != null) {
						foreach (QueuedMessage msg in value) {
							_messages.Enqueue(msg);
						}
					}
				}
            }
        }

		/// <summary>
		/// DataContractSerializer writes members without an Order first, then members in ascending
		/// Order. Members that share the same Order are written alphabetically.
		/// </summary>
		[DataMember(Order = 1)]
		public bool HasQueue {
			get;
			set;
		}

        [DataMember(Order = 2)]
        public int MessageCount { get; set; }

        [DataMember(Order = 3)]
        public DateTime LastSuccessfulSend { get; set; }

        [DataMember(Order = 4)]
        public DateTime LastReceivedMessage { get; set; }

		[DataMember(Order = 8)]
		public DateTime LastUnsuccessfulSentMessage
		{
			get;
			set;
		}

        [DataMember(Order = 5)]
        public string LastResult { get; set; }

        [DataMember(Order = 6)]
        public bool Paused {
            get { return _paused; }
            set { _paused = value; }
        }

        [DataMember(Order = 7)]
        public int IncomingMessageCount { get; set; }
        [DataMember(Order = 7)]
        public int OutgoingMessageCount { get; set; }
        [DataMember(Order = 7)]
        public int ErrorCount { get; set; }
        [DataMember(Order = 7)]
        public int MaxMessageSizeQuota{ get; set; }
        [DataMember(Order = 7)]
        public int MaxMessageCountForSubscriptionQuota { get; set; }
        [DataMember(Order = 7)]
        public int MaxMessageCountForAllSubscriptionsQuota { get; set; }

        [DataMember(Order = 8)]
        public int ExceptionReason { get; set; }
		[DataMember(Order = 8)]
		public DateTime ServiceStartTime
		{
			get;
			set;
		}

		[DataMember(Order = 8)]
		public bool ReliableBinding { get; set; }

		[DataMember(Order = 8)]
		public bool IsOibInternalQueue { get; set; }

		[DataMember(Order = 8)]
		public int MaxMessageCountForPushSubscriptionQuota { get; set; }

		[DataMember(Order = 8)]
		public int MaxMegabytesForPushSubcriptionQuota { get; set; }

		[DataMember(Order = 8)]
		public int MaxMegabytesForAllPushSubcriptionsQuota { get; set; }

		[DataMember(Order = 9)]
		public int MessagesThrownAwaySinceLastRestart
		{
			get; set;
		}

		[DataMember(Order = 9)]
		public long MaxRemainingDataQuota
		{
			get; set;
		}


		[DataMember(Order = 9)]
		public long TotalStoredMessageCount
		{
			get; set;
		}

		[DataMember(Order = 10)]
		public string DatabaseInstance
		{
			get;
			set;
		}

		[DataMember(Order = 11)]
		public string ClientAppName
		{
			get;
			set;
		}

		[DataMember(Order = 11)]
		public string ClientProcessInfo
		{
			get;
			set;
		}

		[DataMember(Order = 12)]
		public string DatabaseName
		{
			get;
			set;
		}

        #endregion

        #region -- Methods --
        /// <summary>
        /// When the GuidString is already present, the existing subscription is kept and the new
        /// one is ignored.
        /// </summary>
        public void AddSubscription(Subscription sub) {
            lock (_subscriptions) {
                if (!_subscriptions.ContainsKey(sub.Manager.Identifier.GuidString)) {
                    _subscriptions.Add(sub.Manager.Identifier.GuidString, sub);
                }
            }
        }

		/// <summary>
		/// Suppressing finalization first means that after an explicit Dispose, the finalizer will
		/// not call DisposeInternal again.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
			DisposeInternal();
		}

        /// <summary>
        /// Throws a plain Exception, not a KeyNotFoundException, when no subscription has the given
        /// GuidString.
        /// </summary>
        public Subscription GetSubscription(Identifier subscriptionId) {
            lock (_subscriptions) {
                if (_subscriptions.ContainsKey(subscriptionId.GuidString)) {
                    return _subscriptions[subscriptionId.GuidString];
                }

                throw new Exception("ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " + subscriptionId);
            }
        }

        /// <summary>
        /// Finds the subscription of the message at the head of the queue, and returns null when
        /// the queue is empty. Reading Messages while holding the subscriptions lock nests the
        /// _messages lock inside it. Any other code taking both locks should use that same order.
        /// </summary>
        public Subscription GetSubscription() {
            lock (_subscriptions) {

                var messages = Messages; // This is the property, not the private member.

                if (messages.Count > 0) {
                    // Peek only reads the oldest message; it does not remove it.
                    Identifier subId = messages.Peek().SubscriptionId;

                    if (_subscriptions.ContainsKey(subId.GuidString)) {
                        return _subscriptions[subId.GuidString];
                    }

                    throw new Exception("ReceiverQueue.GetSubscription() did not find Subscription for the passed in Identifier: " + subId);
                }

                return null;
            }
        }

        /// <summary>
        /// Each AppendFormatSafe call adds one field. If anything throws, the catch keeps whatever
        /// text was built so far and returns it.
        /// </summary>
        public override string ToString() {
            var sb = new StringBuilder("ReceiverQueue: ");

            try {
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
				sb.AppendFormatSafe("MaxMessageCountForAllSubscriptionsQuota: {0}, ", MaxMessageCountForAllSubscriptionsQuota);
                sb.AppendFormatSafe("MaxMessageCountForPushSubscriptionQuota: {0}, ", MaxMessageCountForPushSubscriptionQuota);
				sb.AppendFormatSafe("MaxMegabytesForPushSubscriptionQuota: {0}, ", MaxMegabytesForPushSubcriptionQuota);
				sb.AppendFormatSafe("MaxMegabytesForAllPushSubscriptionsQuota: {0}, ", MaxMegabytesForAllPushSubcriptionsQuota);
                sb.AppendFormatSafe("MaxRemainingDataQuota: {0}, ", MaxRemainingDataQuota);
                sb.AppendFormatSafe("TotalStoredMessageCount: {0}, ", TotalStoredMessageCount);
                sb.AppendFormatSafe("ServiceStartTime: {0}, ", ServiceStartTime);
                sb.AppendFormatSafe("ReliableBinding: {0}, ", ReliableBinding);
                sb.AppendFormatSafe("OibInternalQueue: {0}, ", IsOibInternalQueue);
				sb.AppendFormatSafe("ExceptionReason: {0}, ", ExceptionReason);
                // Logs only whether LastResult holds text, not the text itself.
                sb.AppendFormatSafe("LastResult(ExceptionMessage present): {0}, ", !String.IsNullOrEmpty(LastResult));
				sb.AppendFormatSafe("DatabaseInstance: {0}, ", DatabaseInstance);
				sb.AppendFormatSafe("Unsubscribed: '{0}',", Unsubscribed);
				sb.AppendFormatSafe("ClientAppName: '{0}',", ClientAppName);
				sb.AppendFormatSafe("ClientProcessInfo: '{0}',", ClientProcessInfo);
				sb.AppendFormatSafe("ClientApplicationCompany: {0}, ", ClientApplicationCompany);
				sb.AppendFormatSafe("ClientApplicationCopyright: {0}, ", ClientApplicationCopyright);
				sb.AppendFormatSafe("ClientApplicationProductName: {0}, ", ClientApplicationProductName);
				sb.AppendFormatSafe("ClientApplicationVersion: {0}, ", ClientApplicationVersion);
				sb.AppendFormatSafe("DatabaseName: {0}, ", DatabaseName);
            } catch (Exception) { }
			return sb.ToString();
		}

		private void DisposeInternal()
		{
			try
			{
				// Moving the event into a local variable and setting the field to null first makes
				// a second call a no-op. It also stops other readers from getting the event after
				// it is closed. The empty catch keeps disposal from throwing.
				var mef = _finishedProcessingEvent;
				_finishedProcessingEvent = null;
				if (mef != null)
				{
					mef.Close();
				}
			}
			catch { }
		}

		#endregion

		/// <summary>
		/// Runs only when Dispose was never called, and closes the event the same way Dispose does.
		/// </summary>
		~ReceiverQueue()
		{
			DisposeInternal();
		}
    }
}
