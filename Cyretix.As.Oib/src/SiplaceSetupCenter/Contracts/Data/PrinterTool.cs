using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// This type extends PrinterVerificationItem. Its members mirror PrinterMaterial.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterTool : PrinterVerificationItem
    {
        /// <summary>
        /// Changed Machine loocator status
        /// </summary>
        [DataMember]
        public MachineLocator Machine
        {
            get;
            set;
        }
        /// <summary>
        /// Represents the machine Setuppath
        /// </summary>
        [DataMember]
        public string SetupPath
        {
            get;
            set;
        }
        /// <summary>
        /// Represent the product information of the current active product of the printer
        /// </summary>
        [DataMember]
        public ProductInfo ProductInfo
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
            // The derived fields are logged first and the base item fields last.
            StringBuilder results = new StringBuilder();
            try
            {
                results.AppendFormatSafe("Machine: '{0}', ", this.Machine);
                results.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
                results.AppendFormatSafe(", ProductInfo: '{0}', ", this.ProductInfo);
                // Calls base.ToString explicitly so the PrinterVerificationItem fields appear in
                // the log.
                results.AppendFormatSafe(", Base: '{0}', ", base.ToString());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
