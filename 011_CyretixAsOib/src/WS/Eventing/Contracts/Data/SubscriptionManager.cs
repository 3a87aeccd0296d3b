/*
 * Identifies the manager of a subscription by an endpoint address plus an identifier, and defines
 * equality for managers and, through them, for subscriptions. The endpoint is stored only in its
 * serializable form, and the Endpoint property converts in both directions on each access. The
 * identifier is either set directly or derived from the endpoint on first read and then cached.
 * Because of that, reading Identifier, hashing, comparing or calling ToString can fill the field
 * as a side effect.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// ContractSubscription manager object
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionManager : IEquatable<SubscriptionManager>
    {
        private Identifier _identifier;

        public SubscriptionManager()
        {
        }

        /// <summary>
        /// copy.Endpoint must be non-null. The builder keeps the headers on copy.Endpoint.
        /// </summary>
        public SubscriptionManager(SubscriptionManager copy)
        {
            // Rebuilding through EndpointAddressBuilder gives a separate EndpointAddress that
            // carries the source's URI and headers.
            Endpoint = new EndpointAddressBuilder(copy.Endpoint).ToEndpointAddress();
            EndpointSerializeable = EndpointAddressAugust2004.FromEndpointAddress(Endpoint);
            // Reading copy.Identifier can first derive and cache the identifier on the source from
            // its endpoint.
            Identifier = new Identifier(copy.Identifier);
        }

        public SubscriptionManager(Uri address, Identifier id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // The id supplies only the address header; _identifier stays unset, so Identifier is
            // derived from this endpoint when it is first read.
            Endpoint = new EndpointAddress(address, id.AddressHeader);
        }

        public SubscriptionManager(Uri address, AddressHeader[] headers)
        {
            // As with the constructor above, no identifier is stored, so it is derived from the
            // endpoint on first read.
            Endpoint = new EndpointAddress(address, headers);
        }

        /// <summary>
        /// Serialized under the name EndpointAddress and required when deserializing.
        /// </summary>
        [DataMember(Name = nameof(EndpointAddress), IsRequired = true)]
        public EndpointAddressAugust2004 EndpointSerializeable { get; set; }

        [XmlIgnore]
        public EndpointAddress Endpoint
        {
            get
            {
                return EndpointSerializeable?.ToEndpointAddress();
            }

            set
            {
                EndpointSerializeable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
            }
        }

        [DataMember(Name = nameof(Identifier), IsRequired = true)]
        public Identifier Identifier
        {
            get
            {
                // Once cached, the identifier no longer follows later changes to Endpoint; setting
                // it to null makes the next read derive it again.
                if (_identifier != null)
                {
                    return _identifier;
                }

                _identifier = new Identifier(Endpoint);
                return _identifier;
            }

            set
            {
                _identifier = value;
            }
        }

        public bool Equals(SubscriptionManager other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // This compares the Identifier property, which is derived from Endpoint on first read
            // when it was never set.
            return Equals(other.Identifier, Identifier);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check, so derived types never compare equal here.
            if (obj.GetType() != typeof(SubscriptionManager))
            {
                return false;
            }

            return Equals((SubscriptionManager)obj);
        }

        public override int GetHashCode()
        {
            // Goes through the Identifier getter, so hashing can derive and cache the identifier.
            return Identifier?.GetHashCode() ?? 0;
        }

        public static bool operator ==(SubscriptionManager left, SubscriptionManager right)
        {
            // Static object.Equals treats two nulls as equal and one null as unequal; in every
            // other case Equals(object) above decides.
            return Equals(left, right);
        }

        public static bool operator !=(SubscriptionManager left, SubscriptionManager right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Create a string representation of this object
        /// </summary>
        /// <returns>String representation of this object.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();

            // Reading Identifier here can also derive and cache it; any exception is swallowed and
            // the partial text is returned.
            try
            {
                builder.AppendFormatSafe("Identifier: {0}, ", Identifier);
            }
            catch
            {
                // ignored
            }

            return builder.ToString();
        }
    }
}
