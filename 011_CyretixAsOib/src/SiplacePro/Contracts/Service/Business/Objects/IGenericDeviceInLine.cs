/*
 * Declares the session-bound service contract for a generic device placed in a line, addressed by
 * object, parent and server ids. Besides create, reload and association change, it links three
 * objects: the device, the input conveyor shuttle and the output conveyor shuttle. Each link has a
 * plain getter, an Ni getter, a setter and a Ref setter. Read-only operations return the device's
 * software version, type name, host name and IP address, and setters cover line orientation and
 * conveyor lane count. Every operation declares SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGenericDeviceInLine", SessionMode = SessionMode.Required)]
  public interface IGenericDeviceInLine
  {
    [OperationContract(Name = "Reload")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    GenericDeviceInLine Reload(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Obsolete only warns compiling callers. AssociationChanged_Int carries the same call with the
    /// id as a plain int.
    /// </summary>
    [OperationContract(Name = "AssociationChanged")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete]
    void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

    [OperationContract(Name = "Create")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    GenericDeviceInLine Create();

    [OperationContract(Name = "CreateWithInitialData")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    GenericDeviceInLine CreateWithInitialData(GenericDeviceInLine dcInitializeData);

    /// <summary>
    /// Same read as get_Device, but with the reference-preserving format attribute, so the two are
    /// told apart only by operation name.
    /// </summary>
    [OperationContract(Name = "get_DeviceNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    GenericLineDevice get_DeviceNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_Device")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    GenericLineDevice get_Device(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Takes a nullable id, so a client can send null as well as a value.
    /// </summary>
    [OperationContract(Name = "set_Device")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_Device(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_DeviceRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_DeviceRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    /// <summary>
    /// Returns a plain int, while set_DeviceRef accepts a nullable one.
    /// </summary>
    [OperationContract(Name = "get_DeviceRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_DeviceRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_InvertedOrientationInLine")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, Boolean value);

    /// <summary>
    /// Returns the species as a plain int, and no typed counterpart is declared in this contract.
    /// </summary>
    [OperationContract(Name = "get_DeviceInLineSpecies_Int")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

    /// <summary>
    /// Both shuttles follow the device's pattern: an Ni getter, a plain getter, a nullable setter
    /// and a nullable Ref setter.
    /// </summary>
    [OperationContract(Name = "get_InputShuttleNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_InputShuttle")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_InputShuttle")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_InputShuttle(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_InputShuttleRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_InputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    [OperationContract(Name = "get_OutputShuttleNi")]
    [ReferencePreservingDataContractFormat]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_OutputShuttle")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_OutputShuttle")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OutputShuttle(int nOid, int nParentId, int nServerId, int? value);

    [OperationContract(Name = "set_OutputShuttleRef")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

    /// <summary>
    /// The four device-information getters take only the id triple and return strings.
    /// </summary>
    [OperationContract(Name = "get_DeviceSoftwareVersion")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    String get_DeviceSoftwareVersion(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_DeviceTypeName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    String get_DeviceTypeName(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_DeviceHostName")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    String get_DeviceHostName(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "get_DeviceIPAddress")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    String get_DeviceIPAddress(int nOid, int nParentId, int nServerId);

    [OperationContract(Name = "set_ConveyorLaneCount")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

    /// <summary>
    /// Read per device through the same id triple, and the answer comes back as a bool.
    /// </summary>
    [OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);
  }
}
