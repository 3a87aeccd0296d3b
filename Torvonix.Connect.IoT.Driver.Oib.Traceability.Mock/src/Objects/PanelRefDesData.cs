/*
 * Copies a panel reference designator's component barcode and name from the contract object, and
 * ToJson returns both under the same names for serialization.
 */
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class PanelRefDesData
    {
        public string ComponentBarcode { get; set; }

        /// <summary>
        /// board reference designator or pad
        /// </summary>
        public string Name { get; set; }

        public object ToJson()
        {
            return new
            {
                ComponentBarcode,
                Name
            };
        }

        public PanelRefDesData(PanelRefDes panelRefDes)
        {
            ComponentBarcode = panelRefDes.ComponentBarcode;
            Name = panelRefDes.Name;
        }
    }
}
