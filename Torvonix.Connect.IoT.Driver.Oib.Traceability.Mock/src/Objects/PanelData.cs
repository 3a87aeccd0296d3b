/*
 * Wraps a traceability Panel and resolves its packaging entries against packaging units collected
 * elsewhere in the same record; ToJson exposes the four properties.
 */
using System.Collections.Generic;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class PanelData
    {
        /// <summary>
        /// Indicates if scanning the panel should be omitted
        /// </summary>
        public bool Omit { get; set; }
        public List<PanelPackagingData> Packagings { get; set; }
        public string PanelID { get; set; }
        public string PanelName { get; set; }

        public object ToJson()
        {
            return new
            {
                Omit,
                Packagings,
                PanelID,
                PanelName
            };
        }

        public PanelData(Panel panel, List<PackagingUnitData> packagingUnitList)
        {
            Omit = panel.Omit;
            PanelID = panel.PanelID;
            PanelName = panel.PanelName;

            // Packagings is filled only when the panel has entries and the lookup list is non-null
            // and non-empty. Otherwise it stays null, so a panel with packagings but no known
            // units serializes with Packagings null.
            if (panel.Packagings != null && panel.Packagings.Length > 0 && packagingUnitList != null && packagingUnitList.Count > 0)
            {
                Packagings = TraceabilityUtilities.LoadTraceabilityData<PanelPackagingData, PanelPackaging, PackagingUnitData>(panel.Packagings, packagingUnitList);
            }

        }
    }
}
