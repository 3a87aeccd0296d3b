/*
 * Declares the root service contract for persisted objects: a single operation that returns the
 * ObjectType of the object with the given id, may run inside a transaction the caller flows in,
 * and can fault with ConfigurationManagerFault.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Base service interface of persisted objects.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IPersistBase
    {
        #region Operation Contracts

        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        ObjectType get_ObjectType(int nOID);
        #endregion
    }
}
