/*
 * Wraps the contract result giving the default and alternative counts of one component on one
 * placement list. It resolves the list and component identities, then builds one
 * QueryForQuantityOfComponentOnPlacementListResultRow per contract row, in the same order and on
 * the base session. ToString emits both identities followed by the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForQuantityOfComponentOnPlacementListResult : CommonQueryResultBase
    {
        internal QueryForQuantityOfComponentOnPlacementListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForQuantityOfComponentOnPlacementListResult dc, Session session)
            : base(session)
        {
            // Both identities go through GetIdentity with the same flag before any row is built. A
            // failure here stops construction before Rows exists.
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryForQuantityOfComponentOnPlacementListResultRow>();
            // Rows is freshly allocated, so an empty dc.Rows gives an empty, non-null list.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForQuantityOfComponentOnPlacementListResultRow(row, SessionInstance));
            }
        }
        public Identity PlacementListIdentity { get; private set; }
        public Identity ComponentIdentity { get; private set; }
        public List<QueryForQuantityOfComponentOnPlacementListResultRow> Rows { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The order is list, component, then rows; a throw part way keeps only the earlier
            // pieces.
            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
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
