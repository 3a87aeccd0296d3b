/*
 * Holds one placement list that uses the component, with its identity resolved through GetIdentity
 * and the placed, omitted and total counts copied unchanged.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryPlacementListsForComponentResultRow : CommonQueryResultBase
    {
        internal QueryPlacementListsForComponentResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryPlacementListsForComponentResultRow row, Session session)
            : base(session)
        {
            PlacementListIdentity = GetIdentity(row.PlacementListIdentity, true);
            // The counts are not cross-checked. CountTotal is the contract's value, not
            // CountPlaced plus CountOmitted computed here.
            CountPlaced = row.CountPlaced;
            CountOmitted = row.CountOmitted;
            CountTotal = row.CountTotal;
        }
        public Identity PlacementListIdentity { get; private set; }
        public int CountPlaced { get; private set; }
        public int CountOmitted { get; private set; }
        public int CountTotal { get; private set; }
        public override string ToString()
        {
            // The fields print in constructor order, e.g. PlacementListIdentity: '…',CountPlaced:
            // '5',CountOmitted: '1',CountTotal: '6',.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
                sb.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
                sb.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
                sb.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
