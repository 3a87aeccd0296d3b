/*
 * Holds the reply to a WS-Eventing renew request as a data contract carrying an Expires value and
 * a Subscription. The copy constructor goes through Copy, which takes both values from another
 * result, and ToString formats both into one text line.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewResult
    {
        public RenewResult()
        {
        }

        public RenewResult(RenewResult result)
        {
            // A null argument leaves both properties at their default of null.
            Copy(result);
        }

        /// <summary>
        /// Leaves Subscription null.
        /// </summary>
        [Obsolete]
        public RenewResult(Expires expires)
        {
            Expires = expires;
        }

        public RenewResult(Expires expires, Subscription subscription)
        {
            Expires = expires;
            Subscription = subscription;
        }

        #region DataMember
        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }

        /// <summary>
        /// Expires has no explicit Order, so the serializer writes it before Subscription.
        /// </summary>
        [DataMember(Name = "Subscription", Order=1)]
        public Subscription Subscription { get; set; }

        #endregion

        /// <summary>
        /// A null result leaves this instance unchanged. Otherwise both members are assigned from
        /// it.
        /// </summary>
        public void Copy(RenewResult result)
        {
            if(result == null)
            {
                return;
            }

            Expires = result.Expires;
            Subscription = result.Subscription;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Any exception while formatting is swallowed. The result then holds only the text
            // appended before the failure, possibly an empty string.
            try
            {
                sb.AppendFormatSafe($"{nameof(Expires)}: '{{0}}', ", Expires);
                sb.AppendFormatSafe($"{nameof(Subscription)}: {{0}}", Subscription);
            }
            catch { }

            return sb.ToString();
        }
    }
}
