/*
 * Carries the answer to a GetStatus request: the subscription, plus an Expires value derived from
 * it, serialized in the WS-Eventing namespace. The Subscription constructor fills both members,
 * Copy transfers both from another result, and ToString reports only the subscription.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetStatusResult
    {
        public GetStatusResult()
        {
        }

        [System.Obsolete]
        public GetStatusResult(Expires expires)
        {
            Expires = expires;
        }

        /// <summary>
        /// Reads subscription.Expires, so a null subscription throws NullReferenceException here.
        /// </summary>
        public GetStatusResult(Subscription subscription)
        {
            Subscription = subscription;
            Expires = new Expires(subscription.Expires);
        }

        #region DataMember

        [System.Obsolete("Please use Subscription property instead")]
        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }

        /// <summary>
        /// Order 1 places this member after Expires, which has no Order, in the serialized body.
        /// </summary>
        [DataMember(Name = "Subscription", Order = 1)]
        public Subscription Subscription { get; set; }

        #endregion

        public void Copy(GetStatusResult result)
        {
            // A null source leaves both members unchanged.
            if (result == null)
            {
                return;
            }

            Expires = result.Expires;
            Subscription = result.Subscription;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe($"{nameof(Subscription)}: '{{0}}',", Subscription);
            }
            catch { }

            return sb.ToString();
        }
    }
}
