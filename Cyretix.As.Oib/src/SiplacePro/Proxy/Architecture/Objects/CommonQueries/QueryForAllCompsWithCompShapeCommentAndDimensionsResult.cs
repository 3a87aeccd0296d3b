/*
 * Converts the contract result of the query for all components with their component shape comment
 * and dimensions into session-bound proxy objects. The result has no header field. Its constructor
 * walks the contract rows in order, wrapping each one as a row object. Each row object holds two
 * converted identities, for the component shape and the component, plus three dimensions copied as
 * doubles. Rows share the base class's SessionInstance. Both classes render themselves as log
 * text, with the result embedding its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryForAllCompsWithCompShapeCommentAndDimensionsResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllCompsWithCompShapeCommentAndDimensionsResult;
using QueryForAllCompsWithCompShapeCommentAndDimensionsResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// QueryForAllCompsWithCompShapeCommentAndDimensions result row.
    /// </summary>
    public class QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The base class receives the session first. A null row throws as soon as its first
        /// property is read.
        /// </summary>
        internal QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow(QueryForAllCompsWithCompShapeCommentAndDimensionsResultRowData row, Session session)
            : base(session)
        {
            // The two identities are converted one after the other. A throw in the first
            // conversion stops the constructor before the second one runs.
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            // The dimensions are copied as raw doubles with no validation, so zero, negative or
            // NaN values reach the properties unchanged. The assignment order Height, Length,
            // Width does not affect the results.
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
        /// Sets or gets Component Identity.
        /// </summary>
        public Identity ComponentIdentity { get; }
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

            // The empty catch turns any formatting failure into a truncated string. All fields
            // appended before the failure are kept, and those after it are lost.
            try
            {
                // Five entries are printed in this order: shape, component, Length, Width, Height.
                // Each entry ends with a comma and no space, so they run together in one line.
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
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
    /// QueryForAllCompsWithCompShapeCommentAndDimensions result.
    /// </summary>
    public class QueryForAllCompsWithCompShapeCommentAndDimensionsResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Needs non-null dc and dc.Rows. An empty Rows gives an empty list, and there is no header
        /// value.
        /// </summary>
        internal QueryForAllCompsWithCompShapeCommentAndDimensionsResult(QueryForAllCompsWithCompShapeCommentAndDimensionsResultData dc, Session session)
           : base(session)
        {
            Rows = new List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow>();
            foreach (QueryForAllCompsWithCompShapeCommentAndDimensionsResultRowData x in dc.Rows)
            {
                // Rows keep the contract order, each built with the base class's SessionInstance.
                Rows.Add(new QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryForAllCompsWithCompShapeCommentAndDimensionsResultRow> Rows { get; }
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
                // The rows are rendered through Log, because List<T>.ToString would print only the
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
