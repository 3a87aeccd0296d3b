// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// <summary>
	/// placeholder
	/// </summary>
	class NamespaceDoc
	{
		/// <summary>
		/// Empty constructor; the type only carries namespace documentation.
		/// </summary>
		public NamespaceDoc()
		{
		}
	}
}
