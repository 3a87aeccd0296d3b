/*
 * Converts a contract-side result of the nozzles-in-nozzle-changers-of-setups query into a
 * session-bound proxy that holds a list of rows. Each row carries a nozzle type identity, a setup
 * identity and a fixed-nozzle flag. The constructor builds the list once, and ToString renders it
 * for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommonQueries;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    /// <summary>
    /// Class QueryForNozzlesInNozzleChangersOfSetupsResult.
    /// </summary>
    public class QueryForNozzlesInNozzleChangersOfSetupsResult : CommonQueryResultBase
    {
        internal QueryForNozzlesInNozzleChangersOfSetupsResult(Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInNozzleChangersOfSetupsResult dc, Session session)
            : base(session)
        {
            // The list is created before the loop, so Rows is non-null after construction even
            // when dc.Rows is empty; a null dc.Rows makes the foreach throw.
            Rows = new List<QueryForNozzlesInNozzleChangersOfSetupsResultRow>();
            foreach (Contracts.Data.Architecture.Objects.CommonQueries.QueryForNozzlesInNozzleChangersOfSetupsResultRow item in dc.Rows)
            {
                Rows.Add(new QueryForNozzlesInNozzleChangersOfSetupsResultRow(item, SessionInstance));
            }
        }
        #region public
        /// <summary>
        /// Gets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public List<QueryForNozzlesInNozzleChangersOfSetupsResultRow> Rows { get; }
        /// <summary>
        /// Returns a string that represents the current instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("Rows: '{0}',", Rows.Log());
            }
            catch
            {

            }
            // Because the catch above is empty, a failure in Log() still returns normally, with
            // whatever text was appended.
            return builder.ToString();
        }
        #endregion
    }
}
