using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow.
    /// </summary>
    public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Copies one shape row. Only the shape identity and count are kept, with no component
        /// identity.
        /// </summary>
        internal QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnPlaceListResultRow row, Session session)
            : base(session)
        {
            // GetIdentity is called with true here, as for every identity of this row.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            // The count is copied with no range check.
            CountPlaced = row.CountPlaced;
        }
        #region public
        /// <summary>
        /// Gets the component shape identity.
        /// </summary>
        /// <value>The component shape identity.</value>
        public Identity ComponentShapeIdentity { get; }
        /// <summary>
        /// Gets the count placed.
        /// </summary>
        /// <value>The count placed.</value>
        public int CountPlaced { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // The output is a series of "Name: 'value'," fragments, each ending with a comma.
            StringBuilder builder = new StringBuilder();
            // A failure in formatting is swallowed, and only the text built so far is returned.
            try
            {
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
