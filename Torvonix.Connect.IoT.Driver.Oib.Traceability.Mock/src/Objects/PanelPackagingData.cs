/*
 * Links one panel packaging entry to its PackagingUnitData by matching PackagingRefID to the
 * unit's Id, and carries the entry's reference designators; ToJson returns the three properties.
 */
using System.Collections.Generic;
using System.Linq;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class PanelPackagingData
    {
        /// <summary>
        /// The packaging reference
        /// </summary>
        public string PackagingRefID { get; set; }
        public PackagingUnitData PackagingUnit { get; set; }
        public List<PanelRefDesData> ReferenceDesignators { get; set; }

        public object ToJson()
        {
            return new
            {
                PackagingRefID,
                PackagingUnit,
                ReferenceDesignators
            };
        }

        public PanelPackagingData(PanelPackaging panelPackaging, List<PackagingUnitData> packagingUnitList)
        {
            PackagingRefID = panelPackaging.PackagingRefID;
            // A null or empty reference skips the lookup. A reference with no matching unit leaves
            // PackagingUnit null, and the comparison is ordinal and case-sensitive.
            if (!string.IsNullOrEmpty(PackagingRefID))
            {
                PackagingUnit = packagingUnitList.FirstOrDefault(packUnit => packUnit.Id == PackagingRefID);
            }

            // Designators are converted only when the entry has some and the packaging unit list
            // is non-null and non-empty; otherwise ReferenceDesignators stays null.
            if (panelPackaging.ReferenceDesignators != null && panelPackaging.ReferenceDesignators.Length > 0 && packagingUnitList != null && packagingUnitList.Count > 0)
            {
                ReferenceDesignators = TraceabilityUtilities.LoadTraceabilityData<PanelRefDesData, PanelRefDes>(panelPackaging.ReferenceDesignators);
            }
        }
    }
}
