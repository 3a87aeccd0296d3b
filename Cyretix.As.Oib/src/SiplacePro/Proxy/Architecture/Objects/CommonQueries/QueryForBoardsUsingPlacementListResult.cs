/*
 * Converts the contract result of the boards-using-placement-list query into session-bound proxy
 * objects. The result constructor converts the placement list identity and then wraps each
 * contract row, in order, as a row object holding a single board identity. Rows are built with the
 * base class's SessionInstance, so they share the result's session. Both classes render themselves
 * as log text, with the result's text embedding its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForBoardsUsingPlacementListResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardsUsingPlacementListResult;
using QueryForBoardsUsingPlacementListResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForBoardsUsingPlacementListResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{

    /// <summary>
    /// QueryForBoardsUsingPlacementList result row.
    /// </summary>
    public class QueryForBoardsUsingPlacementListResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session reaches the base class first. A null row throws when row.BoardIdentity is
        /// read.
        /// </summary>
        internal QueryForBoardsUsingPlacementListResultRow(QueryForBoardsUsingPlacementListResultRowData row, Session session)
            : base(session)
        {
            // The board identity is set once and cannot be replaced afterward, since the property
            // has no setter.
            BoardIdentity = GetIdentity(row.BoardIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Board or panel identity.
        /// </summary>
        public Identity BoardIdentity { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Any formatting exception is swallowed. The caller gets the text built so far,
            // possibly empty, rather than an exception.
            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }


    /// <summary>
    /// QueryForBoardsUsingPlacementList result.
    /// </summary>
    public class QueryForBoardsUsingPlacementListResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Both dc and dc.Rows must be non-null. An empty Rows leaves only the placement list
        /// identity populated.
        /// </summary>
        internal QueryForBoardsUsingPlacementListResult(QueryForBoardsUsingPlacementListResultData dc, Session session)
           : base(session)
        {
            // The header identity is converted before the rows.
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);

            Rows = new List<QueryForBoardsUsingPlacementListResultRow>();
            foreach (QueryForBoardsUsingPlacementListResultRowData x in dc.Rows)
            {
                // Builds one row per contract row, in order, passing the base class's
                // SessionInstance.
                Rows.Add(new QueryForBoardsUsingPlacementListResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets placement list identity.
        /// </summary>
        public Identity PlacementListIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForBoardsUsingPlacementListResultRow> Rows { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Prints the placement list identity, then the rows rendered through Log, since
                // List<T>.ToString gives only the type name.
                sb.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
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
