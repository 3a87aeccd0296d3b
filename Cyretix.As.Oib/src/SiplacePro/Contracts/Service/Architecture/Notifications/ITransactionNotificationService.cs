/*
 * Declares a WCF contract with Enable, Disable, Start and Stop, plus the ChannelPing inherited
 * from IChannelPing. Start is the only one taking arguments: an endpoint address and a binding,
 * both as strings.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications
{
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding without session support.
    /// </summary>
    [ServiceContract(
                       SessionMode = SessionMode.Required,
                       Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Architecture/Notifications/ITransactionNotificationService"
                    )]
    public interface ITransactionNotificationService : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        [OperationContract]
        void Disable();

        [OperationContract]
        void Enable();

        [OperationContract]
        void Start(
                    string strEndpointAddress,
                    string strBinding
                  );

        [OperationContract]
        void Stop();
    }
}
