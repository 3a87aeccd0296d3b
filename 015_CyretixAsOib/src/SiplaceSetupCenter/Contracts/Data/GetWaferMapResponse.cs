/*
 * Returns a wafer id together with its wafer map as a string, and logs both.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetWaferMapResponse
    {
        [DataMember]
        public string WaferId { get; set; }

        /// <summary>
        /// The map is carried as one string; this class neither parses nor checks it.
        /// </summary>
        [DataMember]
        public string WaferMap { get; set; }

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
                ret.AppendFormatSafe("WaferId: '{0}', ", WaferId.Log());
                // The map text passes through Log() like the id. If it throws, the output keeps
                // only the id part.
                ret.AppendFormatSafe("WaferMap: '{0}', ", WaferMap.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
