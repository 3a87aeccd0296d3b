/*
 * Converts the contract result listing tray reserve types per feeder type into session-bound proxy
 * objects. The outer result builds one proxy row per contract row in enumeration order, passing
 * each the base class's SessionInstance. Each row resolves a feeder type identity and a tray
 * reserve type identity and copies a default-reserve-type flag. Values are fixed once constructed.
 * Both ToString overrides discard formatting exceptions.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForFeederInformationOfAllTraysResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllTraysResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllTraysResultRow row, Session session)
            : base(session)
        {
            // Both identities use true as GetIdentity's second argument. IsDefaultReserveType is
            // copied as received.
            FeederTypeIdentity = GetIdentity(row.FeederTypeIdentity, true);
            TrayReserveTypeIdentity = GetIdentity(row.TrayReserveTypeIdentity, true);
            IsDefaultReserveType = row.IsDefaultReserveType;
        }

        #endregion

        #region Properties

        public Identity FeederTypeIdentity { get; }

        public Identity TrayReserveTypeIdentity { get; }

        public bool IsDefaultReserveType { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Logs feeder type, tray reserve type and flag in constructor order. A thrown exception is
        /// swallowed and whatever was appended is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("FeederTypeIdentity: '{0}',", FeederTypeIdentity);
                sb.AppendFormatSafe("TrayReserveTypeIdentity: '{0}',", TrayReserveTypeIdentity);
                sb.AppendFormatSafe("IsDefaultReserveType: '{0}',", IsDefaultReserveType);
            }
            catch { }

            return sb.ToString();
        }

        #endregion
    }

    public class QueryForFeederInformationOfAllTraysResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForFeederInformationOfAllTraysResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllTraysResult dc, Session session)
            : base(session)
        {
            // Rows follow dc.Rows order. Empty input yields an empty list, and a null dc.Rows
            // throws here.
            this.Rows = new List<QueryForFeederInformationOfAllTraysResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeederInformationOfAllTraysResultRow item in dc.Rows)
            {
                // Each row receives SessionInstance from the base class rather than the session
                // argument.
                this.Rows.Add(new QueryForFeederInformationOfAllTraysResultRow(item, SessionInstance));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The list cannot be replaced, but its contents remain modifiable.
        /// </summary>
        public List<QueryForFeederInformationOfAllTraysResultRow> Rows { get; }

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
