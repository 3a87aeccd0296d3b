/*
 * Converts the contract result listing reserve types per component, together with each component's
 * shape, into session-bound proxy objects. The outer result walks the contract rows in enumeration
 * order and builds a proxy row for each with the base class's SessionInstance. Each row resolves
 * component, shape and reserve type identities through GetIdentity and copies a
 * default-reserve-type flag. Properties are set once in the constructors. Both ToString overrides
 * discard any formatting exception.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForFeederInformationOfAllComponentsResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentsResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsResultRow row, Session session)
            : base(session)
        {
            // All three identities use true as GetIdentity's second argument. The boolean is
            // copied unchanged, with no check across rows for duplicate defaults.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ReserveTypeIdentity = GetIdentity(row.ReserveTypeIdentity, true);
            IsDefaultReserveType = row.IsDefaultReserveType;
        }

        #endregion

        #region Properties

        public Identity ComponentIdentity { get; }

        public Identity ComponentShapeIdentity { get; }

        public Identity ReserveTypeIdentity { get; }

        public bool IsDefaultReserveType { get; }

        #endregion
        #region System.Object Members

        /// <summary>
        /// The shape is logged before the component, the reverse of the constructor's order. Any
        /// exception while appending is swallowed, returning the text built so far.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ReserveTypeIdentity: '{0}',", ReserveTypeIdentity);
                sb.AppendFormatSafe("IsDefaultReserveType: '{0}',", IsDefaultReserveType);
            }
            catch { }

            return sb.ToString();
        }

        #endregion
    }

    public class QueryForFeederInformationOfAllComponentsResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentsResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsResult dc, Session session)
            : base(session)
        {
            // There is no outer identity to resolve, so only the rows are converted. Empty input
            // gives an empty list, and a null dc or dc.Rows throws here.
            this.Rows = new List<QueryForFeederInformationOfAllComponentsResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsResultRow item in dc.Rows)
            {
                // Each row is bound to SessionInstance from the base class, not directly to the
                // session parameter.
                this.Rows.Add(new QueryForFeederInformationOfAllComponentsResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The property cannot be reassigned, but the list itself can be modified by any holder.
        /// </summary>
        public List<QueryForFeederInformationOfAllComponentsResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }

        #endregion
    }
}
