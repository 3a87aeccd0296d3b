using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the modified printer's consumables
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterConsumablesUpdatedReport
    {
        /// <summary>
        /// Represents the modified printers's consumables details
        /// </summary>
        [DataMember]
        public Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumableData PrinterConsumableData;

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>

        public override string ToString()
        {
            // Builds the log text for this report. Any exception raised while formatting is
            // swallowed, so logging a report never throws into the caller.
            StringBuilder results = new StringBuilder();
            try
            {
                // A null PrinterConsumableData is passed straight to the formatter rather than
                // checked here.
                results.AppendFormatSafe("PrinterConsumableData: '{0}' ", PrinterConsumableData);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
