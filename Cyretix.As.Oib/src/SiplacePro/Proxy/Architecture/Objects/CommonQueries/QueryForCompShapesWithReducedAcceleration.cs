/*
 * Converts the contract result of a reduced-acceleration query into session-bound proxy objects.
 * The outer result's constructor walks the contract rows and builds one proxy row for each. Each
 * row passes it the base class's SessionInstance. Each row resolves a nozzle type and a component
 * shape identity through GetIdentity and copies six acceleration values. Both types expose
 * get-only properties filled once in the constructor. Their ToString overrides build a log line
 * inside a try whose empty catch discards formatting errors.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForCompShapesWithReducedAccelerationResultRow : CommonQueryResultBase
    {
        #region Constructor

        /// <summary>
        /// Both identities are resolved with true as GetIdentity's second argument. The six doubles
        /// are copied exactly as received, with no range check or unit conversion, so zero,
        /// negative or NaN values pass through unchanged.
        /// </summary>
        internal QueryForCompShapesWithReducedAccelerationResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationResultRow row, Session session)
            : base(session)
        {
            NozzleTypeIdentity = GetIdentity(row.NozzleTypeIdentity, true);
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
            AccelerationDP = row.AccelerationDP;
            AccelerationStar = row.AccelerationStar;
            AccelerationX = row.AccelerationX;
            AccelerationY = row.AccelerationY;
            AccelerationZDown = row.AccelerationZDown;
            AccelerationZUp = row.AccelerationZUp;
        }

        #endregion

        #region Properties

        public Identity NozzleTypeIdentity { get; }

        public Identity ComponentShapeIdentity { get; }

        public double AccelerationX { get; }

        public double AccelerationY { get; }

        public double AccelerationZUp { get; }

        public double AccelerationZDown { get; }

        public double AccelerationDP { get; }

        public double AccelerationStar { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Appends the fields in a fixed order that starts with ComponentShapeIdentity, unlike the
        /// constructor's order. If any append throws, the empty catch swallows it and whatever text
        /// was built so far is returned, which may be partial or empty.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("NozzleTypeIdentity: '{0}',", NozzleTypeIdentity);
                sb.AppendFormatSafe("AccelerationX: '{0}',", AccelerationX);
                sb.AppendFormatSafe("AccelerationY: '{0}',", AccelerationY);
                sb.AppendFormatSafe("AccelerationZUp: '{0}',", AccelerationZUp);
                sb.AppendFormatSafe("AccelerationZDown: '{0}',", AccelerationZDown);
                sb.AppendFormatSafe("AccelerationDP: '{0}',", AccelerationDP);
                sb.AppendFormatSafe("AccelerationStar: '{0}',", AccelerationStar);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForCompShapesWithReducedAccelerationResult : CommonQueryResultBase
    {
        #region Constructor

        /// <summary>
        /// Builds one proxy row per contract row, in the order dc.Rows enumerates. An empty dc.Rows
        /// gives an empty list. A null dc or dc.Rows throws here, outside any try.
        /// </summary>
        internal QueryForCompShapesWithReducedAccelerationResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationResult dc, Session session)
            : base(session)
        {
            this.Rows = new List<QueryForCompShapesWithReducedAccelerationResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationResultRow item in dc.Rows)
            {
                // Rows receive the base class's SessionInstance rather than the session parameter
                // itself, so every row shares the session held by this result.
                this.Rows.Add(new QueryForCompShapesWithReducedAccelerationResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The property is get-only, so the list cannot be replaced, but callers can still add,
        /// remove or reorder its entries.
        /// </summary>
        public List<QueryForCompShapesWithReducedAccelerationResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                // Rows.Log() runs inside the try, so a failure while logging the rows only
                // shortens the returned text.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }
}
