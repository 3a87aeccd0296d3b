/*
 * Converts the contract result of a recipe cycle-time query into session-bound proxy objects. The
 * outer result resolves the recipe identity and then builds one proxy row per contract row,
 * handing each the base class's SessionInstance. A row resolves two board identities, a line and a
 * setup through GetIdentity, and copies an integer cycle time. Everything is set once in the
 * constructors. Each ToString override swallows formatting errors and returns whatever text it
 * managed to build.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryForCycleTimeOfRecipeResultRow : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimeOfRecipeResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimeOfRecipeResultRow row, Session session)
            : base(session)
        {
            // Board1Identity, LineIdentity and SetupIdentity use true as GetIdentity's second
            // argument, but Board2Identity uses false. Keep that difference when adding or
            // reordering fields.
            Board1Identity = GetIdentity(row.Board1Identity, true);
            Board2Identity = GetIdentity(row.Board2Identity, false);
            LineIdentity = GetIdentity(row.LineIdentity, true);
            SetupIdentity = GetIdentity(row.SetupIdentity, true);
            // The cycle time is an int copied as received; no unit or range is applied here.
            CycleTime = row.CycleTime;
        }

        #endregion

        #region Properties

        public Identity Board1Identity { get; }

        public Identity Board2Identity { get; }

        public Identity LineIdentity { get; }

        public Identity SetupIdentity { get; }

        public int CycleTime { get; }

        #endregion

        #region System.Object Members

        /// <summary>
        /// Fields are logged in constructor order. An exception midway leaves the later fields out
        /// of the returned string.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Board1Identity: '{0}',", Board1Identity);
                sb.AppendFormatSafe("Board2Identity: '{0}',", Board2Identity);
                sb.AppendFormatSafe("LineIdentity: '{0}',", LineIdentity);
                sb.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
                sb.AppendFormatSafe("CycleTime: '{0}',", CycleTime);
            }
            catch { }

            return sb.ToString();
        }
        #endregion
    }

    public class QueryForCycleTimeOfRecipeResult : CommonQueryResultBase
    {
        #region Constructor

        internal QueryForCycleTimeOfRecipeResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimeOfRecipeResult dc, Session session)
            : base(session)
        {
            // The recipe is resolved before any row is built, so a failure here stops construction
            // before the loop starts.
            RecipeIdentity = GetIdentity(dc.RecipeIdentity, true);

            this.Rows = new List<QueryForCycleTimeOfRecipeResultRow>();
            // One proxy row per contract row, in dc.Rows order. Empty input gives an empty list,
            // and null input throws.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForCycleTimeOfRecipeResultRow item in dc.Rows)
            {
                this.Rows.Add(new QueryForCycleTimeOfRecipeResultRow(item, SessionInstance));
            }
        }

        #endregion

        #region Properties

        public Identity RecipeIdentity { get; }

        /// <summary>
        /// Callers cannot replace the list but can modify its contents.
        /// </summary>
        public List<QueryForCycleTimeOfRecipeResultRow> Rows { get; }

        #endregion

        #region System.Object Members

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                sb.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch { }

            return sb.ToString();
        }
        
        #endregion
    }
}
