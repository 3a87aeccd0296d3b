using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component status
    /// </summary>
    [DataContract(Name = "ComponentStatus", Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentStatus : ComponentBarcode
    {
        /// <summary>
        /// Verification status of the component
        /// </summary>
        [DataMember]
        public int VerificationStatus { get; set; }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.ToString());
            // The text is formatted up front and then passed as a format string, so braces in it
            // would be parsed a second time.
            sb.AppendFormatSafe(string.Format("{0}: '{1}', ", "VerificationStatus", this.VerificationStatus));

            return sb.ToString();
        }
    }
}
