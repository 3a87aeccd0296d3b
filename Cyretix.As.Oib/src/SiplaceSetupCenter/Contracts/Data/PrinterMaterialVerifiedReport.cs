using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the printer material verfied report
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterMaterialVerifiedReport
    {
        /// <summary>
        /// Represents the printed material details
        /// </summary>
        [DataMember]
        public PrinterMaterial PrinterMaterial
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
            // Builds the log text for the report. Any exception is swallowed.
            StringBuilder results = new StringBuilder();
            try
            {
                // The material text already includes its base item fields, through
                // PrinterMaterial.ToString.
                results.AppendFormatSafe("PrinterMaterial: '{0}', ", this.PrinterMaterial);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
