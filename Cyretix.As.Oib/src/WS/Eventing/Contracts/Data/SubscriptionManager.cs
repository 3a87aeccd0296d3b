/*
 * Identifies a subscription manager endpoint, holding its address in a serializable August 2004
 * form and an Identifier that is derived from that endpoint on first read when none was assigned.
 * Equality, hashing and the == and != operators all go through Identifier, so two managers match
 * when their identifiers do. The copy constructor rebuilds the endpoint and copies the identifier.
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
    [DataContract(Namespace ="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionManager : IEquatable<SubscriptionManager>
    {
        public SubscriptionManager()
        {

        }

        public SubscriptionManager(SubscriptionManager copy)
        {
            // The endpoint is rebuilt through a builder, which keeps its headers. A null copy, or
            // a copy without an endpoint, throws here.
            Endpoint = new EndpointAddressBuilder(copy.Endpoint).ToEndpointAddress();
            EndpointSerializeable = EndpointAddressAugust2004.FromEndpointAddress(Endpoint);


            // Reading copy.Identifier may first derive and cache it in the source object.
            Identifier = new Identifier(copy.Identifier);
        }

        public SubscriptionManager(Uri address, Identifier id)
        {
            if (id == null)
                throw new ArgumentNullException("id");
            // Identifier is left unset and is derived from this endpoint on first read.
            Endpoint = new EndpointAddress(address, id.AddressHeader);
        }

        public SubscriptionManager(Uri address, AddressHeader[] headers)
        {
            Endpoint = new EndpointAddress(address, headers);
        }

        [DataMember(IsRequired =true, Name ="EndpointAddress")]
        public EndpointAddressAugust2004 EndpointSerializeable { get; set; }

        /// <summary>
        /// Not serialized itself; each read converts EndpointSerializeable, and assigning null
        /// clears it.
        /// </summary>
        [XmlIgnore]
        public EndpointAddress Endpoint
        {
            get { return EndpointSerializeable?.ToEndpointAddress(); }
            set
            {
                EndpointSerializeable = value != null
                    ? EndpointAddressAugust2004.FromEndpointAddress(value)
                    : null;
            }
        }

        private Identifier _identifier;
        [DataMember(IsRequired=true, Name ="Identifier")]
        public Identifier Identifier 
        {
            // Caches the derived identifier, so later Endpoint changes do not alter it; assigning
            // null makes the next read derive it again. Serializing also reads this getter and so
            // fills the cache.
            get 
            {
                if (_identifier != null)
                    return _identifier;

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
            // ReferenceEquals avoids the overloaded ==, which would call back into Equals.
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Compares the Identifier property, which is derived from Endpoint on first read when
            // it was never set.
            return Equals(other.Identifier, Identifier);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // An exact type match is required, so an instance of a derived type never equals a
            // SubscriptionManager here.
            if (obj.GetType() != typeof(SubscriptionManager))
                return false;

            return Equals((SubscriptionManager) obj);
        }

        public override int GetHashCode()
        {
            return Identifier?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// object.Equals handles nulls first: two nulls are equal, one null is not, otherwise it
        /// calls Equals(object) above.
        /// </summary>
        public static bool operator ==(SubscriptionManager left, SubscriptionManager right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(SubscriptionManager left, SubscriptionManager right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe($"{nameof(Identifier)}: {{0}}, ", Identifier);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
