/*
 * Converts the contract data returned for the component-shapes-for-camera query into proxy objects
 * bound to a session. The result constructor first converts the camera identity. It then walks the
 * contract rows in their given order and wraps each one as a row object that holds a single
 * converted component shape identity. Every row is built with the base class's SessionInstance, so
 * the rows and their result share one session. Both classes render themselves as log text, and the
 * result's text embeds its rows through Rows.Log().
 */
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
using System.Collections.Generic;
using System.Text;
using QueryComponentShapesForCameraResultData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForCameraResult;
using QueryComponentShapesForCameraResultRowData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries.QueryComponentShapesForCameraResultRow;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{

    /// <summary>
    /// QueryComponentShapesForCamera result row.
    /// </summary>
    public class QueryComponentShapesForCameraResultRow : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// The session goes to the base constructor before this body runs, so base state is in
        /// place before GetIdentity is called. A null row throws a NullReferenceException as soon
        /// as row.ComponentShapeIdentity is read.
        /// </summary>
        internal QueryComponentShapesForCameraResultRow(QueryComponentShapesForCameraResultRowData row, Session session)
            : base(session)
        {
            // Converted once here and exposed through a get-only property, so the row's identity
            // cannot change after construction.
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
            // The text is built piece by piece, so a failure partway through still leaves whatever
            // was appended before it.
            StringBuilder sb = new StringBuilder();

            // The empty catch means ToString does not throw from here. On a formatting failure it
            // returns the text built so far, which for this one-field row may be empty.
            try
            {
                // The format string ends in a comma with no trailing space, so the output has the
                // shape ComponentShapeIdentity: '...',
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
    /// QueryComponentShapesForCamera result.
    /// </summary>
    public class QueryComponentShapesForCameraResult : CommonQueryResultBase
    {
        #region constructor ...............................................................................................
        /// <summary>
        /// Both dc and dc.Rows must be non-null, because foreach on a null sequence throws. An
        /// empty Rows gives an empty list, never null.
        /// </summary>
        internal QueryComponentShapesForCameraResult(QueryComponentShapesForCameraResultData dc, Session session)
           : base(session)
        {
            // Uses the same GetIdentity call and flag as the row identities, so the header and the
            // rows are converted the same way.
            CameraIdentity = GetIdentity(dc.CameraIdentity, true);

            // The property has no setter, so this list reference is fixed for the object's life.
            // Callers can still add items to it or remove them.
            Rows = new List<QueryComponentShapesForCameraResultRow>();
            foreach (QueryComponentShapesForCameraResultRowData x in dc.Rows)
            {
                // Passes the base class's SessionInstance rather than the session argument, so
                // each row is tied to the session the base stored for this result.
                Rows.Add(new QueryComponentShapesForCameraResultRow(x, SessionInstance));
            }
        }
        #endregion

        #region properties ................................................................................................
        /// <summary>
        /// Sets or gets Camera Identity.
        /// </summary>
        public Identity CameraIdentity { get; }

        /// <summary>
        /// Sets or gets Rows.
        /// </summary>
        public List<QueryComponentShapesForCameraResultRow> Rows { get; }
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
                sb.AppendFormatSafe("CameraIdentity: '{0}',", CameraIdentity);
                // Rows goes through the Log extension because List<T>.ToString would print only
                // the type name, not the rows.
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
