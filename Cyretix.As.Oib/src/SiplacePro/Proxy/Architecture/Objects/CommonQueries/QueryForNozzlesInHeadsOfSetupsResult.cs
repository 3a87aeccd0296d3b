/*
 * Converts a contract-side result of the nozzles-in-heads-of-setups query into a session-bound
 * proxy that holds only a list of rows, each pairing a nozzle type identity with a setup identity.
 * The constructor builds the list once, and ToString renders it for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNozzlesInHeadsOfSetupsResult.
    /// </summary>
    public class QueryForNozzlesInHeadsOfSetupsResult : CommonQueryResultBase
    {
        /// <summary>
        /// dc.Rows must not be null; an empty contract list leaves Rows empty but non-null, and N
        /// contract rows yield N proxy rows in the same order.
        /// </summary>
        internal QueryForNozzlesInHeadsOfSetupsResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInHeadsOfSetupsResult dc, Session session)
            : base(session)
        {
            Rows = new List<QueryForNozzlesInHeadsOfSetupsResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInHeadsOfSetupsResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNozzlesInHeadsOfSetupsResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForNozzlesInHeadsOfSetupsResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                // Any exception from Log() or from the append is swallowed, so the returned string
                // may be empty.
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
