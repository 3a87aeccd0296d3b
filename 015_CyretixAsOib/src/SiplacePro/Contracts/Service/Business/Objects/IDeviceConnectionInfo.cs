/*
 * Defines a sessionful WCF service contract for DeviceConnectionInfo objects: creating them,
 * reloading one by its object, parent and server ids, reporting association changes, and setting
 * LastConnect, LineControlServerIdent and MachineID. The contract has no getters, so current
 * values reach a client only through the objects that Reload, Reload_Long and the create calls
 * return. Most operations on an existing object come as an obsolete int-id overload and a long-id
 * overload. Every operation may fail with a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Containers;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDeviceConnectionInfo" , SessionMode=SessionMode.Required)]
public interface IDeviceConnectionInfo : IChannelPing
    {

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DeviceConnectionInfo Reload(int nOid, int nParentId, int nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload_Long")]
 DeviceConnectionInfo Reload_Long(long nOid, long nParentId, long nServerId);

 /// <summary>
 /// This overload is marked obsolete without a message, and its AssociationId argument has no
 /// long-id counterpart; the _Int variants below carry the association as an int.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="AssociationChanged")]
[System.Obsolete()]
void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract]
void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Create")]
 DeviceConnectionInfo Create();

 /// <summary>
 /// CreateWithInitialData sends a whole DeviceConnectionInfo as starting data, while Create takes
 /// nothing. Both return the created object.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateWithInitialData")]
 DeviceConnectionInfo CreateWithInitialData(DeviceConnectionInfo dcInitializeData);

 /// <summary>
 /// The data contract serializer writes a DateTime together with its Kind. As a result, a Local
 /// value and a Utc value that show the same clock time are different values on the wire.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LastConnect")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_LastConnect(int nOid, int nParentId, int nServerId, System.DateTime value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LastConnect_Long")]
void set_LastConnect_Long(long nOid, long nParentId, long nServerId, System.DateTime value);

 /// <summary>
 /// The contract places no limit on the string. Both null and empty text serialize and reach the
 /// service.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LineControlServerIdent")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_LineControlServerIdent(int nOid, int nParentId, int nServerId, string value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_LineControlServerIdent_Long")]
void set_LineControlServerIdent_Long(long nOid, long nParentId, long nServerId, string value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MachineID")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_MachineID(int nOid, int nParentId, int nServerId, string value);

 /// <summary>
 /// The long overload takes the same three ids widened to long. It is a separate wire operation
 /// with its own Name, so int-id and long-id clients can coexist.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MachineID_Long")]
void set_MachineID_Long(long nOid, long nParentId, long nServerId, string value);

    }
}
