using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	/// <summary>
	/// Message details
	/// </summary>
	[MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
	public class FireSubscriptionResponse
	{
	}
}
