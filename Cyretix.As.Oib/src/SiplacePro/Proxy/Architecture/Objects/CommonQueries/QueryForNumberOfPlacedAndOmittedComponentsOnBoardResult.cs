/*
 * Converts a contract-side result of the placed-and-omitted-components-on-board query into a
 * session-bound proxy object. The board identity is mapped first, then each contract row becomes a
 * proxy row carrying component and shape identities plus omitted, placed and total counts. The
 * counts are copied as they arrive and are not checked against each other here. ToString renders
 * the board and the rows for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult.
    /// </summary>
    public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnBoardResult dc, Session session)
            : base(session)
        {
            // The board identity is converted with the true flag, while each row converts its
            // component shape identity with false, as the row constructor shows.
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow>();
            // Contract order is kept one to one, and dc.Rows must be non-null.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow(item, SessionInstance));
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
        public List<QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow> Rows { get; }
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
