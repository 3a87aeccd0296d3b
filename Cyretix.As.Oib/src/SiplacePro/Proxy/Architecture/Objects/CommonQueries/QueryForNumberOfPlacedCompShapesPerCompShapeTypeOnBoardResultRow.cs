using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow.
    /// </summary>
    public class QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Copies one shape row for a board result. It has the same fields as the placement-list
        /// variant.
        /// </summary>
        internal QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompShapesPerCompShapeTypeOnBoardResultRow row, Session session)
            : base(session)
        {
            // GetIdentity is passed true for the shape identity.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            // Copied unchecked, so zero or negative values stay as sent.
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
            // Produces "Name: 'value'," fragments that each end with a comma.
            StringBuilder builder = new StringBuilder();
            // Exceptions are discarded, so the method returns whatever was appended before the
            // failure.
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
