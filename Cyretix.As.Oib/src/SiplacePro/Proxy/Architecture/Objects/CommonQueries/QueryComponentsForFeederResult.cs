/*
 * Converts the contract result of the components-for-feeder query into session-bound proxy
 * objects. The result constructor converts the feeder-or-reserve-type identity and then wraps each
 * contract row, in order, as a row object. Each row object holds both a component identity and a
 * component shape identity. Rows receive the base class's SessionInstance, so they share the
 * result's session. ToString on both classes builds log text, and the result's output lists its
 * rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryComponentsForFeederResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentsForFeederResult;
using QueryComponentsForFeederResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentsForFeederResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryComponentsForFeeder result row.
    /// </summary>
    public class QueryComponentsForFeederResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The base class gets the session first, and then both identities are converted from the
        /// contract row. A null row throws on the first property read.
        /// </summary>
        internal QueryComponentsForFeederResultRow(QueryComponentsForFeederResultRowData row, Session session)
            : base(session)
        {
            // The two identities are converted independently with the same flag. If the first
            // conversion throws, the second is never reached and no row object is created.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Component identity.
        /// </summary>
        public Identity ComponentIdentity { get; }
        /// <summary>
        /// Sets or gets Component Shape identity.
        /// </summary>
        public Identity ComponentShapeIdentity { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Formatting errors are caught and dropped. If the first append fails, the second is
            // skipped and the method returns the partial text.
            try
            {
                // The two entries run together with no separator other than their trailing commas,
                // for example ComponentIdentity: '...',ComponentShapeIdentity: '...',
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }


    /// <summary>
    /// QueryComponentsForFeeder result.
    /// </summary>
    public class QueryComponentsForFeederResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Requires non-null dc and dc.Rows. An empty Rows leaves the list empty.
        /// </summary>
        internal QueryComponentsForFeederResult(QueryComponentsForFeederResultData dc, Session session)
           : base(session)
        {
            // Reads FeederOrReserveTypeIdentity from the contract, with the same name as the proxy
            // property it fills.
            FeederOrReserveTypeIdentity = GetIdentity(dc.FeederOrReserveTypeIdentity, true);

            Rows = new List<QueryComponentsForFeederResultRow>();
            foreach (QueryComponentsForFeederResultRowData x in dc.Rows)
            {
                // Builds one row per contract row, in order, and each row gets the base class's
                // SessionInstance.
                Rows.Add(new QueryComponentsForFeederResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets feeder type or reserve type identity.
        /// </summary>
        public Identity FeederOrReserveTypeIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryComponentsForFeederResultRow> Rows { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // The printed label is FeederTypeIdentity, not the property name
                // FeederOrReserveTypeIdentity, so searching the logs by property name will not
                // find this entry.
                sb.AppendFormatSafe("FeederTypeIdentity: '{0}',", FeederOrReserveTypeIdentity);
                // The row list is printed through the Log extension rather than List<T>.ToString,
                // which yields only the type name.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {
                // DO NOT ADD TRACE - RISK OF INFINITE LOOP
            }
            return sb.ToString();

        }
        #endregion
    }
}
