/*
 * Converts the contract result of a cycle-time query for one board in one line into session-bound
 * proxy objects. The outer result resolves the board and line identities, then builds one proxy
 * row per contract row with the base class's SessionInstance. Rows carry only a recipe, a setup
 * and an integer cycle time. Board and line are held once on the outer result rather than repeated
 * per row. ToString overrides on both types discard any formatting exception.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForCycleTimesOfBoardInLineResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimesOfBoardInLineResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardInLineResultRow row, Session session)
            : base(session)
        {
            // Both identities use true as GetIdentity's second argument. The cycle time is copied
            // as an int with no checks, so zero passes through.
            RecipeIdentity = GetIdentity(row.RecipeIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
            CycleTime = row.CycleTime;
        }

        #endregion

        #region Properties

        public Identity RecipeIdentity { get; }

        public Identity SetupIdentity { get; }

        public int CycleTime { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Logs recipe, setup and cycle time in that order. An exception midway is swallowed and
        /// the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                sb.AppendFormatSafe("CycleTime: '{0}',", CycleTime);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForCycleTimesOfBoardInLineResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimesOfBoardInLineResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardInLineResult dc, Session session)
            : base(session)
        {
            // Board and line are resolved before the rows. A failure in either aborts construction
            // before any row conversion.
            BoardIdentity = GetIdentity(dc.BoardIdentity, true);
            LineIdentity = GetIdentity(dc.LineIdentity, true);

            this.Rows = new List<QueryForCycleTimesOfBoardInLineResultRow>();
            // Each contract row maps to one proxy row in enumeration order. An empty sequence
            // yields an empty list, and a null one throws.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimesOfBoardInLineResultRow item in dc.Rows)
            {
                this.Rows.Add(new QueryForCycleTimesOfBoardInLineResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        public Identity BoardIdentity { get; }

        public Identity LineIdentity { get; }

        /// <summary>
        /// The list cannot be reassigned, but callers may still change its entries.
        /// </summary>
        public List<QueryForCycleTimesOfBoardInLineResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("BoardIdentity: '{0}',", BoardIdentity);
                sb.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                // Row logging through Rows.Log() sits inside the try, so its failure only shortens
                // the string.
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }
}
