using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Offers methods for pickup location manipulation.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPickupLocation")]
    public interface IPickupLocation : IChannelPing
    {
        /// <summary>
        /// Method for creating new initialized objects.
        /// </summary>
        /// <param name="dOffsetX">Offset to nozzle tip in nozzle local X-direction.</param>
        /// <param name="dOffsetY">Offset to nozzle tip in nozzle local Y-direction.</param>
        /// <param name="dOffsetZ">Offset to nozzle tip in nozzle local Z-direction.</param>
        /// <returns>Object containing the created entity.</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupLocation CreateInitialized(double? dOffsetX, double? dOffsetY, double? dOffsetZ);

        /// <summary>
        /// Reloads all data of the specific PickupLocation object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PickupLocation Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reloads all data of the specific PickupLocation object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupLocation Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Notifies the channel that an association to another object has been changed.
        /// </summary>
        /// <remarks>Use the new overloaded method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="aid">The unique association ID to another object.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Notifies the channel that an association to another object has been changed.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="aid">The unique association ID to another object.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Notifies the channel that an association to another object has been changed.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="aid">The unique association ID to another object.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Method for creating new default objects.
        /// </summary>
        /// <returns>Object containing the created default entity.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupLocation Create();

        /// <summary>
        /// Create a new PickupLocation object with initial data.
        /// Used to preset data values before inserting the new object.
        /// </summary>
        /// <param name="dcInitializeData">Reference to data contract object containing the new object initialization data.</param>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupLocation CreateWithInitialData(PickupLocation dcInitializeData);

        /* Data elements of mutable entity 'PickupLocation' */

        /// <summary>
        /// Sets a value for the specified 'OffsetX' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local X-direction.</param>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets a value for the specified 'OffsetX' property.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local X-direction.</param>
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets a value for the specified 'OffsetY' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local Y-direction.</param>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets a value for the specified 'OffsetY' property.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local Y-direction.</param>
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets a value for the specified 'OffsetZ' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local Z-direction.</param>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets a value for the specified 'OffsetZ' property.
        /// </summary>
        /// <param name="nOid">The unique PickupLocation id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Offset to nozzle tip in nozzle local Z-direction.</param>
        [OperationContract(Name = "set_OffsetZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
