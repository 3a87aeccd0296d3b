/*
 * Converts the contract result of a per-board component quantity query into session-bound proxy
 * objects. The outer result first resolves the board identity, then builds one proxy row per
 * contract row. Each row receives the base class's SessionInstance and carries a component
 * identity and a count. Values are fixed at construction. Both ToString overrides discard any
 * error raised while formatting.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForComponentsWithQuantityOnBoardResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForComponentsWithQuantityOnBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsWithQuantityOnBoardResultRow row, Session session)
            : base(session)
        {
            // The component identity is resolved with true as GetIdentity's second argument. The
            // count below is copied unchanged, so zero or negative values are kept as given.
            ComponentIdentity = GetIdentity(row.ComponentIdentity, true);
            ComponentCount = row.ComponentCount;
        }

        #endregion

        #region Properties

        public Identity ComponentIdentity { get; }

        public int ComponentCount { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Emits the identity and then the count. If formatting throws, the empty catch returns
        /// only what had already been appended.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("ComponentIdentity: '{0}',", ComponentIdentity);
                sb.AppendFormatSafe("ComponentCount: '{0}',", ComponentCount);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForComponentsWithQuantityOnBoardResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForComponentsWithQuantityOnBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsWithQuantityOnBoardResult dc, Session session)
            : base(session)
        {
            // The board is resolved before the row loop. If GetIdentity throws here, no rows are
            // converted and construction fails as a whole.
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);

            this.Rows = new List<QueryForComponentsWithQuantityOnBoardResultRow>();
            // Rows keep the enumeration order of dc.Rows. An empty sequence gives an empty list,
            // and a null one throws.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForComponentsWithQuantityOnBoardResultRow item in dc.Rows)
            {
                this.Rows.Add(new QueryForComponentsWithQuantityOnBoardResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        public Identity BoardIdentity { get; }

        /// <summary>
        /// The list reference cannot be replaced, but its entries can be changed by callers.
        /// </summary>
        public List<QueryForComponentsWithQuantityOnBoardResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // Rows.Log() is evaluated inside the try, so a failure there drops only the rows
                // part of the text.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }
}
