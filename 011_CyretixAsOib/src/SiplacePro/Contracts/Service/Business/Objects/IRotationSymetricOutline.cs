/*
 * Exposes a session-bound WCF service for a rotation-symmetric outline built from an indexed list
 * of interpolation points. Besides creation, Reload and association notices, it offers queries for
 * the minimum and maximum length and for the radius at a given length. List operations add,
 * remove, clear, swap and move points. Every per-object call names the outline by nOid, nParentId
 * and nServerId, and every operation declares SiplaceProInterfaceFault.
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
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotationSymetricOutline", SessionMode = SessionMode.Required)]
  public interface IRotationSymetricOutline
  {
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricOutline CreateInitialized();

    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricOutline Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete; use AssociationChanged_Int, which takes the association id as an int.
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
    RotationSymetricOutline Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RotationSymetricOutline CreateWithInitialData(RotationSymetricOutline dcInitializeData);

    /// <summary>
    /// These four queries have no Name in their OperationContract, so each is published under its
    /// method name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double GetMinLength(int nOid, int nParentId, int nServerId);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double GetMaxLength(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// GetRadius takes only a length, while GetOutlineRadius also takes an angle.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double GetRadius(int nOid, int nParentId, int nServerId, double dLength);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    double GetOutlineRadius(int nOid, int nParentId, int nServerId, double dLength, double dAngle);

    /// <summary>
    /// The added point is passed as a nullable int rather than as a data contract.
    /// </summary>
    [OperationContract(Name = "InterpolationPointsAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void InterpolationPointsAdd(int nOid, int nParentId, int nServerId, int? value);

    /// <summary>
    /// Remove goes by the position nIndex, while Swap and Move below take pairs of keys.
    /// </summary>
    [OperationContract(Name = "InterpolationPointsRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void InterpolationPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);

    [OperationContract(Name = "InterpolationPointsClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void InterpolationPointsClear(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "InterpolationPointsSwap")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void InterpolationPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

    [OperationContract(Name = "InterpolationPointsMove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void InterpolationPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
  }
}
