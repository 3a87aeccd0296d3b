/*
 * Converts the contract result of the query for component shapes not used on several boards into a
 * session-bound proxy result. The constructor converts the whole list of board identities in a
 * single GetIdentities call. It then wraps each contract row, in order, as a
 * QueryForComponentShapesNotUsedOnSeveralBoardsResultRow built with the base class's
 * SessionInstance. ToString prints both lists through the Log extension.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForComponentShapesNotUsedOnSeveralBoardsResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesNotUsedOnSeveralBoardsResult;
using QueryForComponentShapesNotUsedOnSeveralBoardsResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentShapesNotUsedOnSeveralBoardsResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForComponentShapesNotUsedOnSeveralBoards result.
    /// </summary>
    public class QueryForComponentShapesNotUsedOnSeveralBoardsResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Requires non-null dc and dc.Rows for the loop. Zero contract rows give an empty Rows
        /// list.
        /// </summary>
        internal QueryForComponentShapesNotUsedOnSeveralBoardsResult(QueryForComponentShapesNotUsedOnSeveralBoardsResultData dc, Session session)
           : base(session)
        {
            // The board identities are converted together, using the same flag that the
            // single-identity GetIdentity calls use elsewhere. The resulting list is exposed
            // through a get-only property, so it cannot be replaced, though its items can still be
            // changed.
            BoardIdentities = GetIdentities(dc.BoardIdentities, true);

            Rows = new List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow>();
            foreach (QueryForComponentShapesNotUsedOnSeveralBoardsResultRowData x in dc.Rows)
            {
                // Produces one row per contract row, in order, each bound to the base class's
                // SessionInstance rather than to the session argument.
                Rows.Add(new QueryForComponentShapesNotUsedOnSeveralBoardsResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets BoardIdentities.
        /// </summary>
        public List<Identity> BoardIdentities { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForComponentShapesNotUsedOnSeveralBoardsResultRow> Rows { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The catch swallows failures, so if the board identity list fails to format, the rows
            // are not printed either.
            try
            {
                // Both lists go through Log, because List<T>.ToString would show only their type
                // names.
                sb.AppendFormatSafe("BoardIdentities: '{0}',", BoardIdentities.Log());
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }
}
