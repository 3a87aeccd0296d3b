/*
 * Declares the WCF service contract a client uses to create, reload and edit one placement offset
 * record on the server: its angle and its X and Y offsets. After creation, a record is addressed
 * by the triple of object id, parent id and server id. Every operation that takes these ids comes
 * in an obsolete int-id form and a long-id form. The setters return nothing, so a client that
 * needs the stored record afterwards reads it back with Reload or Reload_Long.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the host or channel opens, any binding that
    /// cannot carry a session; all calls through one proxy then share that session. The contract
    /// also takes in the operations declared on IChannelPing.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IPlacementOffset")]
    public interface IPlacementOffset : IChannelPing
    {
        /// <summary>
        /// Each operation names SiplaceProInterfaceFault as its declared fault, so server errors
        /// reach the client as a typed FaultException rather than a generic one.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="AssociationChanged")]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is given, so the wire name is the C# method name and renaming the method changes
        /// what clients bind to. Unlike AssociationChanged above, the association arrives as a
        /// plain int rather than an AssociationId.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the three ids are widened to long here; the association value stays an int.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no input and returns the new record as a PlacementOffset data contract;
        /// CreateWithInitialData below seeds the new record from a caller-supplied instance
        /// instead.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="Create")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset Create();
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset dcInitializeData);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Reload and Reload_Long have distinct wire names, so old int-id clients and new long-id
        /// clients reach separate operations even though both get a PlacementOffset back.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="Reload_Long")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementOffset Reload_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_Angle")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_Angle_Long")]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_OffsetX")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_OffsetY")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Each explicit Name is the wire name, so changing one breaks existing clients even if the
        /// C# method keeps its name; every setter here takes its value as a double.
        /// </summary>
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [OperationContract(Name="set_OffsetY_Long")]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
