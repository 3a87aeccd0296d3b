using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// GetCMServiceDetailsRequest.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class GetCMServiceDetailsRequest
    {
        /// <summary>
        /// Provides a string representation of this object
        /// </summary>
        /// <returns>string instance</returns>
        public override string ToString()
        {
            // There are no members, so this returns the type name.
            return base.ToString();
        }
    }
}
