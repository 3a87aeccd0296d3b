/*
 * Defines a sessionful WCF service contract for DipAreaAdjustableDepth objects: creating them,
 * reloading them, sending association-change notices, and reading and writing the integer
 * MinFluxThickness and MaxFluxThickness values. Each thickness has both a get and a set operation,
 * each in an obsolete int-id form and a long-id form, and all of them address the object by its
 * object, parent and server ids. The two thickness values are written by separate calls, so the
 * contract itself neither orders them nor checks that the minimum stays at or below the maximum.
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
    /// Because SessionMode.Required is set, WCF refuses to open this contract over a binding that
    /// cannot keep a session.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipAreaAdjustableDepth" , SessionMode=SessionMode.Required)]
public interface IDipAreaAdjustableDepth : IChannelPing
    {

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 DipAreaAdjustableDepth Reload(int nOid, int nParentId, int nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="Reload_Long")]
 DipAreaAdjustableDepth Reload_Long(long nOid, long nParentId, long nServerId);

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
 DipAreaAdjustableDepth Create();

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="CreateWithInitialData")]
 DipAreaAdjustableDepth CreateWithInitialData(DipAreaAdjustableDepth dcInitializeData);

 /// <summary>
 /// Each get is a full round trip to the service that returns one stored value. Reading both
 /// thicknesses therefore takes two calls, whereas Reload_Long returns the whole object in one.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="get_MinFluxThickness")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 int get_MinFluxThickness(int nOid, int nParentId, int nServerId);

 /// <summary>
 /// A set sends only the new value. A DipAreaAdjustableDepth that a client received earlier from
 /// Reload is a deserialized copy and does not change until the client reloads it.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MinFluxThickness")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_MinFluxThickness(int nOid, int nParentId, int nServerId, int value);

 /// <summary>
 /// The long-id getter and setter are distinct wire operations named get_MinFluxThickness_Long and
 /// set_MinFluxThickness_Long, separate from the obsolete int-id pair above.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="get_MinFluxThickness_Long")]
 int get_MinFluxThickness_Long(long nOid, long nParentId, long nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MinFluxThickness_Long")]
void set_MinFluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

 /// <summary>
 /// The max operations mirror the min operations. Beyond the general SiplaceProInterfaceFault, no
 /// fault is declared for a maximum set below the minimum.
 /// </summary>
 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="get_MaxFluxThickness")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
 int get_MaxFluxThickness(int nOid, int nParentId, int nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MaxFluxThickness")]
[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
void set_MaxFluxThickness(int nOid, int nParentId, int nServerId, int value);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="get_MaxFluxThickness_Long")]
 int get_MaxFluxThickness_Long(long nOid, long nParentId, long nServerId);

 [FaultContract(typeof(SiplaceProInterfaceFault))]
[OperationContract(Name="set_MaxFluxThickness_Long")]
void set_MaxFluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

    }
}
