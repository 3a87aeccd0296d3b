/*
 * Declares an empty internal class in this namespace, with no members.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Interfaces
{
    internal class NamespaceDoc
    {
    }
}
