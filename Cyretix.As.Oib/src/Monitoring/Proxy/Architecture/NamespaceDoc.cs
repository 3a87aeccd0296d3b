namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture
{
	/// <summary>
	/// Documents the Namespace
	/// </summary>
	class NamespaceDoc
	{
	}
}
