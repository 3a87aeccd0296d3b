using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component barcode
    /// </summary>
    [DataContract(Name = "ComponentBarcode", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentBarcode
    {
        /// <summary>
        /// Barcode scanned
        /// </summary>
        [DataMember]
        public string Barcode { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Because of this base call the log text starts with the type name from
            // object.ToString, and derived ComponentStatus output then carries it as well.
            sb.Append(base.ToString());
            // The barcode is concatenated straight into the format string, so braces in a scanned
            // value are read as placeholders. There is no try/catch here, so any failure from
            // AppendFormatSafe reaches the caller.
            sb.AppendFormatSafe("Barcode: '" + this.Barcode + "', ");

            return sb.ToString();
        }
    }
}
