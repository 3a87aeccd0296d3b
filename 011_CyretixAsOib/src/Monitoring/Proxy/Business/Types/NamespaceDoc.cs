/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
	internal class NamespaceDoc
	{
	}
}
