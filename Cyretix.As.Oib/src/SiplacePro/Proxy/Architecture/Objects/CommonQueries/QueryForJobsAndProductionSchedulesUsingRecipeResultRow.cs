using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForJobsAndProductionSchedulesUsingRecipeResultRow.
    /// </summary>
    public class QueryForJobsAndProductionSchedulesUsingRecipeResultRow : CommonQueryResultBase
    {
        /// <summary>
        /// Links one recipe to one job or production schedule that uses it.
        /// </summary>
        internal QueryForJobsAndProductionSchedulesUsingRecipeResultRow(Contracts.Data.Architecture.Objects.CommonQueries.QueryForJobsAndProductionSchedulesUsingRecipeResultRow row, Session session)
            : base(session)
        {
            // Both identities are resolved with true as the second argument.
            RecipeIdentity = GetIdentity(row.RecipeIdentity, true);
            JobOrProductionScheduleIdentity = GetIdentity(row.JobOrProductionScheduleIdentity, true);
        }
        #region public
        /// <summary>
        /// Gets the recipe identity.
        /// </summary>
        /// <value>The recipe identity.</value>
        public Identity RecipeIdentity { get; }
        /// <summary>
        /// Gets the job or production schedule identity.
        /// </summary>
        /// <value>The job or production schedule identity.</value>
        public Identity JobOrProductionScheduleIdentity { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Produces two fragments, each ending with a comma.
            StringBuilder builder = new StringBuilder();
            // A failing format call is swallowed, and only the text built so far is returned.
            try
            {
                builder.AppendFormatSafe("RecipeIdentity: '{0}',", RecipeIdentity);
                builder.AppendFormatSafe("JobOrProductionScheduleIdentity: '{0}',", JobOrProductionScheduleIdentity);
            }
            catch
            {

            }
            return builder.ToString();
        }
        #endregion
    }
}
