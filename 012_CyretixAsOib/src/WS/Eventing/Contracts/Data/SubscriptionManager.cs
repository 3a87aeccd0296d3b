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
    ///     Hold information about WSManagement subscription manager
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionManager : IEquatable<SubscriptionManager>
    {
        private Identifier _identifier;

        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionManager" />
        /// </summary>
        public SubscriptionManager()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionManager" /> as copy of another instance
        /// </summary>
        /// <param name="copy"><see cref="SubscriptionManager" /> instance to copy</param>
        public SubscriptionManager(SubscriptionManager copy)
        {
            // The copy goes through a builder over the source endpoint, so the new instance
            // does not share the source's endpoint object and keeps its headers; the source
            // endpoint must not be null here.
            Endpoint = new EndpointAddressBuilder(copy.Endpoint).ToEndpointAddress();

            // kind of additional check: make sure that both properties are still in a consistent state after the endpoint has changed
            EndpointSerializeable = EndpointAddressAugust2004.FromEndpointAddress(Endpoint);
            // Reading copy.Identifier creates and caches an identifier on the source from its
            // endpoint if none was set yet.
            Identifier                                    = new Identifier(copy.Identifier);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionManager" /> as a mix of endpoint address and additional headers
        /// </summary>
        /// <param name="address">address part of the endpoint reference</param>
        /// <param name="id"><see cref="Identifier" /> instance to wrap with address headers</param>
        /// <exception cref="ArgumentNullException"><paramref name="id"/> or <paramref name="address"/> is null</exception>
        public SubscriptionManager(Uri address, Identifier id)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            // The identifier travels as an address header of the endpoint, so a manager built here
            // carries it in its endpoint reference.
            Endpoint = new EndpointAddress(address, id.AddressHeader);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionManager" /> with specific address and headers
        /// </summary>
        /// <param name="address">address part of the endpoint reference</param>
        /// <param name="headers">headers of the endpoint reference</param>
        /// <exception cref="ArgumentNullException"><paramref name="headers"/> or <paramref name="address"/> is null</exception>
        public SubscriptionManager(Uri address, AddressHeader[] headers)
        {
            Endpoint = new EndpointAddress(address, headers);
        }

        /// <summary>
        ///     Gets/Sets the value of <see cref="EndpointAddressAugust2004" /> to use for serialization
        /// </summary>
        [DataMember(Name = "EndpointAddress", IsRequired = true)]
        public EndpointAddressAugust2004 EndpointSerializeable { get; set; }

        /// <summary>
        ///     Gets/Sets the value of <see cref="EndpointAddress" /> to use in code
        /// </summary>
        [XmlIgnore]
        public EndpointAddress Endpoint
        {
            // Each read builds a new EndpointAddress from the serializable form, so two reads
            // never return the same object.
            get => EndpointSerializeable?.ToEndpointAddress();
            // Only the serializable form is stored; assigning null clears it, and the endpoint
            // then reads back as null.
            set => EndpointSerializeable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
        }

        /// <summary>
        ///     Gets/Sets the value an instance of <see cref="Identifier" />
        /// </summary>
        [DataMember(Name = "Identifier", IsRequired = true)]
        public Identifier Identifier
        {
            get
            {
                if (_identifier != null)
                {
                    return _identifier;
                }

                // Created lazily from the current endpoint and cached; a later change to Endpoint
                // does not refresh an identifier already cached.
                _identifier = new Identifier(Endpoint);
                return _identifier;
            }
            set => _identifier = value;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object</param>
        public bool Equals(SubscriptionManager other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares the Identifier property, which is derived from Endpoint on first read when
            // it was never set.
            return Equals(other.Identifier, Identifier);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type test: an instance of a derived class never equals a SubscriptionManager
            // through this overload.
            if (obj.GetType() != typeof (SubscriptionManager))
            {
                return false;
            }

            return Equals((SubscriptionManager) obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // Uses the same property as Equals so that equal instances hash alike.
            return (Identifier != null ? Identifier.GetHashCode() : 0);
        }

        /// <summary>
        /// Determines whether the specified instances is equal.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true when both instances are equal, otherwise false.</returns>
        public static bool operator ==(SubscriptionManager left, SubscriptionManager right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified instances is not equal.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>true when both instances are not equal, otherwise false.</returns>
        public static bool operator !=(SubscriptionManager left, SubscriptionManager right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Reading Identifier here can create and cache it, so logging changes what Equals
                // and GetHashCode see afterwards.
                sb.AppendFormatSafe("Identifier: {0}, ", Identifier);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
