/*
 * Wraps the contract result listing tables not referenced by any setup. It holds no top-level
 * identity, only a row list built from the contract rows in their order on the base session.
 * ToString prints just the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForTablesNotReferencedBySetupsResult : CommonQueryResultBase
    {
        internal QueryForTablesNotReferencedBySetupsResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForTablesNotReferencedBySetupsResult dc, Session session)
            : base(session)
        {
            // An empty dc.Rows yields an empty list, which in this query means no matching tables.
            // A null one throws.
            Rows = new List<QueryForTablesNotReferencedBySetupsResultRow>();
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForTablesNotReferencedBySetupsResultRow(row, SessionInstance));
            }
        }
        public List<QueryForTablesNotReferencedBySetupsResultRow> Rows { get; private set; }
        public override string ToString()
        {
            // Output is only Rows: '…',, or empty if Rows.Log() throws.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
