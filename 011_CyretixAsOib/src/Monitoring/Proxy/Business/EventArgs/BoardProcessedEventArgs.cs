using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs 
{
    /// <summary>
    /// BoardProcessed event arguments class
    /// </summary>
    public class BoardProcessedEventArgs
    {
        #region constructor
        /// <summary>
        /// Creates the BoardProcessedEventArgs class
        /// </summary>
        public BoardProcessedEventArgs()
        {
        }
        /// <summary>
        /// Only this constructor sets BoardProcessedData. The public constructor leaves it null,
        /// and the private setter keeps it read-only outside the class.
        /// </summary>
        internal BoardProcessedEventArgs(BoardProcessedData boardProcessedData)
        {
            BoardProcessedData = boardProcessedData;
        }

        /// <summary>
        /// Board processed data
        /// </summary>
        public BoardProcessedData BoardProcessedData { get; private set; }
        #endregion constructor
    }
}
