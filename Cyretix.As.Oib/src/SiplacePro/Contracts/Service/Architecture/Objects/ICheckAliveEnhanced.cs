/*
 * Declares a session-based WCF contract whose CheckAliveEnhanced operation takes a
 * CheckAliveRequest and returns a CheckAliveResponse, alongside the ChannelPing inherited from
 * IChannelPing.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects
{
    [ServiceContract(SessionMode = SessionMode.Required,
    Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service")]
    public interface ICheckAliveEnhanced : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        [OperationContract()]
        CheckAliveResponse CheckAliveEnhanced(CheckAliveRequest request);
    }
}
