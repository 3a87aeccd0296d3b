/*
 * Converts the contract result of the query for components whose component shape is not in
 * placement lists into session-bound proxy objects. The result has no header field. Its
 * constructor wraps each contract row, in order, as a row object pairing a component shape
 * identity with a component identity. Rows are built with the base class's SessionInstance, so
 * they share the result's session. Both classes produce log text, with the result embedding its
 * rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForAllComponentsWithComponentShapeNotInPlacementListsResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentsWithComponentShapeNotInPlacementListsResult;
using QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForAllComponentsWithComponentShapeNotInPlacementLists result row.
    /// </summary>
    public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session reaches the base class before the body runs. A null row throws on the first
        /// property read.
        /// </summary>
        internal QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow(QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRowData row, Session session)
            : base(session)
        {
            // The shape identity is converted before the component identity. If the first
            // conversion throws, the second is not attempted and no row is produced.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Component Shape identity.
        /// </summary>
        public Identity ComponentShapeIdentity { get; }

        /// <summary>
        /// Sets or gets Component Identity.
        /// </summary>
        public Identity ComponentIdentity { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Formatting failures are swallowed. If the first append throws, the second is
            // skipped, and the partial text is returned.
            try
            {
                // The two entries are printed shape first, then component, each ending in a comma
                // with no space, for example ComponentShapeIdentity: '...',ComponentIdentity:
                // '...',
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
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
    /// QueryForAllComponentsWithComponentShapeNotInPlacementLists result.
    /// </summary>
    public class QueryForAllComponentsWithComponentShapeNotInPlacementListsResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Requires non-null dc and dc.Rows. Zero contract rows give an empty list, never null.
        /// </summary>
        internal QueryForAllComponentsWithComponentShapeNotInPlacementListsResult(QueryForAllComponentsWithComponentShapeNotInPlacementListsResultData dc, Session session)
           : base(session)
        {
            Rows = new List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow>();
            // Produces one proxy row per contract row, in order. Duplicate contract rows are kept
            // as separate proxy rows.
            foreach (QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRowData x in dc.Rows)
            {
                // Each row is bound to the base class's SessionInstance, not to the constructor's
                // session argument.
                Rows.Add(new QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForAllComponentsWithComponentShapeNotInPlacementListsResultRow> Rows { get; }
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
                // The Log extension prints the rows themselves, which List<T>.ToString would not.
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
