/*
 * Exposes a session-bound WCF service for a recipe's production information, addressed per call by
 * nOid, nParentId and nServerId. Objects are made with Create or CreateWithInitialData and fetched
 * again with Reload. The other property operations are setters only, with no matching getters in
 * this contract. Every operation declares SiplaceProInterfaceFault as its typed fault.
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
  /// SessionMode.Required means the contract only opens over a binding that supports sessions.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRecipeProductionInfo", SessionMode = SessionMode.Required)]
  public interface IRecipeProductionInfo
  {
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeProductionInfo Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete in favour of AssociationChanged_Int, which passes the association as an int and is
    /// published under its own method name.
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
    RecipeProductionInfo Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeProductionInfo CreateWithInitialData(RecipeProductionInfo dcInitializeData);

    /// <summary>
    /// The last-optimized time can be sent in two forms: as a double timestamp here, or as a
    /// System.DateTime through set_LastOptimizedDateTime.
    /// </summary>
    [OperationContract(Name = "set_LastOptimizedTimeStamp")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastOptimizedTimeStamp(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_LastOptimizedDateTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastOptimizedDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);

    [OperationContract(Name = "set_DownloadDateTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DownloadDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);

    /// <summary>
    /// The teach mode goes over the wire as an int; this contract has no enum-typed twin for it.
    /// </summary>
    [OperationContract(Name = "set_LastDownloadTeachMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastDownloadTeachMode_Int(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Like the optimized time, the printer integrity check time has both a double setter and a
    /// DateTime setter.
    /// </summary>
    [OperationContract(Name = "set_LastPrinterIntegrityCheckTimeStamp")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastPrinterIntegrityCheckTimeStamp(int nOid, int nParentId, int nServerId, double value);

    [OperationContract(Name = "set_LastPrinterIntegrityCheckDateTime")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_LastPrinterIntegrityCheckDateTime(int nOid, int nParentId, int nServerId, System.DateTime value);
  }
}
