/*
 * Carries the omitted, placed and total counts of one board row, copied as plain integers from the
 * contract row without conversion.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow : CommonQueryResultBase
    {
        internal QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForOverallQuantityOfPlacedAndOmittedComponentsOnBoardResultRow row, Session session)
            : base(session)
        {
            // All three counts are taken as given. Nothing here derives CountTotal from the other
            // two or checks that they add up.
            CountOmitted = row.CountOmitted;
            CountPlaced = row.CountPlaced;
            CountTotal = row.CountTotal;
        }
        public int CountOmitted { get; private set; }
        public int CountPlaced { get; private set; }
        public int CountTotal { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Prints CountOmitted, CountPlaced, CountTotal in that order, for example
            // CountOmitted: '2',CountPlaced: '8',CountTotal: '10',.
            try
            {
                sb.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
                sb.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
                sb.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
