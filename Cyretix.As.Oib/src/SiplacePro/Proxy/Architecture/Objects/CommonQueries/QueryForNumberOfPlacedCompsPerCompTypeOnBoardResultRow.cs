using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow.
    /// </summary>
    public class QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Copies one raw service row into immutable properties. The session is handed to the base
        /// class, so every row keeps a reference to it.
        /// </summary>
        internal QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNumberOfPlacedCompsPerCompTypeOnBoardResultRow row, Session session)
            : base(session)
        {
            // The shape identity is resolved before the component identity. Both calls pass true
            // as the second argument of GetIdentity.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            // The count is copied as is, with no range check. A zero or negative value from the
            // service is kept unchanged.
            CountPlaced = row.CountPlaced;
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
            // Each field adds a fragment such as "CountPlaced: '3',". Every fragment, including
            // the last, ends with a comma.
            StringBuilder builder = new StringBuilder();
            // If a format call throws, the catch discards the exception. The method then returns
            // only the fragments appended before the failure, so logging can never throw from
            // here.
            try
            {
                builder.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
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
