using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of a splice event.
    /// </summary>
    public class SpliceEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public SpliceEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the splice event data.
        /// </summary>
        /// <param name="spliceEventData"> Data for a splice event.</param>
        internal SpliceEventArgs(SpliceEventData spliceEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            SpliceEventData = spliceEventData;
        }

        /// <summary>
        /// Returns splice event data. Could be otherwise NULL. 
        /// </summary>
        public SpliceEventData SpliceEventData { get; private set; }



        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing.
            if (SpliceEventData != null)
            {
                return SpliceEventData.ToString();
            }

            return string.Empty;
        }
    }
}
