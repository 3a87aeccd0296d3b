using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Represents the response for a <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Service.IEventing.Renew" /> operation
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewResult
    {
        /// <summary>
        ///     Constructs an instance of <see cref="RenewResult" />
        /// </summary>
        public RenewResult()
        {
        }

        /// <summary>
        ///     Copy constructor
        /// </summary>
        /// <param name="result">Instance to copy</param>
        public RenewResult(RenewResult result)
        {
            Copy(result);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="RenewResult" /> with the specified expiration data
        /// </summary>
        /// <param name="expires">Value to set <see cref="Expires" /> to</param>
        [Obsolete]
        public RenewResult(Expires expires)
        {
            Expires = expires;
        }

        /// <summary>
        ///     Constructs an instance of <see cref="RenewResult" />
        /// </summary>
        /// <param name="expires">Value to set <see cref="Expires" /> to</param>
        /// <param name="subscription">Value to set <see cref="Subscription" /></param>
        public RenewResult(Expires expires, Subscription subscription)
        {
            Expires = expires;
            Subscription = subscription;
        }

        /// <summary>
        ///     Gets or sets the expiration instance
        /// </summary>
        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }

        /// <summary>
        ///     Gets or sets <see cref="Subscription" />
        /// </summary>
        [DataMember(Order = 1)]
        public Subscription Subscription { get; set; }

        /// <summary>
        ///     Copies the state of <paramref name="result" />
        /// </summary>
        /// <param name="result">Instance to copy from</param>
        public void Copy(RenewResult result)
        {
            if (result != null)
            {
                // Shallow copy; a null source changes nothing.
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
                sb.AppendFormatSafe("Expires: '{0}', ", Expires);
                sb.AppendFormatSafe("Subscription: {0}", Subscription);
            } catch {}

            return sb.ToString();
        }
    }
}
