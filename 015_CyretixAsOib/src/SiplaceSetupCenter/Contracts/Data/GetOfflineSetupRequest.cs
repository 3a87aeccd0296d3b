/*
 * Carries a single setup path for an offline-setup request and formats it for logging.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetOfflineSetupRequest
    {
        /// <summary>
        /// Passed on as given: this class does no validation, so a null or empty path reaches the
        /// service unchanged.
        /// </summary>
        [DataMember]
        public string SetupPath { get; set; }

        #region To String

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // The path is formatted directly, without Log(). If this throws, the catch below
                // makes ToString return an empty string.
                ret.AppendFormatSafe("SetupPath: '{0}', ", SetupPath);
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
