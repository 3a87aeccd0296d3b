/*
 * Wraps the UniqueId of a WS-Eventing subscription. The id can be newly generated, given directly,
 * copied, or read from the "Identifier" reference header of an endpoint address. GuidString is the
 * serialized text form and stands in for a null Value as an empty string. Equality, hashing and
 * ordering are all based on that string, so two instances holding the same id text count as the
 * same subscription.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// This structure hold the identification of the subscription.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Identifier : IEquatable<Identifier>, IComparable<Identifier>
    {
        public Identifier()
        {
            // Each new instance gets a fresh GUID with a "uuid:" prefix.
            Value = new UniqueId("uuid:" + Guid.NewGuid());
        }

        public Identifier(UniqueId id)
        {
            Value = id;
        }

        public Identifier(string id)
        {
            Value = new UniqueId(id);
        }

        public Identifier(Identifier id)
        {
            if (ReferenceEquals(id, null))
            {
                throw new ArgumentNullException("id");
            }

            Value = id.Value;
        }

        public Identifier(EndpointAddress epa)
        {
            if (epa == null)
            {
                throw new ArgumentNullException("epa");
            }

            // If the endpoint has no such header, Value stays null and GuidString returns an empty
            // string.
            AddressHeader header = epa.Headers.FindHeader("Identifier", "http://schemas.xmlsoap.org/ws/2004/08/eventing");
            if (header != null)
            {
                Value = new UniqueId((string)header.GetValue<string>());
            }
        }

        public UniqueId Value { get; set; }

        [DataMember(Name = "Value", IsRequired = true)]
        public string GuidString
        {
            get => Value != null ? Value.ToString() : String.Empty;

            // A null assignment clears Value instead of creating a UniqueId.
            set => Value = value != null ? new UniqueId(value) : null;
        }

        /// <summary>
        /// This creates the header form that the EndpointAddress constructor reads back, and it
        /// needs Value to be set.
        /// </summary>
        public AddressHeader AddressHeader => AddressHeader.CreateAddressHeader("Identifier", "http://schemas.xmlsoap.org/ws/2004/08/eventing", Value.ToString());

        public int CompareTo(Identifier other)
        {
            // The comparison is ordinal, so it follows the character codes of the id text and not
            // the culture.
            return string.Compare(GuidString, other.GuidString, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so an instance of a derived type never equals an
            // Identifier.
            if (obj.GetType() != typeof(Identifier))
                return false;
            return Equals((Identifier)obj);
        }

        public bool Equals(Identifier other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // This is the static object.Equals on the two strings, so two identifiers with null
            // Value are equal because both give an empty string.
            return Equals(other.GuidString, GuidString);
        }

        public override int GetHashCode()
        {
            // A null Value hashes to 0, which keeps the hash consistent with equality on the empty
            // GuidString.
            return Value != null ? GuidString.GetHashCode() : 0;
        }

        public static bool operator ==(Identifier left, Identifier right)
        {
            // The static object.Equals handles null on either side before it calls the instance
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(Identifier left, Identifier right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            return GuidString;
        }
    }
}
