/*
 * Carries subscription expiry settings, a use flag and an unsigned 16-bit maximum, and compares
 * instances by those two values; Equals(object) also demands the same runtime type, and
 * GetHashCode combines the same two fields so equal instances hash alike.
 */
using System;

using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionSettingsRequestResult : IEquatable<SubscriptionSettingsRequestResult>
    {
        public SubscriptionSettingsRequestResult()
        {
        }
        public SubscriptionSettingsRequestResult(bool useSubscriptionExpiry, UInt16 maxSubscriptionExpiry)
        {
            this.UseSubscriptionExpiry = useSubscriptionExpiry;
            this.MaxSubscriptionExpiry = maxSubscriptionExpiry;
        }

        [DataMember]
        public bool UseSubscriptionExpiry { get; set; }

        /// <summary>
        /// Range 0 to 65535.
        /// </summary>
        [DataMember]
        public UInt16 MaxSubscriptionExpiry { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("SubscriptionSettingsRequestResult: ");
            try
            {
                sb.AppendFormatSafe($"{nameof(UseSubscriptionExpiry)}: '{{0}}', ", UseSubscriptionExpiry);
                sb.AppendFormatSafe($"{nameof(MaxSubscriptionExpiry)}: '{{0}}', ", MaxSubscriptionExpiry);
            }
            catch
            {
            }

            return sb.ToString();
        }

        public bool Equals(SubscriptionSettingsRequestResult other)
        {
            // No == overload is declared here, so this is a reference null check.
            if(other == null)
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }

            // This typed overload ignores runtime type, so a base instance and a
            // SubscriptionSettingsSecondary with the same values compare equal through it but not
            // through Equals(object).
            return 
                (this.UseSubscriptionExpiry == other.UseSubscriptionExpiry) &&
                (this.MaxSubscriptionExpiry == other.MaxSubscriptionExpiry);
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }

            if(obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((SubscriptionSettingsRequestResult)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // bool hashes to 1 or 0 and UInt16 to its value, so true and 30 give (1 * 397) ^
                // 30 = 403.
                return 
                    (this.UseSubscriptionExpiry.GetHashCode() * 397) ^
                    (this.MaxSubscriptionExpiry.GetHashCode());
            }
        }
    }
}
