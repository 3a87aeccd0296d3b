/*
 * Declares a notification contract that requires a sessionful binding, so Start and Stop calls
 * made over one channel share a session. Start receives an endpoint address and a binding as
 * strings, and the contract inherits ICheckAlive.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Notifications
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Contracts.Service;

    /// <summary>
    /// Summary description for ITransactionNotificationService.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface ITransactionNotificationService : ICheckAlive
    {
        [OperationContract]
        void Start(string strEndpointAddress, string strBinding);


        [OperationContract]
        void Stop();
    }
}
