/*
 * Wraps one printer tool as a data contract message and writes it, quoted, into a single log line.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterToolUnverifiedReport
    {
        [DataMember]
        public PrinterTool PrinterTool
        {
			get;
			set;
		}

        /// <summary>
        /// overridden ToString method
        /// </summary>
        /// <returns>The Formatted string</returns>
        public override string ToString()
        {
            StringBuilder results = new StringBuilder();
            try
            {
                // The tool's text, which ends with its base verification item, is nested inside
                // the quotes.
                results.AppendFormatSafe("PrinterTool: '{0}', ", this.PrinterTool);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
