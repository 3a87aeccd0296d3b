/*
 * Carries three data members, a machine locator, a setup path and the printer's product
 * information, and formats them in that order for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterRecipeVerifiedReport
    {
       /// <summary>
        /// Changed printer locator status
        /// </summary>
        [DataMember]
        public MachineLocator Machine
        {
            get;
            set;
        }
        /// <summary>
        /// Represents printer Setuppath
        /// </summary>
        [DataMember]
        public string SetupPath
        {
            get;
            set;
        }
        /// <summary>
        /// Current printer pproduct information
        /// </summary>
        [DataMember]
        public ProductInfo PrinterProductInfo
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
            // An exception in any piece ends formatting and returns the pieces done so far.
            try
            {
                results.AppendFormatSafe("Machine: '{0}', ", this.Machine);
                // Each piece after the first begins with a comma while the previous one ends with
                // one, so the text reads like "Machine: 'M', , SetupPath: 'S', ,
                // PrinterProductInfo: 'P', ".
                results.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
                results.AppendFormatSafe(", PrinterProductInfo: '{0}', ", this.PrinterProductInfo);
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
