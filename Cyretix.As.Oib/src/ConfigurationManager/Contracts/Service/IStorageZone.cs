/*
 * Extends the shared configuration object contract with operations that edit a storage zone's
 * ordered list of storage units: add, remove at index, clear, swap and move. Each takes the zone's
 * id first and the caller's version by reference, and StorageUnitsAdd returns the added element as
 * a StorageUnit data object.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Summary description for IStorageZone.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IStorageZone : IIsa95Base
    {
        #region Operation Contracts

        /// <summary>
        /// Operation names carry an IStorageZone prefix on the wire, and clients bound to these
        /// names break if they change.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IStorageZoneStorageUnitsAdd")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        StorageUnit StorageUnitsAdd(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IStorageZoneStorageUnitsRemove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageUnitsRemove(int nOid, int nIndex, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IStorageZoneStorageUnitsClear")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageUnitsClear(int nOid, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IStorageZoneStorageUnitsSwap")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageUnitsSwap(int nOid, int nIndex1, int nIndex2, ref int nVersion);


        /// <summary>
        /// nIndexFrom is where the unit sits now and nIndexTo is where it ends up.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract(Name = "IStorageZoneStorageUnitsMove")]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void StorageUnitsMove(int nOid, int nIndexFrom, int nIndexTo, ref int nVersion);
        #endregion
    }
}
