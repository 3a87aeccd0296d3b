/*
 * Exposes a session-bound WCF service for a reject feeder division. It offers creation through
 * Create or CreateWithInitialData, reloading by the nOid, nParentId and nServerId triple,
 * association notifications, and two int setters. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  /// <summary>
  /// SessionMode.Required ties these calls to a binding that supports sessions.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRejectFeederDivision", SessionMode = SessionMode.Required)]
  public interface IRejectFeederDivision
  {
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RejectFeederDivision Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete twin of AssociationChanged_Int, taking an AssociationId where the twin takes an
    /// int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RejectFeederDivision Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RejectFeederDivision CreateWithInitialData(RejectFeederDivision dcInitializeData);

    /// <summary>
    /// ComponentCapacity and WaitingTime are plain ints with setters only; this contract offers no
    /// getters for them.
    /// </summary>
    [OperationContract(Name = "set_ComponentCapacity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ComponentCapacity(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_WaitingTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_WaitingTime(int nOid, int nParentId, int nServerId, int value);
  }
}
