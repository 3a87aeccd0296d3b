using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForFeederInformationOfComponentResultRow.
    /// </summary>
    public class QueryForFeederInformationOfComponentResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Pairs a component shape with a reserve type and records whether that reserve type is the
        /// default.
        /// </summary>
        internal QueryForFeederInformationOfComponentResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfComponentResultRow row, Session session)
            : base(session)
        {
            // This row resolves the shape identity with true, unlike the placed-and-omitted and
            // feeder rows, which pass false.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity ,true);
            // The reserve type identity also passes true to GetIdentity.
            ReserveTypeIdentity = GetIdentity(row.ReserveTypeIdentity, true);
            // The flag is copied directly from the service row.
            IsDefaultReserveType = row.IsDefaultReserveType;
        }
        #region public
        /// <summary>
        /// Gets the component shape identity.
        /// </summary>
        /// <value>The component shape identity.</value>
        public Identity ComponentShapeIdentity { get; }

        /// <summary>
        /// Gets the reserve type identity.
        /// </summary>
        /// <value>The reserve type identity.</value>
        public Identity ReserveTypeIdentity { get; }
        /// <summary>
        /// Gets a value indicating whether this instance is default reserve type.
        /// </summary>
        /// <value><c>true</c> if this instance is default reserve type; otherwise, <c>false</c>.</value>
        public bool IsDefaultReserveType { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Output is three fragments, each ending with a comma.
            StringBuilder builder = new StringBuilder();
            // Exceptions are discarded, so the text built before the failure is returned.
            try
            {
                builder.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                builder.AppendFormatSafe("ReserveTypeIdentity: '{0}',", ReserveTypeIdentity);
                builder.AppendFormatSafe("IsDefaultReserveType: '{0}',", IsDefaultReserveType);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
