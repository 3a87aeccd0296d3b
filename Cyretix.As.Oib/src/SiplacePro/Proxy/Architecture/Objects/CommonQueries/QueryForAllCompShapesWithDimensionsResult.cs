/*
 * Converts the contract result of the all-component-shapes-with-dimensions query into
 * session-bound proxy objects. The result has no header identity; its constructor only walks the
 * contract rows in order, wrapping each one. Each row converts a component shape identity and
 * copies three dimensions as plain doubles. Rows receive the base class's SessionInstance, so they
 * share the result's session. Both classes render as log text, and the result's text embeds its
 * rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForAllCompShapesWithDimensionsResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllCompShapesWithDimensionsResult;
using QueryForAllCompShapesWithDimensionsResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllCompShapesWithDimensionsResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForAllCompShapesWithDimensions result row.
    /// </summary>
    public class QueryForAllCompShapesWithDimensionsResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session reaches the base class before the body runs. A null row throws when its
        /// first property is read.
        /// </summary>
        internal QueryForAllCompShapesWithDimensionsResultRow(QueryForAllCompShapesWithDimensionsResultRowData row, Session session)
            : base(session)
        {
            // Only the identity goes through GetIdentity. The dimensions below are copied
            // directly.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            // The three dimensions are copied as plain doubles with no range check, so zero,
            // negative or NaN values pass through unchanged. They are assigned in the order
            // Height, Length, Width, which has no effect on the stored values.
            Height = row.Height;
            Length = row.Length;
            Width = row.Width;
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Component Shape identity.
        /// </summary>
        public Identity ComponentShapeIdentity { get; }

        /// <summary>
        /// Length of the component shape.
        /// </summary>
        public double Length { get; }
        /// <summary>
        /// Width of the component shape.
        /// </summary>
        public double Width { get; }
        /// <summary>
        /// Height of the component shape.
        /// </summary>
        public double Height { get; }
        #endregion

        #region methods ...................................................................................................
        /// <summary>
        /// Pretty printer friendly overriden 'ToString' method.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The catch swallows any formatting exception. Output stops at the first failing
            // field, and the fields appended before it are kept.
            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                // Dimensions are printed in the order Length, Width, Height, which differs from
                // the assignment order in the constructor. Each entry ends with a comma and no
                // space.
                sb.AppendFormatSafe("Length: '{0}',", Length);
                sb.AppendFormatSafe("Width: '{0}',", Width);
                sb.AppendFormatSafe("Height: '{0}',", Height);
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
    /// QueryForAllCompShapesWithDimensions result.
    /// </summary>
    public class QueryForAllCompShapesWithDimensionsResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The constructor requires non-null dc and dc.Rows. No header field exists here, so a
        /// result with zero rows carries no data at all.
        /// </summary>
        internal QueryForAllCompShapesWithDimensionsResult(QueryForAllCompShapesWithDimensionsResultData dc, Session session)
           : base(session)
        {
            Rows = new List<QueryForAllCompShapesWithDimensionsResultRow>();
            foreach (QueryForAllCompShapesWithDimensionsResultRowData x in dc.Rows)
            {
                // Rows keep the contract's order, and each row is bound to the base class's
                // SessionInstance.
                Rows.Add(new QueryForAllCompShapesWithDimensionsResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForAllCompShapesWithDimensionsResultRow> Rows { get; }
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
                // Log renders the row list, because List<T>.ToString would print only its type
                // name.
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
