/*
 * Converts the contract result of the component-shapes-for-feeder query into session-bound proxy
 * objects. The result constructor maps the contract's FeederOrReserveIdentity onto the
 * FeederTypeOrReserveTypeIdentity property. It then wraps each contract row, in order, as a row
 * object carrying one component shape identity. Rows receive the base class's SessionInstance, so
 * every row shares the result's session. ToString on both classes produces log text, and the
 * result's text includes each row through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryComponentShapesForFeederResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForFeederResult;
using QueryComponentShapesForFeederResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForFeederResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{

    /// <summary>
    /// QueryComponentShapesForFeeder result row.
    /// </summary>
    public class QueryComponentShapesForFeederResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The base class receives the session first, and then the one identity is converted. A
        /// null row throws when its ComponentShapeIdentity is read.
        /// </summary>
        internal QueryComponentShapesForFeederResultRow(QueryComponentShapesForFeederResultRowData row, Session session)
            : base(session)
        {
            // Set only here. The property is get-only, so the row is read-only once built.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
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

            // A failure inside the try is swallowed, and the method returns what was appended
            // before it, possibly an empty string, rather than throwing.
            try
            {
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
    /// QueryComponentShapesForFeeder result.
    /// </summary>
    public class QueryComponentShapesForFeederResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Requires dc and dc.Rows to be non-null. A contract result with no rows yields an empty
        /// Rows list.
        /// </summary>
        internal QueryComponentShapesForFeederResult(QueryComponentShapesForFeederResultData dc, Session session)
           : base(session)
        {
            // The contract field is named FeederOrReserveIdentity, while the proxy property is
            // FeederTypeOrReserveTypeIdentity. A search by either name alone misses the other end
            // of this mapping.
            FeederTypeOrReserveTypeIdentity = GetIdentity(dc.FeederOrReserveIdentity, true);

            Rows = new List<QueryComponentShapesForFeederResultRow>();
            // Produces one proxy row per contract row, in the same order. Duplicate contract rows
            // become separate proxy rows.
            foreach (QueryComponentShapesForFeederResultRowData x in dc.Rows)
            {
                // Each row gets the base class's SessionInstance, not the raw session argument.
                Rows.Add(new QueryComponentShapesForFeederResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets feeder type or reserve type identity.
        /// </summary>
        public Identity FeederTypeOrReserveTypeIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryComponentShapesForFeederResultRow> Rows { get; }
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
                // The label matches the proxy property name, not the contract field name.
                sb.AppendFormatSafe("FeederTypeOrReserveTypeIdentity: '{0}',", FeederTypeOrReserveTypeIdentity);
                // The Log extension renders the row list, since the list's own ToString would show
                // only its type.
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
