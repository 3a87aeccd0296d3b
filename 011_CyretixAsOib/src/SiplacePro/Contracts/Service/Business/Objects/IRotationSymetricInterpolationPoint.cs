/*
 * Exposes a session-bound WCF service for an interpolation point that holds a Length and a Radius
 * as doubles, each with a getter and a setter. CreateInitialized accepts an optional radius,
 * Create and CreateWithInitialData build the point in other ways, and Reload fetches it by nOid,
 * nParentId and nServerId. Every operation declares SiplaceProInterfaceFault.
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
  /// SessionMode.Required ties these calls to a session-capable binding.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotationSymetricInterpolationPoint", SessionMode = SessionMode.Required)]
  public interface IRotationSymetricInterpolationPoint
  {
    /// <summary>
    /// dRadius is nullable, so a caller may leave it null.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricInterpolationPoint CreateInitialized(double? dRadius);

    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricInterpolationPoint Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete; AssociationChanged_Int carries the same call with an int association id.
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
    RotationSymetricInterpolationPoint Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricInterpolationPoint CreateWithInitialData(RotationSymetricInterpolationPoint dcInitializeData);

    /// <summary>
    /// Length and Radius travel as double in both directions, and the contract states no unit for
    /// either.
    /// </summary>
    [OperationContract(Name = "get_Length")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_Length(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_Length")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Length(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "get_Radius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double get_Radius(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_Radius")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Radius(int nOid, int nParentId, int nServerId, double value);
  }
}
