/*
 * Declares the WCF operations shared by the configuration object services: reading and writing
 * name, comment, extension data and extension schema, reading the path, and editing the custom
 * attribute map and the predecessor and successor sets. Each operation picks its target object by
 * the integer id passed first. Each may join a transaction the caller flows in, and each can
 * report failure as a ConfigurationManagerFault. Every changing operation also takes the caller's
 * version number by reference, so the value the service writes back replaces the caller's copy.
 * The object type query is inherited from IPersistBase.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Service
{
    using System.ServiceModel;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

    /// <summary>
    /// Base service interface of configuration objects.
    /// </summary>
    [ServiceContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service")]
    public interface IIsa95Base : IPersistBase
    {
        #region Properties

        /// <summary>
        /// Exposed as an operation keyed by the object id rather than as a property, because
        /// OperationContract applies only to methods.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string get_Name(int nOID);


        /// <summary>
        /// nVersion travels both ways, so a caller that reuses one variable across calls carries
        /// the returned value forward into its next change.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void set_Name(int nOID, string strName, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string get_Comment(int nOID);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void set_Comment(int nOID, string strComment, ref int nVersion);


        /// <summary>
        /// Only a getter is declared for the path; this contract has no operation that sets it.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string get_Path(int nOID);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string get_ExtensionData(int nOID);


        /// <summary>
        /// The new value arrives in the parameter named strName, as it does in set_ExtensionSchema.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void set_ExtensionData(int nOID, string strName, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        string get_ExtensionSchema(int nOID);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void set_ExtensionSchema(int nOID, string strName, ref int nVersion);
        #endregion

        #region CustomAttributes

        /// <summary>
        /// Custom attributes are addressed by string key: CustomAttributesRemove takes only the
        /// key, and CustomAttributesClear takes only the object id.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void CustomAttributesAdd(int nOid, string key, string value, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void CustomAttributesRemove(int nOid, string key1, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void CustomAttributesClear(int nOid, ref int nVersion);
        #endregion

        #region Predecessors

        /// <summary>
        /// Add also carries the ObjectType of the linked object, while Remove identifies it by id
        /// alone.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void PredecessorsAdd(int nOid, int nPredecessorOid, ObjectType type, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void PredecessorsRemove(int nOid, int nRemoveOID, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void PredecessorsClear(int nOid, ref int nVersion);
        #endregion

        #region Successors

        /// <summary>
        /// These have the same shape as the predecessor operations but act on the successor set.
        /// </summary>
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SuccessorsAdd(int nOid, int nSuccessorOid, ObjectType type, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SuccessorsRemove(int nOid, int nRemoveOID, ref int nVersion);


        [TransactionFlow(TransactionFlowOption.Allowed)]
        [OperationContract]
        [FaultContract(typeof(ConfigurationManagerFault))]
        void SuccessorsClear(int nOid, ref int nVersion);
        #endregion
    }
}
