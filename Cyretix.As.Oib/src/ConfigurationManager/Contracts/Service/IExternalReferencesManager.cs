using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    /// <summary>
    /// Contract representing the manager of all external references.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IExternalReferencesManager
    {
        #region Methods

        /// <summary>
        /// Addition of external references for a client.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks if an external reference set may be added to the manager.
        /// -OID equals 0: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the manager(always 0).</param>
        /// <param name="key">Name of the client.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        /// <returns>Externals references of the client.</returns>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        ExternalReferences ReferencesOfClientAdd(int nOid, string key, ref int nVersion);

        /// <summary>
        /// Removes an external reference set from the manager.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks, if an entry(key, value) can be removed from the manager.
        /// -Key = NotFound: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the manager(always 0).</param>
        /// <param name="key1">Name of the client.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ReferencesOfClientRemove(int nOid, string key1, ref int nVersion);

        /// <summary>
        /// Clears the external reference sets of the manager.
        /// </summary>
        /// <param name="nOid">Unique object id of the manager(always 0).</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ReferencesOfClientClear(int nOid, ref int nVersion);

        #endregion
    }
}
