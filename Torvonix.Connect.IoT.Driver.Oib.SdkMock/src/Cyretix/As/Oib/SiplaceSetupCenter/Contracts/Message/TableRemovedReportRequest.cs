/*
 * Message envelope carrying a TableRemovedReport as Resource; the one-argument constructor chains
 * to the parameterless one, then stores the report as given, null included.
 */
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message
{
    public class TableRemovedReportRequest
    {
        public TableRemovedReport Resource { get; set; }
        public TableRemovedReportRequest()
        {
        }

        public TableRemovedReportRequest(TableRemovedReport tableRemovedReport) : this()
        {
            this.Resource = tableRemovedReport;
        }
    }
}
