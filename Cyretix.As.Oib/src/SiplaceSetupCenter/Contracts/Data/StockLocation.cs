/*
 * Links a stock location identifier to a component path.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class StockLocation
    {
        [DataMember()]
        public string StockLocationIdentifier { get; set; }
        [DataMember()]
        public string ComponentPath { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                // The log text lists ComponentPath before StockLocationIdentifier, the reverse of
                // the declaration order.
                buffer.AppendFormatSafe("ComponentPath: '{0}', ", this.ComponentPath);
                buffer.AppendFormatSafe("StockLocationIdentifier: '{0}', ", this.StockLocationIdentifier);
            }
            catch { }
            return buffer.ToString();
        }
    }
}
