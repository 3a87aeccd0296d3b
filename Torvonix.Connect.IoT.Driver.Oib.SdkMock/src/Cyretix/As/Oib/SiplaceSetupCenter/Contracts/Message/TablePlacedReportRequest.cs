/*
 * Message envelope carrying a TablePlacedReport as Resource; the one-argument constructor chains
 * to the parameterless one, then stores the report as given, null included.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    public class TablePlacedReportRequest
    {
        public TablePlacedReport Resource { get; set; }
        public TablePlacedReportRequest()
        {
        }

        public TablePlacedReportRequest(TablePlacedReport tablePlacedReport) : this()
        {
            this.Resource = tablePlacedReport;
        }
    }
}
