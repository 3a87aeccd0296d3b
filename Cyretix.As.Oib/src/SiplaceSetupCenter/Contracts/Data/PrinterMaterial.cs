/*
 * Describes a printer material as a verification item extended with a machine locator, a setup
 * path and product information, all serialized as data members. ToString lists the three own
 * members and then appends the text of the base verification item.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class PrinterMaterial : PrinterVerificationItem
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
        /// Represent the product information of currently runnning printer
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
            StringBuilder results = new StringBuilder();
            // If any piece throws, the rest are skipped and the pieces already appended are
            // returned.
            try
            {
                // Unlike the later pieces, the machine value is not quoted and no separator is
                // added here; the next piece supplies the comma, giving "Machine: M, SetupPath:
                // 'S', ".
                results.AppendFormatSafe("Machine: {0}", this.Machine);
                results.AppendFormatSafe(", SetupPath: '{0}', ", this.SetupPath);
                results.AppendFormatSafe(", ProductInfo: {0}, ", this.ProductInfo);
                results.AppendFormatSafe(", Base: {0}, ", base.ToString());
            }
            catch (Exception)
            {
            }
            return results.ToString();
        }
    }
}
