/*
 * Converts a contract-side result of the placed-components-per-component-type-on-board query into
 * a session-bound proxy. The board identity is mapped, then each contract row becomes a proxy row
 * with a component identity, a component shape identity and a placed count, with both identities
 * converted using the true flag. ToString renders the result for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult.
    /// </summary>
    public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompsPerCompTypeOnBoardResult dc, Session session)
            : base(session)
        {
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow>();
            // dc.Rows must not be null; N contract rows give N proxy rows in the same order, each
            // built with this result's SessionInstance.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow(item, SessionInstance));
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
        public List<QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // Any exception from these appends or from Log() is swallowed, so the method still
                // returns the text gathered so far.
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
