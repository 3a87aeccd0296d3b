/*
 * Presence check modes numbered 0 to 5, with None as the zero default.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ComponentPresenceCheckMode
    {
        None = 0,
        PresenceOnly = 1,
        ReliablepresenceVacCompSens = 2,
        ReliablepresenceCompSensOnly = 3,

        /// <summary>
        /// Value 4 stays defined so stored data still maps to a name; code that uses it gets an
        /// obsolete warning.
        /// </summary>
        [Obsolete("This enumerator has been removed from the SPI.Net object model. Please adjust code accordingly.")]
        ReliablePresenceWithHeightcheckVacCompSens = 4,

        [Obsolete("This enumerator has been removed from the SPI.Net object model. Please adjust code accordingly.")]
        ReliablePresenceWithHeightcheckCompSensOnly = 5,
    }
}
