/*
 * Converts a contract-side result of the jobs-and-production-schedules-using-recipe query into a
 * session-bound proxy object holding two lists: recipe identities, and rows that each pair a
 * recipe identity with a job or production schedule identity. The constructor fills both lists
 * once from the contract object, and ToString renders them for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForJobsAndProductionSchedulesUsingRecipeResult.
    /// </summary>
    public class QueryForJobsAndProductionSchedulesUsingRecipeResult : CommonQueryResultBase
    {
        /// <summary>
        /// dc, dc.RecipeIdentities and dc.Rows must all be non-null, since each list is walked by
        /// foreach; either list may be empty.
        /// </summary>
        internal QueryForJobsAndProductionSchedulesUsingRecipeResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForJobsAndProductionSchedulesUsingRecipeResult dc, Session session)
            : base(session)
        {
            // Each contract identity is converted with GetIdentity and the true flag, the same
            // flag the row class uses for its recipe identity, and list order is kept.
            RecipeIdentities = new List<Identity>();
            foreach (Contracts.Data.Architecture.Objects.Identity item in dc.RecipeIdentities)
            {
                RecipeIdentities.Add(GetIdentity(item, true));
            }
            // Every row receives this result's SessionInstance, so the rows share one session
            // reference with the result.
            Rows = new List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForJobsAndProductionSchedulesUsingRecipeResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForJobsAndProductionSchedulesUsingRecipeResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the recipe identities.
        /// </summary>
        /// <value>The recipe identities.</value>
        public List<Identity> RecipeIdentities { get; }
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForJobsAndProductionSchedulesUsingRecipeResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // Both lists go through Log(); if a call or an append throws, the exception is
                // swallowed and only what was already appended is returned.
                builder.AppendFormatSafe("RecipeIdentities: '{0}',", RecipeIdentities.Log());
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
