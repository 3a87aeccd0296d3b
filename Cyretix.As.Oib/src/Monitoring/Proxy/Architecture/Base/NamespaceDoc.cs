/*
 * Declares an empty internal class in this namespace, with no members.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base
{
    internal class NamespaceDoc
    {
    }
}
