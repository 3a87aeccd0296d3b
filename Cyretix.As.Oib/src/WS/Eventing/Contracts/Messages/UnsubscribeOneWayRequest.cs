using System.ServiceModel;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	/// <summary>
	/// Oneway unsubscribe request message.
	/// </summary>
	/// <remarks>The subscribe request message is sent by a subscriber node to issue an unsubscription with another node's event service.</remarks>
	[MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
	public class UnsubscribeOneWayRequest : UnsubscribeRequest
	{
		/// <summary>
		/// Adds no members. Only the wrapper namespace differs from UnsubscribeRequest.
		/// </summary>
		public UnsubscribeOneWayRequest()
		{
		}
	}
}
