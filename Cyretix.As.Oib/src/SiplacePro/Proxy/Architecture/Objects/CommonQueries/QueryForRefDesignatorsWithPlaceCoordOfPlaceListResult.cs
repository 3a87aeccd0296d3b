/*
 * Wraps the contract result of all reference designators with placement coordinates on one
 * placement list. Only the list identity is resolved at this level. Each contract row becomes a
 * QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow in the same order, sharing the base
 * session. ToString prints the identity and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceCoordOfPlaceListResult dc, Session session)
            : base(session)
        {
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            Rows = new List<QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow>();
            // Rows from every component end up in one flat list; each row carries its own
            // component identity.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow(row, SessionInstance));
            }
        }
        public Identity PlacementListIdentity { get; private set; }
        public List<QueryForRefDesignatorsWithPlaceCoordOfPlaceListResultRow> Rows { get; private set; }
        public override string ToString()
        {
            // The output looks like PlacementListIdentity: '…',Rows: '…',, with any exception
            // swallowed.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
