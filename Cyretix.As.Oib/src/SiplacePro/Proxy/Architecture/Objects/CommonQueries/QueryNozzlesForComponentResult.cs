/*
 * Wraps the contract result listing nozzle types for one component. The component identity is
 * resolved once, and each contract row becomes a QueryNozzlesForComponentResultRow in the same
 * order on the base session. ToString shows the component and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryNozzlesForComponentResult : CommonQueryResultBase
    {
        internal QueryNozzlesForComponentResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryNozzlesForComponentResult dc, Session session)
            : base(session)
        {
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryNozzlesForComponentResultRow>();
            // A fresh list is filled here, so an empty dc.Rows leaves Rows empty but not null.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryNozzlesForComponentResultRow(row, SessionInstance));
            }
        }
        public Identity ComponentIdentity { get; private set; }
        public List<QueryNozzlesForComponentResultRow> Rows { get; private set; }
        public override string ToString()
        {
            // Pieces are appended in order and an exception keeps whatever was already written.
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
