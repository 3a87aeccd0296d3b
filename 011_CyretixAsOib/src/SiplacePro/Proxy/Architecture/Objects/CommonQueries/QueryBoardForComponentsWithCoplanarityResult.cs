using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// Result table for query QueryBoardForComponentsWithCoplanarityPG
	/// 
    /// Parameter 1: BoardIdentity
    /// </summary>
    public class QueryBoardForComponentsWithCoplanarityResult : CommonQueryResultBase
	{
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardForComponentsWithCoplanarity"/>
        /// </summary>
        internal QueryBoardForComponentsWithCoplanarityResult(DataContract.QueryBoardForComponentsWithCoplanarityResult dc, Session session)
			: base(session)
		{
			// Parameter 1 of the query, echoed back by the server.
			BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryBoardForComponentsWithCoplanarityResultRow>();
            // Rows keep server order and share this result's session. A null contract collection
            // throws; an empty one gives an empty list.
            foreach (var c in dc.Rows)
            {
                Rows.Add(new QueryBoardForComponentsWithCoplanarityResultRow(c, SessionInstance));
            }
        }

		/// <summary>
		/// Returns Parameter 1
		/// </summary>
		public Identity BoardIdentity
		{
			get;
		    private set;
		}

        /// <summary>
        /// Returns the result table
        /// </summary>
        public List<QueryBoardForComponentsWithCoplanarityResultRow> Rows
        {
            // The reference cannot be replaced, but callers can still edit the list.
            get;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Failures are swallowed so that logging a result never throws.
            try
            {
                b.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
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
