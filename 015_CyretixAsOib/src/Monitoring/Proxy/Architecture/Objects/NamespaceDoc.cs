using System.Security.Principal;
using System.ServiceModel;

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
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
