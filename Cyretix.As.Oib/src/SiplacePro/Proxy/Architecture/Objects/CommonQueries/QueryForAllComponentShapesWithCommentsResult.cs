/*
 * Converts the contract result of the all-component-shapes-with-comments query into session-bound
 * proxy objects. The result has no header field; its constructor wraps each contract row, in
 * order, as a row object. Each row object takes only the component shape identity from its
 * contract row. Rows share the base class's SessionInstance. Both classes render as log text, with
 * the result embedding its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForAllComponentShapesWithCommentsResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentShapesWithCommentsResult;
using QueryForAllComponentShapesWithCommentsResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentShapesWithCommentsResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForAllComponentShapesWithComments result row.
    /// </summary>
    public class QueryForAllComponentShapesWithCommentsResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session goes to the base class first. A null row throws when
        /// row.ComponentShapeIdentity is read.
        /// </summary>
        internal QueryForAllComponentShapesWithCommentsResultRow(QueryForAllComponentShapesWithCommentsResultRowData row, Session session)
            : base(session)
        {
            // This identity is the only value copied from the contract row, and it stays fixed
            // after construction.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Component Shape identity.
        /// </summary>
        public Identity ComponentShapeIdentity { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The catch is empty, so ToString returns the text built so far instead of throwing.
            // For this one-field row that text may be empty.
            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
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
    /// QueryForAllComponentShapesWithComments result.
    /// </summary>
    public class QueryForAllComponentShapesWithCommentsResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Both dc and dc.Rows must be non-null. An empty Rows gives an empty list.
        /// </summary>
        internal QueryForAllComponentShapesWithCommentsResult(QueryForAllComponentShapesWithCommentsResultData dc, Session session)
           : base(session)
        {
            Rows = new List<QueryForAllComponentShapesWithCommentsResultRow>();
            foreach (QueryForAllComponentShapesWithCommentsResultRowData x in dc.Rows)
            {
                // Rows keep the contract order, each bound to the base class's SessionInstance.
                Rows.Add(new QueryForAllComponentShapesWithCommentsResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForAllComponentShapesWithCommentsResultRow> Rows { get; }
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
                // Rows go through the Log extension, because List<T>.ToString shows only the type
                // name.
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
