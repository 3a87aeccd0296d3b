using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>This interface offers a WCF service contract for the attributes and methods of type DeviceConnectionInfo</summary>
    [ServiceContractAttribute(Namespace = "http://www.oib-services.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDeviceConnectionInfo", SessionMode = SessionMode.Required)]
    public interface IDeviceConnectionInfo : IChannelPing
    {
        /// <summary>Get all data to build a DeviceConnectionInfo object.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Reload"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DeviceConnectionInfo Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Get all data to build a DeviceConnectionInfo object.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Reload_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DeviceConnectionInfo Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "AssociationChanged"),
Obsolete
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute,
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>AssociationChanged signal from server</summary>
        /// <param name="nOid">ID identifying the association</param>
        /// <param name="nParentId">ID of parent component</param>
        /// <param name="nServerId">ID of the AS2000Server instance</param>
        /// <param name="aid">Association ID</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>Create a new DeviceConnectionInfo which is not yet saved in the database. Saving it in the database requires a method AssociationInsert or ObjectSave.</summary>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "Create")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DeviceConnectionInfo Create();

        /// <summary>Create a new DeviceConnectionInfo which is not yet saved in the database. Saving it in the database requires a method AssociationInsert or ObjectSave. Initial data will be set by using a data contract.</summary>
        /// <param name="dcInitializeData">Data contract to initialize the new object.</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "CreateWithInitialData")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        DeviceConnectionInfo CreateWithInitialData(DeviceConnectionInfo dcInitializeData);

        /// <summary>Set the data of the attribute LastConnect.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_LastConnect"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_LastConnect(int nOid, int nParentId, int nServerId, DateTime value);

        /// <summary>Set the data of the attribute LastConnect.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_LastConnect_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_LastConnect_Long(long nOid, long nParentId, long nServerId, DateTime value);

        /// <summary>Set the data of the attribute LineControlServerIdent.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_LineControlServerIdent"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_LineControlServerIdent(int nOid, int nParentId, int nServerId, string value);

        /// <summary>Set the data of the attribute LineControlServerIdent.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_LineControlServerIdent_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_LineControlServerIdent_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>Set the data of the attribute MachineID.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_MachineID"),
Obsolete("Please use the new overloaded method which uses OID of type long.")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_MachineID(int nOid, int nParentId, int nServerId, string value);

        /// <summary>Set the data of the attribute MachineID.</summary>
        /// <param name="nOid">Object ID</param>
        /// <param name="nParentId">Parent object ID</param>
        /// <param name="nServerId">ID of AS2000Server instance</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault"></exception>
        [
OperationContractAttribute(Name = "set_MachineID_Long")
        ]
        [
FaultContractAttribute(typeof(SiplaceProInterfaceFault))
        ]
        void set_MachineID_Long(long nOid, long nParentId, long nServerId, string value);

    }
}
