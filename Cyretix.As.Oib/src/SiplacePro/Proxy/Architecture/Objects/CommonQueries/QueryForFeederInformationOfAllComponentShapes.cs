/*
 * Converts the contract result listing reserve types per component shape into session-bound proxy
 * objects. The outer result builds one proxy row per contract row, in enumeration order, and
 * passes each the base class's SessionInstance. A row resolves a shape identity and a reserve type
 * identity and copies a flag marking the default reserve type. Values are fixed at construction.
 * Both ToString overrides swallow formatting errors.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForFeederInformationOfAllComponentShapesResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentShapesResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentShapesResultRow row, Session session)
            : base(session)
        {
            // Both identities use true as GetIdentity's second argument. IsDefaultReserveType is
            // copied as received; nothing here checks how many rows per shape carry true.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ReserveTypeIdentity = GetIdentity(row.ReserveTypeIdentity, true);
            IsDefaultReserveType = row.IsDefaultReserveType;
        }

        #endregion

        #region Properties

        public Identity ComponentShapeIdentity { get; }

        public Identity ReserveTypeIdentity { get; }

        public bool IsDefaultReserveType { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Appends shape, reserve type and default flag in constructor order. A thrown exception is
        /// discarded and the partial text returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("ReserveTypeIdentity: '{0}',", ReserveTypeIdentity);
                sb.AppendFormatSafe("IsDefaultReserveType: '{0}',", IsDefaultReserveType);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForFeederInformationOfAllComponentShapesResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllComponentShapesResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentShapesResult dc, Session session)
            : base(session)
        {
            // No outer identity is resolved, so the rows are the whole content. An empty dc.Rows
            // gives an empty list, and a null one throws.
            this.Rows = new List<QueryForFeederInformationOfAllComponentShapesResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllComponentShapesResultRow item in dc.Rows)
            {
                // Rows share this result's SessionInstance rather than the raw session argument.
                this.Rows.Add(new QueryForFeederInformationOfAllComponentShapesResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get-only, yet the list contents remain changeable by callers.
        /// </summary>
        public List<QueryForFeederInformationOfAllComponentShapesResultRow> Rows { get; }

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
