/*
 * Wraps the contract result of reference designators with placement coordinates and angle for one
 * component on a placement list. The list and component identities are resolved once. Each
 * contract row becomes a QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow in
 * the original order, bound to the base session. ToString renders identities and logged rows on
 * one line.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult : CommonQueryResultBase
    {
        internal QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResult dc, Session session)
            : base(session)
        {
            // The component is fixed for the whole result, so its rows omit component and shape
            // identities, unlike the per-list coordinate query.
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow>();
            // An empty dc.Rows gives an empty list; a null one throws and no result is created.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow(row, SessionInstance));
            }
        }
        public Identity PlacementListIdentity { get; private set; }
        public Identity ComponentIdentity { get; private set; }
        public List<QueryForRefDesignatorsWithPlaceCoordAndAngleOfCompOnPlaceListResultRow> Rows { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Rows.Log() produces the text for every row; if it throws, only the two identities
            // remain in the output.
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
