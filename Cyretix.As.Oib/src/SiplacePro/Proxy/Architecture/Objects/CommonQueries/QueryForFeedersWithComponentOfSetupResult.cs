/*
 * Converts a contract-side result of the feeders-with-component-of-setup query into a
 * session-bound proxy object. The constructor maps the setup identity first, then builds one proxy
 * row per contract row, and ToString renders both for logging. Rows is filled once during
 * construction, but as a List it stays open to callers.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForFeedersWithComponentOfSetupResult.
    /// </summary>
    public class QueryForFeedersWithComponentOfSetupResult : CommonQueryResultBase
    {
        /// <summary>
        /// dc and dc.Rows must not be null; a null Rows list makes the foreach throw and no object
        /// is created.
        /// </summary>
        internal QueryForFeedersWithComponentOfSetupResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeedersWithComponentOfSetupResult dc, Session session)
            : base(session)
        {
            SetupIdentity = GetIdentity(dc.SetupIdentity, true);
            Rows = new List<QueryForFeedersWithComponentOfSetupResultRow>();
            // Rows keep the contract order one to one, so three contract rows give three proxy
            // rows in the same order, and an empty contract list gives an empty, non-null Rows.
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForFeedersWithComponentOfSetupResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForFeedersWithComponentOfSetupResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the setup identity.
        /// </summary>
        /// <value>The setup identity.</value>
        public Identity SetupIdentity { get; }
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForFeedersWithComponentOfSetupResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // An exception from any append is swallowed, so the text gathered up to that point is
            // returned instead.
            try
            {
                builder.AppendFormatSafe("SetupIdentity: '{0}',", SetupIdentity);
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
