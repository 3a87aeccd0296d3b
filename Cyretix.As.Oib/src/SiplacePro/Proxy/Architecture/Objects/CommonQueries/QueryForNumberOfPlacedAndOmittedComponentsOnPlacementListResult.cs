/*
 * Converts a contract-side result of the placed-and-omitted-components-on-placement-list query
 * into a session-bound proxy. The placement list identity is mapped first, then each contract row
 * becomes a proxy row with component and shape identities and omitted, placed and total counts.
 * The layout matches the board variant except for the parent identity, and ToString renders the
 * result for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult.
    /// </summary>
    public class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResult dc, Session session)
            : base(session)
        {
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            Rows = new List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow>();
            // Each contract row maps to exactly one proxy row in the same order, all built with
            // this result's SessionInstance; a null dc.Rows makes the foreach throw.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the placement list identity.
        /// </summary>
        /// <value>The placement list identity.</value>
        public Identity PlacementListIdentity { get; }
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // The output has the shape PlacementListIdentity: '...',Rows: '...', with a
                // trailing comma; an exception at either step is swallowed and the partial text is
                // returned.
                builder.AppendFormatSafe("PlacementListIdentity: '{0}',", PlacementListIdentity);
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
