/*
 * Exposes a session-bound WCF service for one recipe element, addressed on every per-object call
 * by the triple nOid, nParentId and nServerId. Create, CreateInitialized and CreateWithInitialData
 * return a RecipeElement data contract, and Reload fetches one again by its triple. The get_ and
 * set_ pairs read or write single properties, including the element's links to a Recipe and a
 * Setup. Each operation declares SiplaceProInterfaceFault, so failures reach clients as that typed
 * fault. Obsolete enum-typed operations sit beside _Int twins that carry the same kind of value as
 * a plain int.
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
  /// SessionMode.Required makes WCF refuse to open this contract on a binding that cannot keep a
  /// session, so clients need a session-capable binding.
  /// </summary>
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRecipeElement", SessionMode = SessionMode.Required)]
  public interface IRecipeElement
  {
    /// <summary>
    /// Both creation arguments are nullable, so a caller may send null for the recipe id or the
    /// priority.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeElement CreateInitialized(int objRecipe, int? nPriority);

    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeElement Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Marked Obsolete, so callers compile with a warning; AssociationChanged_Int below takes the
    /// association as an int instead of an AssociationId.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    /// <summary>
    /// With no Name given, the wire operation name is the method name itself, which keeps it
    /// distinct from AssociationChanged.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeElement Create();

    /// <summary>
    /// WCF needs unique operation names within one contract, so this overload of Create is
    /// published as CreateOverloadedConstructor.
    /// </summary>
    [OperationContract(Name = "CreateOverloadedConstructor")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeElement Create(int? initObj);

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    RecipeElement CreateWithInitialData(RecipeElement dcInitializeData);

    /// <summary>
    /// Differs from get_Recipe only by ReferencePreservingDataContractFormat, an attribute from the
    /// Common service-model library that the plain getter lacks.
    /// </summary>
    [OperationContract(Name = "get_RecipeNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_Recipe")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Recipe get_Recipe(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// set_Recipe and set_RecipeRef take nullable ids, while get_RecipeRef returns a plain int, so
    /// the getter can never hand back null.
    /// </summary>
    [OperationContract(Name = "set_Recipe")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Recipe(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_RecipeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_RecipeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name = "get_RecipeRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_RecipeRef(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Priority has a setter here but no getter operation in this contract.
    /// </summary>
    [OperationContract(Name = "set_Priority")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Priority(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "get_Quantity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_Quantity(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_Quantity")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Quantity(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// The _Int pair moves the conveyor lane as a plain int, while the obsolete pair below uses
    /// ConveyorLaneType.
    /// </summary>
    [OperationContract(Name = "get_ConveyorLane_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_ConveyorLane_Int(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_ConveyorLane_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ConveyorLane_Int(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "get_ConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    ConveyorLaneType get_ConveyorLane(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_ConveyorLane")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void set_ConveyorLane(int nOid, int nParentId, int nServerId, ConveyorLaneType value);

    /// <summary>
    /// Same split as the recipe link: the Ni getter adds ReferencePreservingDataContractFormat, and
    /// set_SetupRef takes a nullable nCouplerOid while get_SetupRef returns a plain int.
    /// </summary>
    [OperationContract(Name = "get_SetupNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Setup get_SetupNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_Setup")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Setup get_Setup(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_Setup")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Setup(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_SetupRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_SetupRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name = "get_SetupRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_SetupRef(int nOid, int nParentId, int nServerId);
  }
}
