/*
 * Represents one placement list found for a board, holding only its identity resolved through
 * GetIdentity.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForPlacementListsOfBoardResultRow : CommonQueryResultBase
    {
        internal QueryForPlacementListsOfBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForPlacementListsOfBoardResultRow row, Session session)
            : base(session)
        {
            // The only field; ToString prints just this identity.
            PlacementListIdentity = GetIdentity(row.PlacementListIdentity, true);
        }
        public Identity PlacementListIdentity { get; private set; }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
