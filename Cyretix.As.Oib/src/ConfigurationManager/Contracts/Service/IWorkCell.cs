/*
 * Extends the shared configuration object contract with operations that edit the work cells nested
 * in a work cell: add, remove at index, clear, swap and move. Each is keyed by the outer work
 * cell's id and passes the version by reference.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Summary description for IWorkCell.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IWorkCell : IIsa95Base
    {
        #region Operation Contracts

        /// <summary>
        /// Unlike the ones in ISite and IProductionLine, these operations keep default wire names
        /// such as WorkCellsAdd, because no Name is set.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        WorkCell WorkCellsAdd(int nOid, ref int nVersion);


        /// <summary>
        /// nIndex is a position in the nested work cell list.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsRemove(int nOid, int nIndex, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsClear(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void WorkCellsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion
    }
}
