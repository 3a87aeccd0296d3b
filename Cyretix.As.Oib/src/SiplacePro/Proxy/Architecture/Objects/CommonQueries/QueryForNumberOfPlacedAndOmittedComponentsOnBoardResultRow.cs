using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow.
    /// </summary>
    public class QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Copies one component row with omitted, placed and total counts for a board.
        /// </summary>
        internal QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnBoardResultRow row, Session session)
            : base(session)
        {
            // The component identity uses true as the GetIdentity argument.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            // The shape identity uses false, which differs from the component identity. Do not
            // unify them without checking what GetIdentity does.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, false);
            // The counts are stored without any cross-check. For example, placed 4 with omitted 1
            // and total 9 is kept exactly as sent.
            CountOmitted = row.CountOmitted;
            CountPlaced = row.CountPlaced;
            CountTotal = row.CountTotal;
        }
        #region public
        /// <summary>
        /// Gets the component identity.
        /// </summary>
        /// <value>The component identity.</value>
        public Identity ComponentIdentity { get; }
        /// <summary>
        /// Gets the component shape identity.
        /// </summary>
        /// <value>The component shape identity.</value>
        public Identity ComponentShapeIdentity { get; }
        /// <summary>
        /// Gets the count omitted.
        /// </summary>
        /// <value>The count omitted.</value>
        public int CountOmitted { get; }
        /// <summary>
        /// Gets the count placed.
        /// </summary>
        /// <value>The count placed.</value>
        public int CountPlaced { get; }
        /// <summary>
        /// Gets the count total.
        /// </summary>
        /// <value>The count total.</value>
        public int CountTotal { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Output fragments each end with a comma, including the last.
            StringBuilder builder = new StringBuilder();
            // Any exception is discarded, so only the text built before the failure is returned.
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("CountOmitted: '{0}',", CountOmitted);
                builder.AppendFormatSafe("CountPlaced: '{0}',", CountPlaced);
                builder.AppendFormatSafe("CountTotal: '{0}',", CountTotal);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
