/*
 * Returns, for one line path, a map from string keys to StockLocation values, and logs both.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetStockLocationResponse
    {
        [DataMember]
        public string LinePath { get; set; }
        
        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // LinePath is formatted directly here, without the Log() call the request applies
                // to its own LinePath.
                ret.AppendFormatSafe("LinePath: '{0}', ", LinePath);
                ret.AppendFormatSafe("StockLocations: '{0}', ", StockLocations.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        /// <summary>
        /// Declared below ToString but serialized like the other member. It starts empty so results
        /// can be added without a null check.
        /// </summary>
        [DataMember]
        public Dictionary<string, StockLocation> StockLocations { get; set; } = new Dictionary<string, StockLocation>();
    }
}
