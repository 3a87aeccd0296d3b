/*
 * Carries a SpliceEventData payload to event handlers; it is a plain class rather than a
 * System.EventArgs subtype.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public class SpliceEventArgs
    {
        public SpliceEventArgs()
        {
        }

        internal SpliceEventArgs(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.SpliceEventData spliceEventData)
        {
            this.SpliceEventData = spliceEventData;
        }

        public Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.SpliceEventData SpliceEventData { get; private set; }

        #region object
        /// <summary>
        /// Delegates to the payload's text, and returns an empty string when no payload was
        /// supplied.
        /// </summary>
        public override string ToString()
        {
            if (SpliceEventData != null)
            {
                return this.SpliceEventData.ToString();
            }

            return String.Empty;
        }
        #endregion
    }
}
