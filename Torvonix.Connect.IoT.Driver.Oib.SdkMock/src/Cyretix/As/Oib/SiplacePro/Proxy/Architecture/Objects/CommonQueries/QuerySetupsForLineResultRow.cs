/*
 * One row of the setups-for-line result, carrying a single setup identity.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class QuerySetupsForLineResultRow : CommonQueryResultBase
    {
        public Identity SetupIdentity { get; set; }
    }
}
