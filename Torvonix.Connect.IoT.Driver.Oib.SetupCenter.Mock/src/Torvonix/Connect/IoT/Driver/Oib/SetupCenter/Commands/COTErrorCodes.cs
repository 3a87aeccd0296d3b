/*
 * Maps numeric result codes from setup operations to readable message strings, and returns a
 * generic message holding the code for any value not in the table.
 */
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Commands
{
    internal class COTErrorCodes
    {
        static internal string ResolveCode(int code)
        {
            // The key is checked first because the dictionary indexer throws KeyNotFoundException
            // on a missing key; for example, code 9 returns "Unknown Error code '9'..." instead of
            // throwing.
            if (!ErrorCodes.ContainsKey(code))
            {
                return string.Format("Unknown Error code '{0}'. Please check with CYRETIX for further information", code);
            }

            return ErrorCodes[code];
        }

        /// <summary>
        /// Static table shared by all callers, keyed 0 through 8, where each text starts with a
        /// short name before the colon.
        /// </summary>
        private static Dictionary<int, string> ErrorCodes = new Dictionary<int, string>()
        {
				{ 0, "Done: The operation was successfully performed." },
				{ 1, "NoTableDevice: Could not perform the operation because no table found." },
				{ 2, "ProtectiveCoverOpen: Could not perform the operation because the machine cover is open." },
				{ 3, "TableAlreadyRemoved: Could not perform the operation because a changeover table is already removed from this position." },
				{ 4, "TableAlreadyInserted: Could not perform the operation because a changeover table is already inserted on this position." },
				{ 5, "TableImmovable: The table cannot be moved because it is fixed assembled." },
				{ 6, "CompressedAirNotOk: Could not perform the operation because the air compression was not OK." },
				{ 7, "MovementError: Could not perform the operation because the machine had a movement error." },
				{ 8, "MachineStartFailed: Could not perform the operation because the start of machine failed." }
        };
    }
}
