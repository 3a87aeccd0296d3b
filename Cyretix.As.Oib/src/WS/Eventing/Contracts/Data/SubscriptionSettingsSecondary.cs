/*
 * Same expiry settings as its base, serialized in the same namespace; the conversion constructor
 * copies both values from any SubscriptionSettingsRequestResult and throws NullReferenceException
 * for null.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class SubscriptionSettingsSecondary : SubscriptionSettingsRequestResult
    {
        public SubscriptionSettingsSecondary()
        {
        }

        public SubscriptionSettingsSecondary(bool useSubscriptionExpiry, UInt16 maxSubscriptionExpiry)
            : base(useSubscriptionExpiry, maxSubscriptionExpiry)
        {
        }

        /// <summary>
        /// Because Equals(object) compares runtime types, the new instance does not equal its
        /// source under that overload.
        /// </summary>
        public SubscriptionSettingsSecondary(SubscriptionSettingsRequestResult subscriptionSettings)
            : base(subscriptionSettings.UseSubscriptionExpiry, subscriptionSettings.MaxSubscriptionExpiry)
        {
        }
    }
}
