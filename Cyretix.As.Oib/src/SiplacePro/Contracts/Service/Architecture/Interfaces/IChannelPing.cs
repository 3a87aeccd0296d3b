/*
 * Defines a one-operation WCF contract, ChannelPing, which the other service contracts here
 * inherit.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces
{
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Interfaces")]
    public interface IChannelPing
    {
        [OperationContract]
        void ChannelPing();
    }
}
