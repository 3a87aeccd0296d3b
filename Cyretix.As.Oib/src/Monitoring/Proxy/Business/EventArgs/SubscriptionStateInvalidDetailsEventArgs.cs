using System;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing details about an invalid subscription state.
    /// </summary>
    public class SubscriptionStateInvalidDetailsEventArgs
    {
        #region >-------------------------------------------------[Ctor & Vars]--

        /// <summary>
        /// Internal constructor that sets the subscription object.
        /// </summary>
        /// <param name="subscription"> Subscription.</param>
        internal SubscriptionStateInvalidDetailsEventArgs(Subscription subscription)
        {
            // This type has only this internal constructor, so instances come from inside the
            // assembly; the subscription is stored as given, including null, and cannot be changed
            // afterwards.
            Subscription = subscription;
        }

        #endregion



        //---------------------------------------------------------------------Properties----
        #region >-----------------------------------------------------------[Properties]--

        /// <summary>
        /// Returns subscription. 
        /// </summary>
        public Subscription Subscription { get; }

        #endregion


        //-----------------------------------------------------------------------Methods----
        #region >-------------------------------------------------------------[Methods]--

        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting failures are swallowed so ToString never throws; the subscription text is
            // wrapped in single quotes in the output.
            try
            {
                sb.AppendFormatSafe("Subscription: '{0}'", Subscription);
            }
            catch
            {
            }
            return sb.ToString();
        }
        #endregion
    }
}
