/*
 * Converts a contract-side result of the placed-component-shapes-per-shape-type-on-placement-list
 * query into a session-bound proxy. The placement list identity is mapped, then each contract row
 * becomes a proxy row holding a component shape identity, converted with the true flag, and its
 * placed count. It mirrors the board variant except for the parent identity, and ToString renders
 * the result for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult.
    /// </summary>
    public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult : CommonQueryResultBase
    {
        internal QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResult dc, Session session)
            : base(session)
        {
            PlacementListIdentity = GetIdentity(dc.PlacementListIdentity, true);
            Rows = new List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow>();
            // Contract order is kept one to one, and dc.Rows must not be null; an empty list gives
            // an empty Rows.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow(item, SessionInstance));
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
        public List<QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // Each segment ends with a comma, the last one included; an exception from either
                // append is swallowed and the partial string is returned.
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
