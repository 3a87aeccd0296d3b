using System.Linq;
using System.ServiceModel;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist
{
    /// <summary>
    /// The operator-assist source that the handler hosts and registers: the line side asks it
    /// whether the driver is reachable, which assists it has active, and tells it which assist the
    /// operator handled.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class OperatorAssistSource : IOperatorAssistSource
    {
        private readonly OperatorAssistHandler m_Handler;

        public OperatorAssistSource(OperatorAssistHandler handler)
        {
            m_Handler = handler;
        }

        public CheckConnectionStateResponse CheckConnectionState(CheckConnectionStateRequest request)
        {
            return new CheckConnectionStateResponse();
        }

        public GetAllOperatorAssistsResponse GetAllOperatorAssists(GetAllOperatorAssistsRequest request)
        {
            return new GetAllOperatorAssistsResponse { OperatorAssists = m_Handler.ActiveAssists.Values.ToList().Select(a => a.Assist).ToArray() };
        }

        /// <summary>
        /// A handled assist is no longer active, so its time to live is not watched any more.
        /// </summary>
        public HandleAssistResponse HandleAssist(HandleAssistRequest request)
        {
            m_Handler.ActiveAssists.Remove(request.AssistGuid);
            return new HandleAssistResponse();
        }
    }
}
