using System.ServiceModel;

namespace Cyretix.As.Oib.Common.Contracts.Service
{
    /// <summary>
    /// Initializes and uninitializes the worker process
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = Constants.NamespaceUriService)]
    public interface IInitializeWorkerProcess
    {
        /// <summary>
        /// Initialize the process
        /// </summary>
        [OperationContract]
        void InitializeWorkerProcess();

        /// <summary>
        /// Uninitialize the process
        /// </summary>
        [OperationContract]
        void UninitializeWorkerProcess();
    }
}
