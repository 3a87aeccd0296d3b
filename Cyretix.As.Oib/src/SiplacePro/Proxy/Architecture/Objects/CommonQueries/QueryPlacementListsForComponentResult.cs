/*
 * Wraps the contract result of placement lists using one component. The component identity is
 * resolved once. Each contract row becomes a QueryPlacementListsForComponentResultRow with its
 * list identity and counts, in the original order and sharing the base session. ToString emits the
 * component and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryPlacementListsForComponentResult : CommonQueryResultBase
    {
        internal QueryPlacementListsForComponentResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryPlacementListsForComponentResult dc, Session session)
            : base(session)
        {
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryPlacementListsForComponentResultRow>();
            // A null dc.Rows throws during construction; duplicate rows are kept as they are.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryPlacementListsForComponentResultRow(row, SessionInstance));
            }
        }
        public Identity ComponentIdentity { get; private set; }
        public List<QueryPlacementListsForComponentResultRow> Rows { get; private set; }
        public override string ToString()
        {
            // Output reads ComponentIdentity: '…',Rows: '…', when no exception occurs.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
