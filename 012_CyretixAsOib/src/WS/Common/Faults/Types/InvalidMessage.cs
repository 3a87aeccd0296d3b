using System;

namespace Cyretix.As.Oib.WS.Common.Faults.Types
{
    /// <summary>
    /// Constant fault subcode and reason text for messages that cannot be processed.
    /// </summary>
    public sealed class InvalidMessage
    {
        /// <summary>
        /// Sub code of the fault of Type InvalidMessage.
        /// </summary>
        public const string SubCode = "InvalidMessage";


        /// <summary>
        /// Reason of fault of Type InvalidMessage.
        /// </summary>
        public const string Reason = "The message is not valid and cannot be processed.";
    }
}
