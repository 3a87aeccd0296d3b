using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// GetCMServiceDetailsResponse.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class GetCMServiceDetailsResponse
    {
        /// <summary>
        /// The SQL Server Database Instance used by the CM
        /// </summary>
        [DataMember]
        public string DatabaseInstance = null;

        /// <summary>
        /// The SQL Server Database Name used by the CM
        /// </summary>
        [DataMember]
        public string DatabaseName = null;

        /// <summary>
        /// The OIB version of the CM service, as a version string (empty when the service reports none)
        /// </summary>
        [DataMember]
        public string OIBVersion = null;

        /// <summary>
        /// To String
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null fields are written out as the text "null", so the result is never null.
            return "DatabaseInstance: " + (DatabaseInstance ?? "null") + ", DatabaseName: " + (DatabaseName ?? "null");
        }
    }
}
