/*
 * Exposes a session-bound WCF service for an SPI placing area, addressed per call by nOid,
 * nParentId and nServerId. It sets the placement mode and a custom placement range limit. It also
 * maintains a keyed collection, ConveyorLaneVacuumToolSetup, edited through add, remove and clear.
 * Every operation declares SiplaceProInterfaceFault as its typed fault.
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
  [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISPIPlacingArea", SessionMode = SessionMode.Required)]
  public interface ISPIPlacingArea
  {
    /// <summary>
    /// Obsolete as a whole because it takes the enum PlacementAreaPlacementMode; the mode can also
    /// be written as an int through set_PlacementMode_Int.
    /// </summary>
    [OperationContract(Name = "CreateInitialized")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    SPIPlacingArea CreateInitialized(PlacementAreaPlacementMode? objPlacementMode);

    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SPIPlacingArea Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete twin of AssociationChanged_Int.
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
    SPIPlacingArea Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    SPIPlacingArea CreateWithInitialData(SPIPlacingArea dcInitializeData);

    /// <summary>
    /// The _Int setter carries the placement mode as a plain int, while the obsolete
    /// set_PlacementMode below takes PlacementAreaPlacementMode.
    /// </summary>
    [OperationContract(Name = "set_PlacementMode_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_PlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

    [OperationContract(Name = "set_PlacementMode")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete()]
    void set_PlacementMode(int nOid, int nParentId, int nServerId, PlacementAreaPlacementMode value);

    /// <summary>
    /// The limit is nullable, so a caller can send null as well as a number.
    /// </summary>
    [OperationContract(Name = "set_CustomPlacementRangeLimit")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_CustomPlacementRangeLimit(int nOid, int nParentId, int nServerId, int? value);

    /// <summary>
    /// Entries are keyed by the int key1 and hold a nullable int value1; Remove needs only the key,
    /// and Clear takes no key.
    /// </summary>
    [OperationContract(Name = "ConveyorLaneVacuumToolSetupAdd")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ConveyorLaneVacuumToolSetupAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

    [OperationContract(Name = "ConveyorLaneVacuumToolSetupRemove")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ConveyorLaneVacuumToolSetupRemove(int nOid, int nParentId, int nServerId, int key1);

    [OperationContract(Name = "ConveyorLaneVacuumToolSetupClear")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void ConveyorLaneVacuumToolSetupClear(int nOid, int nParentId, int nServerId);
  }
}
