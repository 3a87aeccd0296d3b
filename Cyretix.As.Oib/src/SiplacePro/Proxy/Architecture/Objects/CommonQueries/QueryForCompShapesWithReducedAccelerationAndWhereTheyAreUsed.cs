/*
 * Converts the contract result that pairs reduced-acceleration component shapes with boards into
 * session-bound proxy objects. The outer result's constructor turns each contract row, in
 * enumeration order, into a proxy row and hands it the base class's SessionInstance. Each row
 * holds only two identities, resolved through GetIdentity. Both types expose values fixed at
 * construction. Their ToString overrides catch and discard any error raised while formatting.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow row, Session session)
            : base(session)
        {
            // BoardIdentity is resolved with false as GetIdentity's second argument, while
            // ComponentShapeIdentity on the next line uses true. Keep each flag with its field
            // when editing, because the two identities are not resolved the same way.
            BoardIdentity = GetIdentity(row.BoardIdentity, false);
            ComponentShapeIdentity = GetIdentity(row.ComponentShapeIdentity, true);
        }

        #endregion

        #region Properties

        public Identity BoardIdentity { get; }

        public Identity ComponentShapeIdentity { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Logs the shape before the board, the reverse of the constructor's order. An exception
        /// while appending is swallowed and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentShapeIdentity: '{0}',", ComponentShapeIdentity);
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResult dc, Session session)
            : base(session)
        {
            // An empty contract row list yields an empty Rows list. A null dc or dc.Rows throws
            // from the foreach, and no result object is created.
            this.Rows = new List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow item in dc.Rows)
            {
                // Each row is bound to this result's SessionInstance, not directly to the session
                // argument.
                this.Rows.Add(new QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only the reference is fixed; the list's contents stay changeable by any caller.
        /// </summary>
        public List<QueryForCompShapesWithReducedAccelerationAndWhereTheyAreUsedResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }
}
