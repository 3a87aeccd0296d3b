/*
 * Extends the shared configuration object contract with operations on three ordered collections
 * held by a site: work cells, production lines and areas. Each collection gets the same five
 * operations (add, remove at index, clear, swap and move). Each operation is keyed by the site's
 * id and carries the caller's version by reference. The add operations take no element argument
 * and return the added element as a WorkCell, ProductionLine or Area data object.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Site service interface
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface ISite : IIsa95Base
    {
        #region WorkCells

        /// <summary>
        /// Every operation here has an explicit Name prefixed with ISite, which keeps its wire name
        /// apart from the WorkCells operations of IProductionLine and IWorkCell. Renaming one
        /// breaks clients bound to the existing name.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteWorkCellsAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        WorkCell WorkCellsAdd(int nOid, ref int nVersion);


        /// <summary>
        /// nIndex selects the element by its position in the site's work cell list.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteWorkCellsRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsRemove(int nOid, int nIndex, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteWorkCellsClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsClear(int nOid, ref int nVersion);


        /// <summary>
        /// Both indices refer to positions in the site's work cell list.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteWorkCellsSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        /// <summary>
        /// nIndexFrom is the element's current position and nIndexTo is its destination, whereas
        /// Swap exchanges two elements.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteWorkCellsMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion

        #region ProductionLines

        /// <summary>
        /// The ProductionLines operations mirror the work cell set, differing only in element type
        /// and wire name.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteProductionLinesAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        ProductionLine ProductionLinesAdd(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteProductionLinesRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesRemove(int nOid, int nIndex, ref int nVersion);


        /// <summary>
        /// Clear takes only the site id and the version, with no index.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteProductionLinesClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesClear(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteProductionLinesSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteProductionLinesMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void ProductionLinesMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion

        #region Areas

        /// <summary>
        /// Areas follow the same pattern, and AreasAdd returns an Area data object.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteAreasAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        Area AreasAdd(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteAreasRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void AreasRemove(int nOid, int nIndex, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteAreasClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void AreasClear(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteAreasSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void AreasSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "ISiteAreasMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void AreasMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion
    }
}
