/*
 * Converts the contract result of the query for component shapes not assigned to a component into
 * session-bound proxy objects. The result carries no header value. Its constructor walks the
 * contract rows in order, wrapping each one as a row that holds a single converted component shape
 * identity. Every row is built with the base class's SessionInstance. Both classes produce log
 * text through ToString, with the result listing its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForAllComponentShapesNotAssignedToComponentResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentShapesNotAssignedToComponentResult;
using QueryForAllComponentShapesNotAssignedToComponentResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllComponentShapesNotAssignedToComponentResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForAllComponentShapesNotAssignedToComponent result row.
    /// </summary>
    public class QueryForAllComponentShapesNotAssignedToComponentResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The base class gets the session before the identity is converted. A null row throws on
        /// the property read.
        /// </summary>
        internal QueryForAllComponentShapesNotAssignedToComponentResultRow(QueryForAllComponentShapesNotAssignedToComponentResultRowData row, Session session)
            : base(session)
        {
            // The identity is set once and exposed through a get-only property.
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

            // An exception during formatting is swallowed. The returned string is what was built
            // before it, possibly empty.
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
    /// QueryForAllComponentShapesNotAssignedToComponent result.
    /// </summary>
    public class QueryForAllComponentShapesNotAssignedToComponentResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Needs non-null dc and dc.Rows, because foreach over null throws. Empty input yields an
        /// empty list.
        /// </summary>
        internal QueryForAllComponentShapesNotAssignedToComponentResult(QueryForAllComponentShapesNotAssignedToComponentResultData dc, Session session)
           : base(session)
        {
            // The list is fixed by the get-only property, but callers can still change its
            // contents.
            Rows = new List<QueryForAllComponentShapesNotAssignedToComponentResultRow>();
            foreach (QueryForAllComponentShapesNotAssignedToComponentResultRowData x in dc.Rows)
            {
                // Produces one proxy row per contract row, in order, passing the base class's
                // SessionInstance rather than the session argument.
                Rows.Add(new QueryForAllComponentShapesNotAssignedToComponentResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForAllComponentShapesNotAssignedToComponentResultRow> Rows { get; }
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
                // Uses the Log extension so that the individual rows appear in the output instead
                // of the list's type name.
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
