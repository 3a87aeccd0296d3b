/*
 * Wraps one printer material as a data contract message and writes it, quoted, into a single log
 * line.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterMaterialUnverifiedReport
    {
        [DataMember]
        public PrinterMaterial PrinterMaterial
        {
			// An auto-property with no initializer, so it is null until set by a caller or by the
			// serializer.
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
                // The material's own text, including its base item, is nested inside the quotes.
                results.AppendFormatSafe("PrinterMaterial: '{0}', ", this.PrinterMaterial);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
