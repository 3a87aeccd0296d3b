using System;
using System.Linq;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Type of https://www.w3.org/TR/1999/REC-xpath-19991116 filter used by the service request subscribe method.
    /// </summary>
    public enum XPathFilterDataType
    {
        /// <summary>
        /// XPath filter with data type = ISA95 Path. Expected filter string in this case os the ISA95 Path (e.g. Enterprise/Site/Area/ProductionLine/ProductionCell/ProductionLine/Station/Placer)
        /// </summary>
        Isa95Path = 0,
        /// <summary>
        /// XPath filter with data type = LineFullPath + ProductionCellName. Expected filter string in this case os the ISA95 full path from production cell without station name (e.g. Enterprise/Site/Area/ProductionLine/ProductionCell/ProductionLine)
        /// </summary>
        LineFullPath,
        /// <summary>
        /// XPath filter with data type = StationFullPath. Expected filter string in this case os the ISA95 full path including station name (e.g. Enterprise/Site/Area/ProductionLine/ProductionCell/ProductionLine/Station/Placer)
        /// </summary>
        StationFullPath,
        /// <summary>
        /// XPath filter with data type = stationId. Expected filter string in this case os the ISA95 full path including station name (e.g. Enterprise/Site/Area/ProductionLine/ProductionCell/ProductionLine/Station/Placer)
        /// </summary>
        StationId
    }
}
