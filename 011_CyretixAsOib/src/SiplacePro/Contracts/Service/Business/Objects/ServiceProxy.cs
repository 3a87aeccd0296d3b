/*
 * Declares two WCF service contracts, each requiring a session, for working with receptacle
 * objects remotely. Every operation on an existing object takes the same three integers, nOid,
 * nParentId and nServerId, and any operation may fail with a SiplaceProInterfaceFault.
 * IReceptacleMatrix creates objects in three ways and returns a ReceptacleMatrix data contract
 * from each. It also reloads one, and reads or writes its separation distance and its row and
 * column counts. IReceptacleNC only reads an offset.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the binding serving this contract must support sessions, or WCF
    /// rejects it when the service or channel opens.
    /// </summary>
    [ServiceContractAttribute(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleMatrix")]
    public interface IReceptacleMatrix
    {

        /// <summary>
        /// Takes no arguments. The caller gets back the object's state as a ReceptacleMatrix data
        /// contract and uses the identifiers inside it for later calls.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ReceptacleMatrix CreateInitialized();

        /// <summary>
        /// Fetches the object's current state again as a new ReceptacleMatrix, rather than changing
        /// the one the caller already holds.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ReceptacleMatrix Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Marked Obsolete, so callers that use it get a compiler warning. It takes an
        /// AssociationId, while AssociationChanged_Int below takes the same value as a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Has no explicit Name, so its operation name on the wire is the method name itself.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ReceptacleMatrix Create();

        /// <summary>
        /// The supplied ReceptacleMatrix is serialized and sent to the server. The returned
        /// instance may differ from it.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ReceptacleMatrix CreateWithInitialData(ReceptacleMatrix dcInitializeData);

        /// <summary>
        /// WCF carries both out values back in the reply message, so X and Y arrive together in one
        /// round trip.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSeparationDistance(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);

        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetSeparationDistance(int nOid, int nParentId, int nServerId, double dX, double dY);

        /// <summary>
        /// Returns both dimensions in one call, where get_Rows followed by get_Columns would take
        /// two calls.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetMatrixSize(int nOid, int nParentId, int nServerId, out int plRows, out int plColumns);

        /// <summary>
        /// Sets both dimensions in one call, so no moment exists where only one of them has
        /// changed.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetMatrixSize(int nOid, int nParentId, int nServerId, int lRows, int lColumns);

        /// <summary>
        /// This per-axis accessor and the ones that follow each cost a separate round trip.
        /// </summary>
        [OperationContract(Name="get_SeparationDistanceX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeparationDistanceX(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_SeparationDistanceX")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeparationDistanceX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name="get_SeparationDistanceY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_SeparationDistanceY(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_SeparationDistanceY")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SeparationDistanceY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Only a getter is declared for this value, so it cannot be set through this contract.
        /// </summary>
        [OperationContract(Name="get_NumberOfReceptacles")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_NumberOfReceptacles(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_Rows")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Rows(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Rows")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rows(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="get_Columns")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Columns(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Columns")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Columns(int nOid, int nParentId, int nServerId, int value);
    }

    /// <summary>
    /// A separate contract with its own namespace, addressed with the same three identifiers as
    /// IReceptacleMatrix.
    /// </summary>
    [ServiceContractAttribute(SessionMode = SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IReceptacleNC")]
    public interface IReceptacleNC
    {
        /// <summary>
        /// Returns the X and Y parts of the offset together as out parameters.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
    }
}
