using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// Result table for query QueryBoardsForComponentPG
	/// 
    /// Parameter 1: ComponentIdentity
    /// </summary>
    public class QueryBoardsForComponentResult : CommonQueryResultBase
	{
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardsForComponent"/>
        /// </summary>
        internal QueryBoardsForComponentResult(DataContract.QueryBoardsForComponentResult dc, Session session)
			: base(session)
		{
			// Echoes parameter 1 of the query as returned by the server.
			ComponentIdentity = GetIdentity(dc.ComponentIdentity, true);
            Rows = new List<QueryBoardsForComponentResultRow>();
            // Each contract row is wrapped with this result's session, and rows keep the contract
            // order. An empty contract collection gives an empty list; a null one throws here.
            foreach (var c in dc.Rows)
            {
                Rows.Add(new QueryBoardsForComponentResultRow(c, SessionInstance));
            }
        }

		/// <summary>
		/// Returns Parameter 1
		/// </summary>
		public Identity ComponentIdentity
		{
			get;
		    private set;
		}

        /// <summary>
        /// Returns the result table
        /// </summary>
        public List<QueryBoardsForComponentResultRow> Rows
        {
            // Only the reference is fixed; callers can still change the list contents.
            get;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Formatting failures are swallowed, so a partial string may be returned.
            try
            {
                b.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                b.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
                // ignored
            }

            return b.ToString();
        }

    }
}
