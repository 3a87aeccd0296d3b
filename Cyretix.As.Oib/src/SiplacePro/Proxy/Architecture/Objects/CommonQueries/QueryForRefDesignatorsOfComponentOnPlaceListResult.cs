/*
 * Wraps the contract result listing reference designators of one component on a placement list.
 * The list and component identities are resolved once. Each contract row is wrapped as a
 * QueryForRefDesignatorsOfComponentOnPlaceListResultRow in the same order, sharing the base
 * session. ToString lists both identities and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsOfComponentOnPlaceListResult : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsOfComponentOnPlaceListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsOfComponentOnPlaceListResult dc, Session session)
            : base(session)
        {
            // These two identities apply to every row, so rows carry only the designator text.
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryForRefDesignatorsOfComponentOnPlaceListResultRow>();
            // Duplicate designators in dc.Rows are kept as separate rows; nothing here filters
            // them.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForRefDesignatorsOfComponentOnPlaceListResultRow(row, SessionInstance));
            }
        }
        public Identity PlacementListIdentity { get; private set; }
        public Identity ComponentIdentity { get; private set; }
        public List<QueryForRefDesignatorsOfComponentOnPlaceListResultRow> Rows { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Exceptions from formatting are swallowed, so the result may stop after any piece.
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
