using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of board tracking.
    /// </summary>
    public class BoardTrackingEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public BoardTrackingEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the board tracking event data.
        /// </summary>
        /// <param name="boardTrackingEventData"> Data for board tracking event.</param>
        internal BoardTrackingEventArgs(BoardTrackingEventData boardTrackingEventData)
        {
            // Stored as given; null is allowed and the property has no setter, so the value is
            // fixed after construction.
            BoardTrackingEventData = boardTrackingEventData;
        }

        /// <summary>
        /// Returns the board tracking data. Could be otherwise NULL.
        /// </summary>
		public BoardTrackingEventData BoardTrackingEventData { get; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing.
            if (BoardTrackingEventData != null)
            {
                return BoardTrackingEventData.ToString();
            }

            return string.Empty;
        }
    }
}
