using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Data;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Client;
using Cyretix.As.Oib.Common.Utilities;

// ReSharper disable CheckNamespace


namespace Cyretix.As.Oib.Common.Contracts.Service
{
    #region Service Contracts

    /// <summary>
    ///     Provides a checkalive method.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = Constants.NamespaceUriService)]
    public interface ICheckAlive
    {
        /// <summary>
        ///     Checks whether the service is alive.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CheckAlive();

        /// <summary>
        /// Checks whether the service is alive.
        /// </summary>
        /// <returns>Process Id of the process instance that is providing the service</returns>
        [OperationContract]
        int CheckAlive2();
    }

    /// <summary>
    ///     Provides a callback operation for checking if the peer instance is still alive
    /// </summary>
    [ServiceContract]
    public interface IClientStatus
    {
        /// <summary>
        ///     Checks whether the peer application instance is still alive or not
        /// </summary>
        [OperationContract(IsOneWay = true, Action = "*")]
        void IsAlive();
    }

    /// <summary>
    ///     Provides an InitializeWorkerProcess methods for the caller.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = Constants.NamespaceUriService)]
    public interface IInitializeWorkerProcess
    {
        /// <summary>
        ///     Method does the configurationmanager initialization and should be called after WCF connection setup
        /// </summary>
        [OperationContract]
        void InitializeWorkerProcess();

        /// <summary>
        ///     Unregisters call back and other resources
        /// </summary>
        [OperationContract]
        void UninitializeWorkerProcess();
    }

    /// <summary>
    ///     Contract for offering read-only access to OIB's security information
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IOIBSecurity
    {
        /// <summary>
        ///     Gets the security information of the OIB master
        /// </summary>
        /// <returns>The security information of the OIB master</returns>
        [OperationContract]
        List<SecurityInformation> GetSecurityInformation();
    }

    #endregion
}

namespace Cyretix.As.Oib.Common.Contracts.Faults
{
    /// <summary>
    ///     Generic parent for all OIB faults.
    /// </summary>
    public interface IOIBFault
    {
        /// <summary>
        ///     Gets or sets the err code.
        /// </summary>
        /// <value>The err code.</value>
        int ErrorCode { get; set; }

        /// <summary>
        ///     Gets or sets the extended message.
        /// </summary>
        /// <value>The extended message.</value>
        string ExtendedMessage { get; set; }
    }
}
