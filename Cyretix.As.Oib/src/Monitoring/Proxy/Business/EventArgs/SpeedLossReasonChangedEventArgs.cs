using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of the changed speed loss reasons.
    /// </summary>
    public class SpeedLossReasonChangedEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public SpeedLossReasonChangedEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the speed loss reason changed event data.
        /// </summary>
        /// <param name="speedLossReasonChangedEventData"> Speed loss reason changed event data.</param>
        internal SpeedLossReasonChangedEventArgs(SpeedLossReasonChangedEventData speedLossReasonChangedEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before reading the reasons.
            SpeedLossReasonChangedEventData = speedLossReasonChangedEventData;
        }

        /// <summary>
        /// Returns the changed speed loss reasons. Could be otherwise NULL.
        /// </summary>
        public SpeedLossReasonChangedEventData SpeedLossReasonChangedEventData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no payload the result is an empty string rather than a null reference error.
            if (SpeedLossReasonChangedEventData != null)
            {
                return SpeedLossReasonChangedEventData.ToString();
            }

            return string.Empty;
        }
    }
}
