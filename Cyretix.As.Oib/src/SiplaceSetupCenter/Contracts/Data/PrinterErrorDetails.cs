using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents the error details of the printer
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterErrorDetails
    {
        /// <summary>
        /// Represents the printer error number
        /// </summary>
        [DataMember]
        public int ErrorNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the printer error severity level
        /// </summary>
        [DataMember]
        public int SeverityLevel
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the printer error description
        /// </summary>
        [DataMember]
        public string ErrorDescription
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
            // Builds the log text for the error. Any exception is swallowed.
            StringBuilder results = new StringBuilder();
            try
            {
                // ErrorNumber and SeverityLevel are logged as raw integers. Both read as 0 when
                // unset.
                results.AppendFormatSafe("ErrorNumber: '{0}', ", this.ErrorNumber);
                results.AppendFormatSafe(" SeverityLevel: '{0}', ", this.SeverityLevel);
                // ErrorDescription may be null. It is passed to the formatter unchecked.
                results.AppendFormatSafe(" ErrorDescription: '{0}', ", this.ErrorDescription);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
