using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of the error that has occurred while feeding.
    /// </summary>
    public class FeederErrorEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public FeederErrorEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the feeder error event data.
        /// </summary>
        /// <param name="feederErrorEventData"> Data for a feeder error event.</param>
        internal FeederErrorEventArgs(FeederErrorEventData feederErrorEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            FeederErrorEventData = feederErrorEventData;
        }

        /// <summary>
        /// Returns the data the error has occurred while feeding. Could be otherwise NULL.
        /// </summary>
        public FeederErrorEventData FeederErrorEventData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing a null reference
            // error.
            if (FeederErrorEventData != null)
            {
                return FeederErrorEventData.ToString();
            }

            return string.Empty;
        }
    }
}
