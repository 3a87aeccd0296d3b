using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    /// <summary>
    /// Event argument containing data of a cancelled board.
    /// </summary>
    public class BoardCanceledEventArgs
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public BoardCanceledEventArgs()
        {
        }


        /// <summary>
        /// Internal constructor that sets the board canceled event data.
        /// </summary>
        /// <param name="boardCanceledEventData"> Data for canceled board event.</param>
        internal BoardCanceledEventArgs(BoardCanceledEventData boardCanceledEventData)
        {
            // The value is stored as given, including null, so subscribers must check the property
            // before use.
            BoardCanceledEventData = boardCanceledEventData;
        }

        /// <summary>
        /// Returns the data of the canceled board. Could be otherwise NULL.
        /// </summary>
        public BoardCanceledEventData BoardCanceledEventData { get; private set; }



        /// <summary>
        /// Displays the object as string.
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString()
        {
            // A missing payload prints as an empty string instead of throwing.
            if (BoardCanceledEventData != null)
            {
                return BoardCanceledEventData.ToString();
            }

            return string.Empty;
        }
    }
}
