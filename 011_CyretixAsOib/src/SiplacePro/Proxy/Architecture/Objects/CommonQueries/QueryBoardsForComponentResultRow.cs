using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Result table element for query QueryBoardsForComponentPG
    /// </summary>
    public class QueryBoardsForComponentResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardsForComponent"/>
        /// </summary>
        internal QueryBoardsForComponentResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryBoardsForComponentResultRow row, Session session) : base(session)
        {
            // All four values are taken from the server row as they are. No relation between the
            // placed, omitted and total counts is checked here.
            BoardIdentity = GetIdentity(row.BoardIdentity, true);
            CountPlaced = row.CountPlaced;
            CountOmitted = row.CountOmitted;
            CountTotal = row.CountTotal;
        }

        /// <summary>
        /// Return  Board or SelectedBoard identity
        /// </summary>
        public Identity BoardIdentity
        {
            get;
            // Private setters mean the row is filled once in the constructor and is read-only to
            // callers.
            private set;
        }

        /// <summary>
        /// Return  The number of placed boards
        /// </summary>
        public int CountPlaced
        {
            get;
            private set;
        }

        /// <summary>
        /// Return  The number of omitted boards
        /// </summary>
        public int CountOmitted
        {
            get;
            private set;
        }

        /// <summary>
        /// Return  Total number of boards, including restrictions, such as blocked requests
        /// </summary>
        public int CountTotal
        {
            get;
            private set;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Any formatting failure is swallowed, so ToString never throws. The text appended
            // before the failure is still returned.
            try
            {
                b.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                b.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
                b.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
                b.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            }
            catch
            {
                // ignored
            }

            return b.ToString();
        }
    }
}
