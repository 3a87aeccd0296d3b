using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of a processed board.
    /// </summary>
    public class BoardProcessedEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public BoardProcessedEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the board processed event data.
        /// </summary>
        /// <param name="boardProcessedData"> Data of the processed board.</param>
        internal BoardProcessedEventArgs(BoardProcessedData boardProcessedData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            BoardProcessedData = boardProcessedData;
        }

        /// <summary>
        /// Returns the data of the processed board. Could be otherwise NULL.
        /// </summary>
        public BoardProcessedData BoardProcessedData { get; private set; }


        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // With no payload the result is an empty string rather than an exception.
            if (BoardProcessedData != null)
            {
                return BoardProcessedData.ToString();
            }

            return string.Empty;
        }
    }
}
