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
    /// Offers methods for pickup reject rate handling manipulation.
    /// </summary>
    /// <remarks>
    /// This object is actively maintained in the server (hence: changes on the server are passed to the client instance).
    /// </remarks>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPickupRejectRateHandling")]
    public interface IPickupRejectRateHandling : IChannelPing
    {
        /// <summary>
        /// Reloads all data of the specific PickupRejectRateHandling object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PickupRejectRateHandling Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reloads all data of the specific PickupRejectRateHandling object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupRejectRateHandling Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Notifies the channel that an association to another object has been changed.
        /// </summary>
        /// <remarks>Use the new overloaded method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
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
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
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
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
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
        /// <remarks>
        /// This object is actively maintained in the server (hence: changes on the server are passed to the client instance).
        /// </remarks>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupRejectRateHandling Create();

        /// <summary>
        /// Create a new PickupRejectRateHandling object with initial data.
        /// Used to preset data values before inserting the new object.
        /// </summary>
        /// <param name="dcInitializeData">Reference to data contract object containing the new object initialization data.</param>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PickupRejectRateHandling CreateWithInitialData(PickupRejectRateHandling dcInitializeData);

        /* Data elements of object 'PickupRejectRateHandling' */

        /// <summary>
        /// Sets a value for the specified 'Enabled' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Set true to initiate an automatic line stop if rate errors are too high. Set false to deactivate.</param>
        [OperationContract(Name = "set_Enabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Enabled(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets a value for the specified 'Enabled' property.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Set true to initiate an automatic line stop if rate errors are too high. Set false to deactivate.</param>
        [OperationContract(Name = "set_Enabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Enabled_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Sets a value for the specified 'PickupCountReferenceQuantity' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Determines the reference number of pickups for calculating the pickup rejection rate.</param>
        [OperationContract(Name = "set_PickupCountReferenceQuantity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PickupCountReferenceQuantity(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'PickupCountReferenceQuantity' property.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Determines the reference number of pickups for calculating the pickup rejection rate.</param>
        [OperationContract(Name = "set_PickupCountReferenceQuantity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PickupCountReferenceQuantity_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'WarningThreshold' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Limit for the pickup rejection rate at which a warning is to be given (during production on the online graphical user interface).</param>
        [OperationContract(Name = "set_WarningThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarningThreshold(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'WarningThreshold' property.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Limit for the pickup rejection rate at which a warning is to be given (during production on the online graphical user interface).</param>
        [OperationContract(Name = "set_WarningThreshold_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarningThreshold_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'ErrorThreshold' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Limit for the rejection rate at which an automatic line stop and error message - with maintenance prompt - occurs. Parameterize this threshold at a higher value than the warning threshold.</param>
        [OperationContract(Name = "set_ErrorThreshold")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ErrorThreshold(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'ErrorThreshold' property.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Limit for the rejection rate at which an automatic line stop and error message - with maintenance prompt - occurs. Parameterize this threshold at a higher value than the warning threshold.</param>
        [OperationContract(Name = "set_ErrorThreshold_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ErrorThreshold_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'ConfirmRejectRateErrorByLineOperator' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Set true to demand a manual error acknowledgment by line operator (e.g. at terminal). When an error occurred the machine remains in the error state until the printed board order has been cleared. Set false not to handle pickup rejection rate as a distinct error cause; the automatic board clearing by the line controller deletes the error status.</param>
        [OperationContract(Name = "set_ConfirmRejectRateErrorByLineOperator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConfirmRejectRateErrorByLineOperator(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets a value for the specified 'ConfirmRejectRateErrorByLineOperator' property.
        /// </summary>
        /// <param name="nOid">The unique PickupRejectRateHandling id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Set true to demand a manual error acknowledgment by line operator (e.g. at terminal). When an error occurred the machine remains in the error state until the printed board order has been cleared. Set false not to handle pickup rejection rate as a distinct error cause; the automatic board clearing by the line controller deletes the error status.</param>
        [OperationContract(Name = "set_ConfirmRejectRateErrorByLineOperator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConfirmRejectRateErrorByLineOperator_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
