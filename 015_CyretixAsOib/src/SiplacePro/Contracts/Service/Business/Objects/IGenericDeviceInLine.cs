/*
 * Declares the session-based service contract for one generic device placed in a line. It reloads
 * or creates that object and reads or changes its referenced device and its input and output
 * conveyor shuttles. It also covers several device details and line settings. Every operation
 * declares SiplaceProInterfaceFault as its typed fault. Each existing object is addressed by its
 * own, its parent's and a server's identifier. Nearly every operation has an obsolete int form and
 * a _Long form, each with its own wire name.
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
    /// The namespace string forms part of every default action name, so clients must use the same
    /// value. SessionMode.Required makes a binding without session support fail when the service
    /// starts.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGenericDeviceInLine", SessionMode = SessionMode.Required)]
    public interface IGenericDeviceInLine : IChannelPing
    {
        /// <summary>
        /// Returns a GenericDeviceInLine data object for the three identifiers. The long form
        /// exists because identifiers above int.MaxValue, for example 3,000,000,000, cannot be
        /// given here.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericDeviceInLine Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericDeviceInLine Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message, and takes the association as AssociationId rather than an
        /// int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name given, the wire operation name is AssociationChanged_Int itself. The
        /// association is a plain int even in the long form below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no identifiers. A caller must use the returned object's identifiers for the other
        /// operations.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericDeviceInLine Create();

        /// <summary>
        /// Takes a complete GenericDeviceInLine data object as initial values.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericDeviceInLine CreateWithInitialData(GenericDeviceInLine dcInitializeData);

        /// <summary>
        /// The device reference has four operations: two getters that return a GenericLineDevice
        /// object, a setter and a setter by reference. There is also a getter that returns only the
        /// referenced identifier. The Ni getter is a separate wire operation from get_Device.
        /// </summary>
        [OperationContract(Name = "get_DeviceNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice get_DeviceNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Device")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        GenericLineDevice get_Device(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The new device is passed as a nullable identifier, not as a GenericLineDevice object, so
        /// null is accepted by the contract.
        /// </summary>
        [OperationContract(Name = "set_Device")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Device(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Takes a nullable identifier named nCouplerOid, next to set_Device, which also takes a
        /// nullable identifier.
        /// </summary>
        [OperationContract(Name = "set_DeviceRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Returns a plain int, while both setters accept a nullable value.
        /// </summary>
        [OperationContract(Name = "get_DeviceRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The _Long forms of the device operations widen both the three identifiers and the value
        /// identifiers. get_DeviceRef_Long accordingly returns long.
        /// </summary>
        [OperationContract(Name = "get_DeviceNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice get_DeviceNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Device_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        GenericLineDevice get_Device_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_Device_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Device_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_DeviceRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeviceRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        [OperationContract(Name = "get_DeviceRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_DeviceRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The contract has only setters for the inverted orientation flag and the conveyor lane
        /// count, and no getters.
        /// </summary>
        [OperationContract(Name = "set_InvertedOrientationInLine")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InvertedOrientationInLine(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_InvertedOrientationInLine_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InvertedOrientationInLine_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Returns an int in both forms; only the identifiers widen in the _Long form.
        /// </summary>
        [OperationContract(Name = "get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceInLineSpecies_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The input shuttle follows the same pattern as the device, with getters returning
        /// ConveyorShuttleOption. Unlike the device, it has no getter returning only the reference
        /// identifier.
        /// </summary>
        [OperationContract(Name = "get_InputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The shuttle is given as a nullable identifier; a caller who needs the identifier back
        /// must take it from the returned ConveyorShuttleOption.
        /// </summary>
        [OperationContract(Name = "set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_InputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// These _Long forms widen the identifiers and the nullable value together.
        /// </summary>
        [OperationContract(Name = "get_InputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttleNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_InputShuttle_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_InputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_InputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// The output shuttle mirrors the input shuttle operation for operation. A change to one
        /// pair usually needs the same change in the other.
        /// </summary>
        [OperationContract(Name = "get_OutputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, int? value);

        [OperationContract(Name = "set_OutputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "get_OutputShuttleNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttleNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ConveyorShuttleOption get_OutputShuttle_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_OutputShuttle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_OutputShuttleRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// The software version, type name, host name and IP address are returned as plain strings
        /// and have no setters in this contract.
        /// </summary>
        [OperationContract(Name = "get_DeviceSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceSoftwareVersion(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DeviceSoftwareVersion_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_DeviceTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceTypeName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceTypeName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DeviceTypeName_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_DeviceHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceHostName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceHostName_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DeviceHostName_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The address comes back as a string, so the contract itself does not check its format.
        /// </summary>
        [OperationContract(Name = "get_DeviceIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DeviceIPAddress(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_DeviceIPAddress_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DeviceIPAddress_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The lane count stays an int in the long form; the contract places no range on it.
        /// </summary>
        [OperationContract(Name = "set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_ConveyorLaneCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Read-only flag returned as bool, with no setter in this contract.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Last _Long pair. Like the others, it widens only the three identifiers.
        /// </summary>
        [OperationContract(Name = "get_SupportsTheHermesStandardWhispering_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering_Long(long nOid, long nParentId, long nServerId);
    }
}
