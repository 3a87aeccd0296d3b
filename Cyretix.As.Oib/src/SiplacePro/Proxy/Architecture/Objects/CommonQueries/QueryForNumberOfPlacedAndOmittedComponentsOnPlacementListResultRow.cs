using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow.
    /// </summary>
    public class QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Copies one component row with its omitted, placed and total counts.
        /// </summary>
        internal QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedAndOmittedComponentsOnPlacementListResultRow row, Session session)
            : base(session)
        {
            // The component identity is resolved with true as the second argument.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            // Unlike the component identity, the shape identity is resolved with false. Keep the
            // argument as it is when editing.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, false);
            // The three counts are copied independently. Nothing here checks that placed plus
            // omitted equals the total, so for example 2, 5 and 8 are stored exactly as sent.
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
            // Each field becomes a fragment ending with a comma, such as "CountTotal: '8',".
            StringBuilder builder = new StringBuilder();
            // A failing format call is swallowed, and the partial text is returned.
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
