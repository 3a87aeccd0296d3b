/*
 * Common base of the query result and row types, holding an internal read-only session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries
{
    public class CommonQueryResultBase
    {
        internal Session SessionInstance { get; }
    }
}
