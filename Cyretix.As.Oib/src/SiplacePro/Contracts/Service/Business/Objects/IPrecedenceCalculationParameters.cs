/*
 * Declares a session-bound WCF service contract for reading, creating and modifying
 * PrecedenceCalculationParameters objects on a remote server. Apart from Create and
 * CreateWithInitialData, each operation addresses one object by the triple of OID, parent id and
 * server id. Most operations come as a pair: an obsolete int-id form and a `_Long` form that takes
 * long ids. Only the MicroM properties have getters. The setters come in double and int (MicroM)
 * flavours. Every operation declares SiplaceProInterfaceFault, so clients receive server-side
 * errors as typed faults.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the channel
  /// or host opens. Calls from one client proxy therefore share a server-side session. The
  /// IChannelPing base adds its operations to this same contract.
  /// </summary>
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrecedenceCalculationParameters", SessionMode = SessionMode.Required)]
  public interface IPrecedenceCalculationParameters : IChannelPing
  {
    /// <summary>
    /// Returns the current PrecedenceCalculationParameters data object for the given OID, parent
    /// and server ids. Because the ids are int, objects whose ids exceed the int range cannot be
    /// reached through this form.
    /// </summary>
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    PrecedenceCalculationParameters Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Long-id form of Reload. It is exposed under its own operation name because WCF requires
    /// every operation name in a contract to be unique.
    /// </summary>
    [OperationContract(Name = "Reload_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrecedenceCalculationParameters Reload_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// The bare Obsolete attribute gives callers a compiler warning with no guidance text. The
    /// other AssociationChanged forms pass the association as a plain int instead of an
    /// AssociationId.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    /// <summary>
    /// This operation has no Name set, so WCF uses the method name AssociationChanged_Int as the
    /// wire name. Like the other void operations here, it is request-reply rather than one-way, so
    /// the caller waits for completion and can receive a SiplaceProInterfaceFault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    /// <summary>
    /// This is the only AssociationChanged form that is not marked obsolete. It combines long ids
    /// with an int association value.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

    /// <summary>
    /// Takes no id triple, since no existing object is addressed. Callers receive the resulting
    /// data object as the return value.
    /// </summary>
    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrecedenceCalculationParameters Create();

    /// <summary>
    /// Like Create, but the caller passes a populated PrecedenceCalculationParameters that is sent
    /// to the service as dcInitializeData. The returned object is a separate deserialized instance,
    /// so later changes to the argument are not seen by the service.
    /// </summary>
    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    PrecedenceCalculationParameters CreateWithInitialData(PrecedenceCalculationParameters dcInitializeData);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceX")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceX(int nOid, int nParentId, int nServerId, double value);

    /// <summary>
    /// Preferred long-id counterpart of the setter above. The same int/long pairing repeats for the
    /// Y distance and the two height properties that follow.
    /// </summary>
    [OperationContract(Name = "set_CriticalNeighborMaxDistanceX_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceX_Long(long nOid, long nParentId, long nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceY")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceY(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceY_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceY_Long(long nOid, long nParentId, long nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborToleranceHeightDeviation")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborToleranceHeightDeviation(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborToleranceHeightDeviation_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborToleranceHeightDeviation_Long(long nOid, long nParentId, long nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborTolerableHeightDifference")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborTolerableHeightDifference(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_CriticalNeighborTolerableHeightDifference_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborTolerableHeightDifference_Long(long nOid, long nParentId, long nServerId, double value);

    /// <summary>
    /// Getters are declared only for the MicroM properties, and they return int. Reading a double
    /// value back requires Reload_Long, which returns the whole object.
    /// </summary>
    [OperationContract(Name = "get_CriticalNeighborMaxDistanceXMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborMaxDistanceXMicroM(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_CriticalNeighborMaxDistanceXMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_CriticalNeighborMaxDistanceXMicroM_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Int-valued setter paired with the MicroM getter above. A value read with get_..._MicroM can
    /// be written back unchanged through this operation.
    /// </summary>
    [OperationContract(Name = "set_CriticalNeighborMaxDistanceXMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceXMicroM(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceXMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceXMicroM_Long(long nOid, long nParentId, long nServerId, int value);

    [OperationContract(Name = "get_CriticalNeighborMaxDistanceYMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborMaxDistanceYMicroM(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_CriticalNeighborMaxDistanceYMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_CriticalNeighborMaxDistanceYMicroM_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceYMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborMaxDistanceYMicroM(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_CriticalNeighborMaxDistanceYMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborMaxDistanceYMicroM_Long(long nOid, long nParentId, long nServerId, int value);

    [OperationContract(Name = "get_CriticalNeighborToleranceHeightDeviationMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborToleranceHeightDeviationMicroM(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_CriticalNeighborToleranceHeightDeviationMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_CriticalNeighborToleranceHeightDeviationMicroM_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "set_CriticalNeighborToleranceHeightDeviationMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborToleranceHeightDeviationMicroM(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_CriticalNeighborToleranceHeightDeviationMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborToleranceHeightDeviationMicroM_Long(long nOid, long nParentId, long nServerId, int value);

    [OperationContract(Name = "get_CriticalNeighborTolerableHeightDifferenceMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_CriticalNeighborTolerableHeightDifferenceMicroM(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_CriticalNeighborTolerableHeightDifferenceMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_CriticalNeighborTolerableHeightDifferenceMicroM_Long(long nOid, long nParentId, long nServerId);

    [OperationContract(Name = "set_CriticalNeighborTolerableHeightDifferenceMicroM")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void set_CriticalNeighborTolerableHeightDifferenceMicroM(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Last operation of the contract. It is the long-id setter for the int MicroM tolerable height
    /// difference, and it mirrors the getter declared just above it.
    /// </summary>
    [OperationContract(Name = "set_CriticalNeighborTolerableHeightDifferenceMicroM_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CriticalNeighborTolerableHeightDifferenceMicroM_Long(long nOid, long nParentId, long nServerId, int value);
  }
}
