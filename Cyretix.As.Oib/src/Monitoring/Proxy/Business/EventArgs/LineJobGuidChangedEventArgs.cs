using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of a changed line job guid.
    /// </summary>
    public class LineJobGuidChangedEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public LineJobGuidChangedEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the line job guid changed event data.
        /// </summary>
        /// <param name="lineJobGuidChangedEventData"> Data for line job guid changed event.</param>
        internal LineJobGuidChangedEventArgs(LineJobGuidChangedEventData lineJobGuidChangedEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            LineJobGuidChangedEventData = lineJobGuidChangedEventData;
        }

        /// <summary>
        /// Returns data of changed line job guid. Could be otherwise NULL.
        /// </summary>
        public LineJobGuidChangedEventData LineJobGuidChangedEventData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing a null reference
            // error.
            if (LineJobGuidChangedEventData != null)
            {
                return LineJobGuidChangedEventData.ToString();
            }

            return string.Empty;
        }
    }
}
