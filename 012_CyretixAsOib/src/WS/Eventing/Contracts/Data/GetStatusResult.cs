using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Represents the response data of the operation <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Service.IEventing.GetStatus" />
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetStatusResult
    {
        /// <summary>
        ///     Constructs an instance of <see cref="GetStatusResult" />
        /// </summary>
        public GetStatusResult()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="GetStatusResult" /> with the specified parameters
        /// </summary>
        /// <param name="expires">Expiration data to set</param>
        [Obsolete]
        public GetStatusResult(Expires expires)
        {
            Expires = expires;
        }

        /// <summary>
        /// New result
        /// </summary>
        /// <param name="subscription">Subscription to resturn</param>
        public GetStatusResult(Subscription subscription)
        {
            Subscription = subscription;
            // Throws if subscription is null; Subscription is already assigned when that happens.
            Expires = new Expires(subscription.Expires);
        }

        /// <summary>
        ///     Gets or sets the value of <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Expires" />
        /// </summary>
        /// <remarks>Id'll be removed by 1.3</remarks>
        [DataMember(Name = "Expires")]
        [Obsolete("Please use Subscription property instead")]
        public Expires Expires { get; set; }

        /// <summary>
        ///     Gets or sets the value of <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Subscription" />
        /// </summary>
        [DataMember(Order = 1)]
        public Subscription Subscription { get; set; }

        /// <summary>
        ///     Copies the values in <paramref name="result" /> to this instance
        /// </summary>
        /// <param name="result">Instance to copy from</param>
        public void Copy(GetStatusResult result)
        {
            if (result != null)
            {
                // Both references are shared with the source, not deep copied. A null source
                // leaves this instance unchanged.
                Expires = result.Expires;
                Subscription = result.Subscription;
            }
        }

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try {
                sb.AppendFormatSafe("Subscription: '{0}',", Subscription);
            } catch {}

            return sb.ToString();
        }
    }
}
