using System.ServiceModel;
using System.ServiceModel.Channels;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture
{
	#region NamespaceDoc's
	/// <summary> Namespace documentation</summary>
	/// <remarks>This class is used for documenatation only</remarks>
	/// <threadsafety static="true" instance="false" />
	internal class NamespaceDoc
	{
	}
	#endregion
}
