/*
 * One row of the jobs-for-line result, carrying a single job identity.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QueryJobsForLineResultRow : CommonQueryResultBase
    {
        public Identity JobIdentity { get; set; }
    }
}
