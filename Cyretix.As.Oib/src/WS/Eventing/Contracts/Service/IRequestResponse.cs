using System.ServiceModel;

using Cyretix.As.Oib.WS.Common.Faults;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Service
{
	#region Service
	// Defines a request-response service contract
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service")]
	public interface IRequestResponse : IRequestSessionChannel
	{
		/// <summary>
        /// Create and send a single event message
        /// </summary>
        /// <param name="message">The message.</param>
        [OperationContract(IsOneWay = false)]
        void RequestResponse(System.ServiceModel.Channels.Message message);
	}
	#endregion
}
