/*
 * Wraps the contract result listing the placement lists of one board. The board identity is
 * resolved once. Each contract row becomes a QueryForPlacementListsOfBoardResultRow in the same
 * order and shares the base session. ToString renders the board and the logged rows.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForPlacementListsOfBoardResult : CommonQueryResultBase
    {
        internal QueryForPlacementListsOfBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForPlacementListsOfBoardResult dc, Session session)
            : base(session)
        {
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryForPlacementListsOfBoardResultRow>();
            // A null dc.Rows throws here; an empty sequence yields an empty Rows list.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForPlacementListsOfBoardResultRow(row, SessionInstance));
            }
        }
        public Identity BoardIdentity { get; private set; }
        public List<QueryForPlacementListsOfBoardResultRow> Rows { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Output pieces end in a comma and are not separated, e.g. BoardIdentity: '…',Rows:
            // '…',.
            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
