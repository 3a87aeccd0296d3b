using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Defines the contract data for the RenewRequestType element type.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Renew
    {
        /// <summary>
        ///     Constructs an instance of <see cref="Renew" />
        /// </summary>
        public Renew()
        {
        }

        /// <summary>
        ///     Constructs an instance of <see cref="Renew" /> as a copy of another instance
        /// </summary>
        /// <param name="renew"><see cref="Renew" /> instance to copy</param>
        public Renew(Renew renew)
        {
            // A null argument leaves Expires null.
            Copy(renew);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="Renew" /> with expiration date set to <paramref name="expires" />
        /// </summary>
        /// <param name="expires">Value to set <see cref="Expires" /> to</param>
        public Renew(Expires expires)
        {
            Expires = expires;
        }

        /// <summary>
        ///     Gets/Sets the optional UTC expiration time or duration of the new subscription requested by the event source. If omitted, the value that was last negotiated with the event source will be used. Null if not set. 
        /// </summary>
        [DataMember(Name = "Expires")]
        public Expires Expires { get; set; }

        /// <summary>
        ///     Copies the content of <paramref name="renew" /> to this instance
        /// </summary>
        /// <param name="renew"><see cref="Renew" /> instance to copy</param>
        public void Copy(Renew renew)
        {
            if (renew != null)
            {
                // The reference is shared with the source. Null Expires means the last negotiated
                // value applies.
                Expires = renew.Expires;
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
                sb.AppendFormatSafe("Expires:{0}", Expires);
            } catch {}

            return sb.ToString();
        }
    }
}
