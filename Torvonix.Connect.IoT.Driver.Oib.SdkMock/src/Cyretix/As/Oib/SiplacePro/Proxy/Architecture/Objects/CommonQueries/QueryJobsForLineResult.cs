/*
 * Result of the jobs-for-line query: the queried line plus one row per job.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryJobsForLineResult : CommonQueryResultBase
    {
        public Identity LineIdentity { get; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<QueryJobsForLineResultRow> Rows { get; set; }
    }
}
