using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    /// <summary>
    /// Contract representing an area.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface IArea : IIsa95Base, IPersistBase
    {
        #region Methods

        /// <summary>
        /// Add of a production line.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks if a production line may be added to the list.
        /// -OID equals 0: Exception
        /// Set client information not allowed.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the production line.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        /// <returns>New production line with the correct file system name.</returns>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaProductionLinesAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        ProductionLine ProductionLinesAdd(int nOid, ref int nVersion);

        /// <summary>
        /// Removes an item from a list (ProductionLine).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks, if an item can be removed from a list associated to the area.
        /// -Range index: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the production line.</param>
        /// <param name="nIndex">Index of the list item to be removed.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaProductionLinesRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesRemove(int nOid, int nIndex, ref int nVersion);

        /// <summary>
        /// Clears the ProductionLineList entirely.
        /// </summary>
        /// <param name="nOid">Unique object id of the production line.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaProductionLinesClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesClear(int nOid, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the production line.</param>
        /// <param name="nIndex1">Index of the first list item to be swapped.</param>
        /// <param name="nIndex2">Index of the second list item to be swapped.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaProductionLinesSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the production line.</param>
        /// <param name="nIndexFrom">Index of list item that should be moved.</param>
        /// <param name="nIndexTo">New index of the item.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaProductionLinesMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);

        /// <summary>
        /// Add of a WorkCell.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks if a WorkCell may be added to the list.
        /// -OID equals 0: Exception
        /// Set client information not allowed.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the WorkCell.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        /// <returns>New WorkCell with the correct file system name.</returns>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaWorkCellsAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        WorkCell WorkCellsAdd(int nOid, ref int nVersion);

        /// <summary>
        /// Removes an item from a list (WorkCell).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks, if an item can be removed from a list associated to the area.
        /// -Range index: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the WorkCell.</param>
        /// <param name="nIndex">Index of the list item to be removed.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaWorkCellsRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsRemove(int nOid, int nIndex, ref int nVersion);

        /// <summary>
        /// Clears the WorkCellList entirely.
        /// </summary>
        /// <param name="nOid">Unique object id of the WorkCell.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaWorkCellsClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsClear(int nOid, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the WorkCell.</param>
        /// <param name="nIndex1">Index of the first list item to be swapped.</param>
        /// <param name="nIndex2">Index of the second list item to be swapped.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaWorkCellsSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the WorkCell.</param>
        /// <param name="nIndexFrom">Index of list item that should be moved.</param>
        /// <param name="nIndexTo">New index of the item.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaWorkCellsMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);

        /// <summary>
        /// Add of a storage zone.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks if a storage zone may be added to the list.
        /// -OID equals 0: Exception
        /// Set client information not allowed.
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the storage zone.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        /// <returns>New storage zone with the correct file system name.</returns>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaStorageZonesAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        StorageZone StorageZonesAdd(int nOid, ref int nVersion);

        /// <summary>
        /// Removes an item from a list (SorageZone).
        /// </summary>
        /// <remarks>
        /// <para>
        /// Checks, if an item can be removed from a list associated to the area.
        /// -Range index: Exception
        /// </para>
        /// </remarks>
        /// <param name="nOid">Unique object id of the storage zone.</param>
        /// <param name="nIndex">Index of the list item to be removed.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaStorageZonesRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageZonesRemove(int nOid, int nIndex, ref int nVersion);

        /// <summary>
        /// Clears the StorageZoneList entirely.
        /// </summary>
        /// <param name="nOid">Unique object id of the storage zone.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaStorageZonesClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageZonesClear(int nOid, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the storage zone.</param>
        /// <param name="nIndex1">Index of the first list item to be swapped.</param>
        /// <param name="nIndex2">Index of the second list item to be swapped.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaStorageZonesSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageZonesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);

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
        /// <param name="nOid">Unique object id of the storage zone.</param>
        /// <param name="nIndexFrom">Index of list item that should be moved.</param>
        /// <param name="nIndexTo">New index of the item.</param>
        /// <param name="nVersion">Version of the object list for managing conflicts.</param>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IAreaStorageZonesMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageZonesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);

        #endregion
    }
}
