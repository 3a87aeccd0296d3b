/*
 * Hands a Subscription to event handlers. The property is get-only and is set once by the internal
 * constructor, and there is no public constructor.
 */
using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class SubscriptionStateInvalidDetailsEventArgs
    {
        internal SubscriptionStateInvalidDetailsEventArgs(Subscription subscription)
        {
            Subscription = subscription;
        }

        public Subscription Subscription { get; }

        #region object
        /// <summary>
        /// Any exception raised while formatting is swallowed, so the result can be empty or
        /// partial instead of the call failing.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Subscription: '{0}'", Subscription);
            }
            catch (Exception)
            {
                // Ignored on purpose
            }

            return sb.ToString();
        }
        #endregion
    }
}
