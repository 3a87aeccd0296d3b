/*
 * Defines a sessionful WCF service contract for DIPFPlacementOffset objects: creating them,
 * reloading them, reporting association changes and writing their OffsetX and OffsetY values. An
 * existing object is addressed on each call by three ids (object, parent, server). Most such
 * operations come as an obsolete int-id overload and a long-id overload that callers should use.
 * Every operation declares SiplaceProInterfaceFault, and the contract also includes the operations
 * it inherits from IChannelPing.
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

    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot keep a session, so both host
    /// and client must be configured with a session-capable binding.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDIPFPlacementOffset" , SessionMode=SessionMode.Required)]
public interface IDIPFPlacementOffset : IChannelPing
    {

 /// <summary>
 /// Declaring the fault contract lets the service return SiplaceProInterfaceFault as typed detail,
 /// which the client receives as FaultException&lt;SiplaceProInterfaceFault&gt; rather than as a
 /// generic fault.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DIPFPlacementOffset Reload(int nOid, int nParentId, int nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload_Long")]
 DIPFPlacementOffset Reload_Long(long nOid, long nParentId, long nServerId);

 /// <summary>
 /// This overload has no message on its obsolete mark and no long-id twin that takes an
 /// AssociationId; AssociationChanged_Int_Long passes the association as a plain int instead.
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

 /// <summary>
 /// Neither create operation takes ids, and both return the new object.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Create")]
 DIPFPlacementOffset Create();

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateWithInitialData")]
 DIPFPlacementOffset CreateWithInitialData(DIPFPlacementOffset dcInitializeData);

 /// <summary>
 /// IsOneWay is not set, so a void setter is still request-reply: the caller waits until the
 /// service finishes and receives any fault it raises.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_OffsetX")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_OffsetX_Long")]
void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_OffsetY")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_OffsetY_Long")]
void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

    }
}
