/*
 * Wraps one contract row of the components-for-component-shape query as a session-bound proxy row.
 * The row holds a single converted component identity, which it renders as log text in ToString.
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Text;
using QueryComponentsForComponentShapeResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentsForComponentShapeResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryComponentsForComponentShape result row.
    /// </summary>
    public class QueryComponentsForComponentShapeResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session is passed to the base class before the body runs. A null row throws as soon
        /// as row.ComponentIdentity is read.
        /// </summary>
        internal QueryComponentsForComponentShapeResultRow(QueryComponentsForComponentShapeResultRowData row, Session session)
            : base(session)
        {
            // Converted once and exposed read-only, so the row cannot change after construction.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Component identity.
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

            // Any exception while formatting is swallowed. ToString then returns the text built so
            // far, possibly empty, instead of throwing.
            try
            {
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
}
