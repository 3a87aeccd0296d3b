/*
 * Converts a contract-side result of the placed-component-shapes-per-shape-type-on-board query
 * into a session-bound proxy. The board identity is mapped, then each contract row becomes a proxy
 * row holding a component shape identity and its placed count. Unlike the placed-and-omitted rows,
 * these rows convert the shape identity with the true flag. ToString renders the result for
 * logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult.
    /// </summary>
    public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult : CommonQueryResultBase
    {
        /// <summary>
        /// dc.Rows must be non-null for the foreach; empty input yields an empty, non-null Rows
        /// list.
        /// </summary>
        internal QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResult dc, Session session)
            : base(session)
        {
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow>();
            // Rows are appended in contract order, so a contract list of two shape counts gives
            // Rows[0] and Rows[1] in that order, each sharing this result's SessionInstance.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the board identity.
        /// </summary>
        /// <value>The board identity.</value>
        public Identity BoardIdentity { get; }
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
