/*
 * Wraps the contract result for the overall placed and omitted quantities on one board. It
 * resolves the board identity once and turns each contract row into a
 * QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow bound to the same session.
 * The rows keep the contract order. ToString emits the identity and the logged rows as a single
 * line.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult : CommonQueryResultBase
    {
        internal QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResult dc, Session session)
            : base(session)
        {
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow>();
            // Rows is a new list, so later changes to dc.Rows do not reach this object. The
            // wrapped row objects are still exposed mutably through the list.
            foreach (var row in dc.Rows)
            {
                Rows.Add(new QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow(row, SessionInstance));
            }
        }
        public Identity BoardIdentity { get; private set; }
        public List<QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // If BoardIdentity formatting or Rows.Log() throws, the empty catch keeps the partial
            // text instead of failing the caller.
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
