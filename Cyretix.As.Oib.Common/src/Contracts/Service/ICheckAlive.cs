using System.ServiceModel;

namespace Cyretix.As.Oib.Common.Contracts.Service
{
    /// <summary>
    /// Tests if the client is there
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = Constants.NamespaceUriService)]
    public interface ICheckAlive
    {
        /// <summary>
        /// One-way, so the caller learns only that the message was sent, not that it was handled.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CheckAlive();

        /// <summary>
        /// Request-reply variant. A completed call shows that the peer actually answered.
        /// </summary>
        [OperationContract]
        int CheckAlive2();
    }
}
