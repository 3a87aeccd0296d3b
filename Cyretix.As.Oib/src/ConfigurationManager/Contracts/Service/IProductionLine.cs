/*
 * Extends the shared configuration object contract with operations that edit a production line's
 * ordered work cell collection: add, remove by index, clear, swap two positions, and move an
 * element from one position to another. Each operation takes the line's id first and the caller's
 * version by reference.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// ProductionLineService interface
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IProductionLine : IIsa95Base
    {
        #region Operation Contracts

        /// <summary>
        /// Takes no work cell argument and returns a WorkCell, so the added element comes from the
        /// service. The explicit Name gives this operation a wire name distinct from the same-named
        /// methods in ISite and IWorkCell; changing it breaks clients bound to that name.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IProductionLineWorkCellsAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        WorkCell WorkCellsAdd(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IProductionLineWorkCellsRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsRemove(int nOid, int nIndex, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IProductionLineWorkCellsClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsClear(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IProductionLineWorkCellsSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IProductionLineWorkCellsMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion
    }
}
