using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
	/// <summary>
	/// Result table for query QueryBoardForCompWithCompShapeAndQuantityPG
	/// 
    /// Parameter 1: BoardIdentity
    /// </summary>
    public class QueryBoardForCompWithCompShapeAndQuantityResult : CommonQueryResultBase
	{
        /// <summary>
        /// Internal constructor, constructor is called by <see cref="QueryBoardForCompWithCompShapeAndQuantity"/>
        /// </summary>
        internal QueryBoardForCompWithCompShapeAndQuantityResult(DataContract.QueryBoardForCompWithCompShapeAndQuantityResult dc, Session session)
			: base(session)
		{
			// Parameter 1 of the query, as returned by the server.
			BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryBoardForCompWithCompShapeAndQuantityResultRow>();
            // Row order follows the contract collection, and every row gets this result's session.
            // A null collection throws; an empty one leaves Rows empty.
            foreach (var c in dc.Rows)
            {
                Rows.Add(new QueryBoardForCompWithCompShapeAndQuantityResultRow(c, SessionInstance));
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
        public List<QueryBoardForCompWithCompShapeAndQuantityResultRow> Rows
        {
            // Only the reference is fixed; the list itself stays editable by callers.
            get;
        }

        /// <summary>
        /// Prints the elements of the result
        /// </summary>
        public override string ToString()
        {
            var b = new StringBuilder();
            // Formatting exceptions are ignored, so the method returns whatever was appended
            // before the failure.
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
