using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    /// <summary>
    /// Contract representing the external references.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IExternalReferences
    {
        #region Methods

        /// <summary>
        /// Add of an Isa95Base.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Adds an Isa95Base to an external references list.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the external references.</param>
        /// <param name="nIsa95BaseOid">Unique object id of the Isa95Base to add.</param>
        /// <param name="type">Type of the object to add.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void Isa95BaseAdd(int nOid, int nIsa95BaseOid, ObjectType type, ref int nVersion);

        /// <summary>
        /// Removes an Isa95Base.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Removes an Isa95Base from an external references list.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the external references.</param>
        /// <param name="nRemoveOID">Unique object id of the Isa95Base to remove.</param>
        /// <param name="type">Type of the object to remove.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void Isa95BaseRemove(int nOid, int nRemoveOID, ObjectType type, ref int nVersion);

        /// <summary>
        /// Clears the Isa95BaseSet entirely.
        /// </summary>
        /// <param name="nOid">Unique object id of the external references.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void Isa95BaseClear(int nOid, ref int nVersion);

        #endregion
    }
}
