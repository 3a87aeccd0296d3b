/*
 * Serializable pair of a stock location identifier and a component path, both plain strings
 * rendered by ToString.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class StockLocation
    {
        [DataMember]
        public string StockLocationIdentifier { get; set; }

        [DataMember]
        public string ComponentPath { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // ComponentPath is written before StockLocationIdentifier, the reverse of
                // declaration order. Any exception while appending is discarded and the partial
                // text returned.
                sb.AppendFormatSafe("ComponentPath: '{0}', ", ComponentPath);
                sb.AppendFormatSafe("StockLocationIdentifier: '{0}', ", StockLocationIdentifier);
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
