using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Define the result of the job of requesting of subscription settings
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionSettingsRequestResult : IEquatable<SubscriptionSettingsRequestResult>
    {
        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionSettingsRequestResult" />
        /// </summary>
        public SubscriptionSettingsRequestResult()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="SubscriptionSettingsRequestResult" />
        /// </summary>
        /// <param name="useSubscriptionExpiry">value of <see cref="UseSubscriptionExpiry" /> to set</param>
        /// <param name="maxSubscriptionExpiry">value of <see cref="MaxSubscriptionExpiry" /> to set</param>
        public SubscriptionSettingsRequestResult(bool useSubscriptionExpiry, ushort maxSubscriptionExpiry)
        {
            // No range check; zero is passed through unchanged.
            UseSubscriptionExpiry = useSubscriptionExpiry;
            MaxSubscriptionExpiry = maxSubscriptionExpiry;
        }

        /// <summary>
        ///     Gets/Sets the value indicating whether the identifier of the subscription should be
        ///     used for the subscription (= true) or not (= false)
        /// </summary>
        [DataMember]
        public bool UseSubscriptionExpiry { get; set; }

        /// <summary>
        ///     Gets/Sets the maximum value for the lifetime of the subscription in ms
        ///     A value of 0 indicates no limitation for the lifetime
        /// </summary>
        [DataMember]
        public ushort MaxSubscriptionExpiry { get; set; }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("SubscriptionSettingsRequestResult: ");
            try
            {
                sb.AppendFormatSafe("UseSubscriptionExpiry: '{0}', ", UseSubscriptionExpiry);
                sb.AppendFormatSafe("MaxSubscriptionExpiry: '{0}', ", MaxSubscriptionExpiry);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object</param>
        public bool Equals(SubscriptionSettingsRequestResult other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Both members must match; there is no other state to compare.
            return UseSubscriptionExpiry == other.UseSubscriptionExpiry && MaxSubscriptionExpiry == other.MaxSubscriptionExpiry;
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

            // Uses the runtime type, so a derived instance only equals objects of the same derived
            // type.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((SubscriptionSettingsRequestResult) obj);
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
            unchecked {
                // Unchecked lets the multiplication wrap instead of throwing. For example true and
                // 5 give (1 * 397) ^ 5 = 392, assuming bool hashes to 1 and ushort to its own
                // value.
                return (UseSubscriptionExpiry.GetHashCode() * 397) ^ MaxSubscriptionExpiry.GetHashCode();
            }
        }
    }
}
