/*
 * Declares a session-bound WCF service contract for GlueMaterialParameters data objects. It lets a
 * client reload one object, notify it of an association change, or create a new one either empty
 * or seeded from a supplied instance. Existing objects are addressed by the nOid, nParentId and
 * nServerId triple, and every operation declares SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.Common.Localisation;
  using Cyretix.As.Oib.Common.Localisation.Stl;
  using Cyretix.As.Oib.Common.ServiceModel.Attributes;
  using global::System.ServiceModel;
  using global::System.ServiceModel.Description;

  /// <summary>
  /// SessionMode.Required makes WCF reject any binding that cannot carry a session, so clients must
  /// use a session-capable binding.
  /// </summary>
  [ServiceContract (
    SessionMode=SessionMode.Required,
    Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGlueMaterialParameters")]
  public interface IGlueMaterialParameters
  {
  #region IGlueMaterialParameters impl

    [OperationContract(Name=
      "Reload"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters Reload(
      int nOid,
      int nParentId,
      int nServerId);
    
    /// <summary>
    /// Obsolete only raises compiler warnings for C# callers, and the operation stays published on
    /// the wire. AssociationChanged_Int below makes the same call with the association id sent as a
    /// plain Int32 instead of AssociationId.
    /// </summary>
    [OperationContract(Name=
      "AssociationChanged"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [global::System.Obsolete]
    void AssociationChanged(
      int nOid,
      int nParentId,
      int nServerId,
      global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
    
    [OperationContract(Name=
      "AssociationChanged_Int"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void AssociationChanged_Int(
      int nOid,
      int nParentId,
      int nServerId,
      int aid);
    
    [OperationContract(Name=
      "Create"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters Create();
    
    /// <summary>
    /// Create takes no arguments, while this variant sends a full GlueMaterialParameters as the
    /// starting data.
    /// </summary>
    [OperationContract(Name=
      "CreateWithInitialData"
      )
    ]
    [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters CreateWithInitialData(
      global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters dcInitializeData);
    
  #endregion
  }
}
