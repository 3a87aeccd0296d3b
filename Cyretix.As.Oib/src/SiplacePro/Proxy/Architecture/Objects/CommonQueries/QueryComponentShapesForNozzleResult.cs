/*
 * Converts the contract result of the component-shapes-for-nozzle query into proxy objects bound
 * to a session. The result constructor converts the nozzle identity and then builds one row object
 * per contract row, keeping the contract's order. Each row holds one converted component shape
 * identity and shares the base class's SessionInstance with the result. Both classes produce log
 * text through ToString, with the result's text listing its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryComponentShapesForNozzleResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForNozzleResult;
using QueryComponentShapesForNozzleResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForNozzleResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{

    /// <summary>
    /// QueryComponentShapesForNozzle result row.
    /// </summary>
    public class QueryComponentShapesForNozzleResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session is handed to the base constructor before the identity is converted. A null
        /// row throws a NullReferenceException on the property read.
        /// </summary>
        internal QueryComponentShapesForNozzleResultRow(QueryComponentShapesForNozzleResultRowData row, Session session)
            : base(session)
        {
            // The identity is fixed at construction, because the property has only a getter.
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

            // The try has an empty catch, so a formatting exception never leaves ToString. The
            // caller gets whatever text was built before the failure.
            try
            {
                // The output takes the form ComponentShapeIdentity: '...', with a closing comma
                // and no space.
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
    /// QueryComponentShapesForNozzle result.
    /// </summary>
    public class QueryComponentShapesForNozzleResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// A null dc, or a null dc.Rows, throws here. Zero contract rows give an empty list.
        /// </summary>
        internal QueryComponentShapesForNozzleResult(QueryComponentShapesForNozzleResultData dc, Session session)
           : base(session)
        {
            // The header identity is converted before the rows are built.
            NozzleIdentity = GetIdentity(dc.NozzleIdentity, true);

            // The list is created once and the property cannot be reassigned, though its contents
            // stay mutable for callers.
            Rows = new List<QueryComponentShapesForNozzleResultRow>();
            foreach (QueryComponentShapesForNozzleResultRowData x in dc.Rows)
            {
                // Rows are added in contract order, and each one carries the base class's
                // SessionInstance.
                Rows.Add(new QueryComponentShapesForNozzleResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Nozzle identity.
        /// </summary>
        public Identity NozzleIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryComponentShapesForNozzleResultRow> Rows { get; }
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
                sb.AppendFormatSafe("NozzleIdentity: '{0}',", NozzleIdentity);
                // Uses the Log extension to render the rows, since List<T>.ToString gives only the
                // type name.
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
