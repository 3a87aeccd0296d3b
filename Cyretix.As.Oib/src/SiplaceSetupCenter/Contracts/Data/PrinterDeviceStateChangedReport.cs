/*
 * Wraps one printer device state data object as a data contract message and turns it into a single
 * quoted log entry.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Marked obsolete yet still a data contract, so it still serializes and deserializes like the
    /// other reports.
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterDeviceStateChangedReport
    {
        /// <summary>
        /// Represents the printers's status
        /// </summary>
        [DataMember]
        public PrinterDeviceStateData PrinterDeviceStateData { get; set;}

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>

        public override string ToString()
        {
            StringBuilder results = new StringBuilder();
            // An exception while formatting is swallowed, and the result is then empty.
            try
            {
                results.AppendFormatSafe("PrinterDeviceStateData: '{0}' ", this.PrinterDeviceStateData);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
