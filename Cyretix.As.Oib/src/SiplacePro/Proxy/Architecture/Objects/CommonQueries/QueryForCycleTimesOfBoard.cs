/*
 * Converts the contract result of a per-board cycle-time query into session-bound proxy objects.
 * The outer result holds the board identity and builds one proxy row per contract row with the
 * base class's SessionInstance. Each row pairs a recipe, line and setup identity with an integer
 * cycle time. The board lives only on the outer result, not on the rows. Both ToString overrides
 * discard any formatting exception.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForCycleTimesOfBoardResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimesOfBoardResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardResultRow row, Session session)
            : base(session)
        {
            // All three identities use true as GetIdentity's second argument. CycleTime is copied
            // unchanged, including zero or negative values.
            RecipeIdentity = GetIdentity(row.RecipeIdentity, true);
            LineIdentity = GetIdentity(row.LineIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
            CycleTime = row.CycleTime;
        }

        #endregion

        #region Properties

        public Identity RecipeIdentity { get; }

        public Identity LineIdentity { get; }

        public Identity SetupIdentity { get; }

        public int CycleTime { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Appends in constructor order. A thrown exception is swallowed, leaving a possibly
        /// truncated string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                sb.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                sb.AppendFormatSafe("CycleTime: '{0}',", CycleTime);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForCycleTimesOfBoardResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimesOfBoardResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardResult dc, Session session)
            : base(session)
        {
            // The board is resolved first. If this throws, no rows are built and no result is
            // returned.
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);

            this.Rows = new List<QueryForCycleTimesOfBoardResultRow>();
            // Rows follow dc.Rows enumeration order. Empty input yields an empty list, and a null
            // dc.Rows throws here.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardResultRow item in dc.Rows)
            {
                this.Rows.Add(new QueryForCycleTimesOfBoardResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        public Identity BoardIdentity { get; }

        /// <summary>
        /// A get-only property over a mutable list: the reference is fixed, the contents are not.
        /// </summary>
        public List<QueryForCycleTimesOfBoardResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                // The rows summary comes from Rows.Log() inside the try, so its failure only
                // shortens the output.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }
}
