#region -- Using --
using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

#endregion -- Using --

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data {
	/// <summary>
	/// Identity lives in Manager: equality and the hash code both use only Manager, so two
	/// subscriptions with the same manager count as equal whatever their other fields hold.
	/// </summary>
	[DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
	public class Subscription : IEquatable<Subscription> {
		#region -- Members --
		/// <summary>
		/// These public fields describe runtime state. XmlIgnore keeps them out of XML
		/// serialization, and having no DataMember keeps them out of the data contract.
		/// </summary>
		[XmlIgnore]
		public bool Flushed = false;
		[XmlIgnore]
		public QueuedMessage LastSentMessage;

		private volatile bool _dead;
		private volatile bool _paused;
		#endregion -- Members --

		#region -- Constructors --

		public Subscription() {
		}

		/// <summary>
		/// Constructs an accepted Subscription object from a Subscribe object.
		/// <param name="manager">We need this with an identifier to reference the Subscription.</param>
		/// </summary>
		public Subscription(Subscribe subscribe, SubscriptionManager manager, SubscriptionDescriptor sd) {
			// sd is not null-checked, so passing a null descriptor throws a
			// NullReferenceException. A subscribe whose Expires has no value makes .Value throw an
			// InvalidOperationException.
			if (subscribe == null) {
				throw new ArgumentNullException("subscribe");
			}
			Manager = manager;
			EndTo = subscribe.EndTo;
			Delivery = subscribe.Delivery;
			Expires = subscribe.Expires.Value;
			Filter = subscribe.Filter;
			Topic = sd.Topic;
			ClientAppName = subscribe.ClientAppName;
		}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="copy"></param>
		public Subscription(Subscription copy) {
			if (copy == null) {
				throw new ArgumentNullException("copy");
			}
			// This deep-copies Manager, Delivery and Filter, so both must be non-null on the
			// source. Paused, IsDeadQueue, the client application details and LastSentMessage are
			// not copied.
			Manager = new SubscriptionManager(copy.Manager);
			EndTo = copy.EndTo;
			Delivery = new Delivery(copy.Delivery);
			Expires = copy.Expires;
			ClientAppName = copy.ClientAppName;
			ClientProcessInfo = copy.ClientProcessInfo;
			if (copy.Filter != null) {
				// The new manager shares the original's name table. The copy gets its own prefix
				// mappings, so changing them on one filter leaves the other untouched.
				var xmlNamespaceManager = new XmlNamespaceManager(copy.Filter.Namespaces.NameTable);
				// xmlns and xml namespaces are added by default
				foreach (string prefix in copy.Filter.Namespaces) {
					if (prefix == "xml") {
						continue;
					}
					if (prefix == "xmlns") {
						continue;
					}
					var uri = copy.Filter.Namespaces.LookupNamespace(prefix);
					// Prefixes that map to an empty URI are left out. The HasNamespace check
					// prevents the duplicate prefix error that AddNamespace would otherwise raise.
					if( (!string.IsNullOrEmpty(uri)) && (!xmlNamespaceManager.HasNamespace(prefix))) { xmlNamespaceManager.AddNamespace(prefix, uri); }
				}
				Filter = new XPathMessageFilter(copy.Filter.XPath, xmlNamespaceManager);
			}
			else {
				Filter = null;
			}
			Topic = copy.Topic;
		}
		#endregion -- Constructors --

		#region -- Properties --

		/// <summary>
		/// Gets or sets the ws:EndTo option of the OIB subscription object. Needed for the 
		/// subscription manager service to receive the 'SubscriptionEnd' message. Because 
		/// WCF cannot serialise the <code>System.ServiceModel.EndpointAddress</code> object (don't know why)
		/// we act with an EndpointSerialiazable object. The accessors convert this object
		/// to an to an <code>EndpointAddress</code> object.
		/// </summary>
        /// 
        [DataMember(Name = "EndTo", IsRequired = false)]
        [Obsolete ("Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        public EndpointAddressAugust2004 EndpointSerializable
        {
            get;
            set;
        }

        [DataMember(Name = "Delivery", IsRequired = true)]
        public Delivery Delivery
        {
            get;
            set;
        }

        [DataMember(Name = "Expires", IsRequired = true)]
        public DateTime Expires
        {
            get;
            set;
        }

        [DataMember(Name = "Filter", IsRequired = false)]
        public XPathMessageFilter Filter
        {
            get;
            set;
        }

        [DataMember(Name = "Manager", IsRequired = false)]
        public SubscriptionManager Manager
        {
            get;
            set;
        }


        [DataMember(Name = "IsReadOnly", IsRequired = false)]
        [Obsolete ("This property was never used")]
        public bool IsReadOnly
        {
            get;
            set;
        }

        [XmlIgnore]
		[Obsolete("Please use the Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        public EndpointAddress EndTo {
            get {
                return (EndpointSerializable == null ? null : EndpointSerializable.ToEndpointAddress());
            }
            set {
                EndpointSerializable = (value == null ? null : EndpointAddressAugust2004.FromEndpointAddress(value));
            }
        }

        [DataMember(Name = "Topic", IsRequired = false, Order = 1)]
        public string Topic
        {
            get;
            set;
        }

		/// <summary>
        /// This property is only used as informative property for the database. It has no effect as
        /// the actual queue status (this property is always false). This property reflects the actual
        /// ReceiverQueue.Paused property.
        /// </summary>
		[DataMember(Order = 24, Name = "Paused", IsRequired = false)]
		public bool Paused {
			get { return _paused; }
			set { _paused = value; }
		}

		[DataMember(Order = 25, Name = "Dead", IsRequired = false)]
		public bool IsDeadQueue {
			get { return _dead; }
			set { _dead = value; }
		}

		/// <summary>
		/// The application name of the application that created and subscribed this queue.
		/// </summary>
		[DataMember(Order = 26, Name = "ClientAppName", IsRequired = false)]
		public string ClientAppName { get; set; }

		/// <summary>
		/// More informative strings about the client process.
		/// </summary>
		[DataMember(Order = 26, Name = "ClientProcessInfo", IsRequired = false)]
		public string ClientProcessInfo { get; set; }

		/// <summary>
		/// Version of the application that has sent the related OIB client request.
		/// </summary>
		[DataMember(Order = 27)]
		public string ClientApplicationVersion { get; set; }
		/// <summary>
		/// Company of the application that has sent the related OIB client request.
		/// </summary>
		[DataMember(Order = 27)]
		public string ClientApplicationCompany { get; set; }
		/// <summary>
		/// Copyright legal string of the application that has sent the related OIB client request.
		/// </summary>
		[DataMember(Order = 27)]
		public string ClientApplicationCopyright { get; set; }
		/// <summary>
		/// Product name of the application that has sent the related OIB client request.
		/// </summary>
		[DataMember(Order = 27)]
		public string ClientApplicationProductName { get; set; }		
		/// <summary>
		/// True if the related Oib client is built with Cyretix's Oib code.
		/// </summary>
		[DataMember(Order = 27)]
		public bool? IsCyretixClient { get; set; }

        #endregion -- Properties --

		#region -- Methods --

        /// <summary>
        /// Return true if the subscription is already expired.
        /// </summary>
        public bool IsExpired {
            get {
                // The comparison is against UTC time, so Expires must be stored in UTC. A local
                // time would shift the expiry by the machine's offset.
                return (Expires < DateTime.UtcNow);
            }
        }

        /// <summary>
        /// Is this one of Oib's internal queues?
        /// </summary>
        public bool IsOibInternalQueue {
			get {
				// Both substrings must appear, matched case-sensitively and in any position. A
				// null Topic counts as not internal.
				return Topic != null && (Topic.Contains("Discovery") && Topic.Contains("WS"));
			}
        }

		public bool Equals(Subscription other) {
			if (Object.ReferenceEquals(other, null)) {
				return false;
			}
			// Check whether the compared object references the same data.
			if (Object.ReferenceEquals(this, other)) {
				return true;
			}
			// Use the substructure for comparison.
			return Object.Equals(other.Manager, Manager);
		}

		public override bool Equals(object obj) {
			// If the passed object is null, return False.
			if (obj == null) {
				return false;
			}
			// If the passed object references the same data, return True.
			if (Object.ReferenceEquals(this, obj)) {
				return true;
			}
			// If the passed object cannot be cast, return False.
			if (obj.GetType() != typeof(Subscription)) {
				return false;
			}
			// It should be safe to cast the passed object to this type. Call the strongly typed Equals() method.
			return Equals((Subscription)obj);
		}

		public override int GetHashCode() {
			// Must stay consistent with Equals, which means hashing Manager alone. A subscription
			// with a null Manager hashes to 0.
			return Manager == null ? 0 : Manager.GetHashCode();
		}

		public static bool operator ==(Subscription left, Subscription right) {
			// Object.Equals covers null on either side, so comparing against null never throws.
			return Object.Equals(left, right);
		}

		public static bool operator !=(Subscription left, Subscription right) {
			return !Object.Equals(left, right);
		}

		public override string ToString() {
			var sb = new StringBuilder();
			try {
				// Prefix the ToString with the expiry information
				sb.Append(IsExpired ? "EXPIRED Subscription: " : "Subscription: ");
				sb.AppendFormatSafe("Topic: '{0}',", Topic);
				sb.AppendFormatSafe(" Id: '{0}',", Manager);
				sb.AppendFormatSafe(" Delivery: '{0}',", Delivery);
				sb.AppendFormatSafe(" Expires: '{0}',", Expires);
				sb.AppendFormatSafe(" Paused: '{0}',", Paused);
				sb.AppendFormatSafe(" IsDeadQueue: '{0}'", IsDeadQueue);
				// A failure here, for example a null Filter if LogFilter does not handle null, is
				// caught below and cuts off the rest of the text.
				sb.AppendFormatSafe(" Filter: '{0}',", Filter.LogFilter());
				sb.AppendFormatSafe(" LastSentMessage: '{0}',", LastSentMessage);
				sb.AppendFormatSafe(" ClientAppName: '{0}',", ClientAppName);
				sb.AppendFormatSafe(" ClientProcessInfo: '{0}',", ClientProcessInfo);
				sb.AppendFormatSafe("ClientApplicationCompany: {0}, ", ClientApplicationCompany);
				sb.AppendFormatSafe("ClientApplicationCopyright: {0}, ", ClientApplicationCopyright);
				sb.AppendFormatSafe("ClientApplicationProductName: {0}, ", ClientApplicationProductName);
				sb.AppendFormatSafe("ClientApplicationVersion: {0}, ", ClientApplicationVersion);
				sb.AppendFormatSafe("IsCyretixClient: {0}",IsCyretixClient);
			} catch (Exception) {}
			return sb.ToString();
		}
		#endregion -- Methods --
	}
}
