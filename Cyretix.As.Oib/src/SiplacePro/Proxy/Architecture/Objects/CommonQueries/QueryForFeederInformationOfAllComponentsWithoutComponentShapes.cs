/*
 * Converts the contract result listing reserve types per component, without shape data, into
 * session-bound proxy objects. The outer result builds one proxy row per contract row, keeping
 * enumeration order and passing each the base class's SessionInstance. A row resolves a component
 * identity and a reserve type identity and copies a default-reserve-type flag. It has no shape
 * field, unlike the component row type that also carries a shape. ToString overrides on both types
 * swallow any formatting error.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow row, Session session)
            : base(session)
        {
            // Both identities use true as GetIdentity's second argument. The flag is copied as
            // given, with no cross-row check.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ReserveTypeIdentity = GetIdentity(row.ReserveTypeIdentity, true);
            IsDefaultReserveType = row.IsDefaultReserveType;
        }

        #endregion

        #region Properties

        public Identity ComponentIdentity { get; }

        public Identity ReserveTypeIdentity { get; }

        public bool IsDefaultReserveType { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Appends component, reserve type and flag in constructor order. An exception is discarded
        /// and the partial string returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ReserveTypeIdentity: '{0}',", ReserveTypeIdentity);
                sb.AppendFormatSafe("IsDefaultReserveType: '{0}',", IsDefaultReserveType);
            }
            catch { }

            return sb.ToString();
        }

        #endregion
    }

    public class QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsWithoutComponentShapesResult dc, Session session)
            : base(session)
        {
            // An empty contract row sequence gives an empty Rows list. A null dc or dc.Rows throws
            // from the foreach.
            this.Rows = new List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow item in dc.Rows)
            {
                // Rows use this result's SessionInstance, so all of them share the session held by
                // the base class.
                this.Rows.Add(new QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only the reference is fixed; callers can still change the list's entries.
        /// </summary>
        public List<QueryForFeederInformationOfAllComponentsWithoutComponentShapesResultRow> Rows { get; }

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
