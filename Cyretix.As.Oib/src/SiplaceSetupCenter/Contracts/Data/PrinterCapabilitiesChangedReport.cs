/*
 * Wraps one printer capabilities object as a data contract message and formats it for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterCapabilitiesChangedReport
    {
        /// <summary>
        /// Represents the printer's capability
        /// </summary>
        [DataMember]
        public PrinterCapabilitiesData PrinterCapabilitiesData { get; set; }

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>

        public override string ToString()
        {
            StringBuilder results = new StringBuilder();
            try
            {
                // The capabilities object is inserted in quotes; if formatting throws, the empty
                // catch returns the text built so far, which here is an empty string.
                results.AppendFormatSafe("PrinterCapabilitiesData: '{0}', ", this.PrinterCapabilitiesData);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
