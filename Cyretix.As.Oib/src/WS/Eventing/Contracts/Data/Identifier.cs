/*
 * Wraps a UniqueId that names a subscription, with GuidString as its serialized text form. The
 * value can be read from, or turned into, an address header named Identifier in the eventing
 * namespace, so AddressHeader and the EndpointAddress constructor round-trip the same value.
 * Equality and hashing go through the UniqueId, while ordering compares the text form ordinally.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Identifies a subscription to a remote client.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Identifier : IEquatable<Identifier>, IComparable<Identifier> 
    {
        #region Constructors

        public Identifier()
        {
            // Produces text of the form "uuid:" followed by a freshly generated GUID.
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
            if (id == null)
                throw new ArgumentNullException("id");

            Value = id.Value;
        }

        public Identifier(EndpointAddress epa)
        {
            if (epa == null)
                throw new ArgumentNullException("epa");

            var h = epa.Headers.FindHeader("Identifier", "http://schemas.xmlsoap.org/ws/2004/08/eventing");
            if (h != null)
            {
                Value = new UniqueId(h.GetValue<string>());
            }
            else
            {
                // An address without the header still yields an identifier, but a newly generated
                // one rather than one taken from the address.
                Value = new UniqueId();
            }
        }

        #endregion

        #region Data Members

        public UniqueId Value { get; set; }

        [DataMember(Name = "Value", IsRequired = true)]
        public string GuidString
        {
            // A null Value serializes as the empty string, and the setter maps a null string back
            // to a null Value.
            get { return Value != null ? Value.ToString() : string.Empty; }
            set { Value = value != null ? new UniqueId(value) : null; }
        }
 
        #endregion

        #region Properties

        public AddressHeader AddressHeader
        {
            get
            {
                return AddressHeader.CreateAddressHeader("Identifier",
                                                         "http://schemas.xmlsoap.org/ws/2004/08/eventing",
                                                         Value.ToString());
            }
        }

        #endregion

        #region Implementation

        public int CompareTo(Identifier other)
        {
            // Ordinal comparison of the text form, so an identifier with a null Value, shown as
            // empty, sorts before any identifier with a non-empty text form.
            return String.Compare(GuidString, other.GuidString, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a derived type is not equal to an
            // Identifier.
            if (obj.GetType() != typeof (Identifier)) return false;

            return Equals((Identifier) obj);
        }

        public bool Equals(Identifier other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Static object.Equals handles a null Value on either side and otherwise uses UniqueId
            // equality.
            return Equals(other.Value, Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public static bool operator ==(Identifier left, Identifier right)
        {
            // object.Equals treats two nulls as equal and one null as unequal before calling the
            // virtual Equals.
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

        #endregion
    }
}
