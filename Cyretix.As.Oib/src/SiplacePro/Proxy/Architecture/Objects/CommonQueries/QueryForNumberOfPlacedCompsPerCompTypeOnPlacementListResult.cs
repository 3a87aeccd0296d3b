/*
 * Converts a contract-layer result for placed counts per component on one placement list into a
 * proxy object tied to a session. The constructor resolves the list identity, then wraps each
 * contract row as a QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow in the same
 * order. ToString builds one line of text from the identity and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResult dc, Session session)
            : base(session)
        {
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow>();
            // A null dc.Rows makes this foreach throw, so no object is produced. An empty one
            // leaves Rows as an empty list rather than null.
            foreach (var row in dc.Rows)
            {
                // Rows get the base class's SessionInstance, not the session argument, so they
                // share whatever session the base keeps.
                Rows.Add(new QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow(row, SessionInstance));
            }
        }
        public Identity PlacementListIdentity { get; private set; }
        public List<QueryForNumberOfPlacedCompsPerCompTypeOnPlacementListResultRow> Rows { get; private set; }
        public override string ToString()
        {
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
