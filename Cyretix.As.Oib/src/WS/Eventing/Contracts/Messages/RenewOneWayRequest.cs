using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	/// <summary>
	/// Renew Request.
	/// </summary>
	/// 
	/// <remarks>
	/// This request contains the information needed by a publisher node to renew a subscription. In the Identifier header,
	/// this request contains the unique identification number of the subscirption. In the body of the message,
	/// it contains the new expiration time for the subscription.</remarks>
	[MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
	public class RenewOneWayRequest : RenewRequest
	{
		public RenewOneWayRequest() { }
	}
}
