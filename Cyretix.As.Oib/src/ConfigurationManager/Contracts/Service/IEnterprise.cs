using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    /// <summary>
    /// Contract representing an enterprise.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IEnterprise : IIsa95Base, IPersistBase
    {
        #region Methods

        /// <summary>
        /// Addition of a site.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks if a site may be added to the list.
        /// -OID equals 0: Exception
        /// Set client information not allowed.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the site.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        /// <returns>New site with correct file system name.</returns>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Site SitesAdd(int nOid, ref int nVersion);

        /// <summary>
        /// Removes an item from a list (Site).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks, if an item can be removed from a list associated to the enterprise.
        /// -Range index: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the site.</param>
        /// <param name="nIndex">Index of the list item to be removed.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SitesRemove(int nOid, int nIndex, ref int nVersion);

        /// <summary>
        /// Clears the SiteList entirely.
        /// </summary>
        /// <param name="nOid">Unique object id of the site.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SitesClear(int nOid, ref int nVersion);

        /// <summary>
        /// Swaps two items within a list.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Swaps the positions of two items within a list.
        /// -Range index1: Exception
        /// -Range index2: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the site.</param>
        /// <param name="nIndex1">Index of the first list item to be swapped.</param>
        /// <param name="nIndex2">Index of the second list item to be swapped.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SitesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);

        /// <summary>
        /// Moves an item within a list.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Moves on item within a list to a new location.
        /// -Range indexFrom: Exception
        /// -Range indexTo: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the site.</param>
        /// <param name="nIndexFrom">Index of list item that should be moved.</param>
        /// <param name="nIndexTo">New index of the item.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SitesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);

        #endregion
    }
}
