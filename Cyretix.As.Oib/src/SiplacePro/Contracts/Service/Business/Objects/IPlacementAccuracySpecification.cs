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
    /// Offers methods for placement accuracy specification manipulation.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementAccuracySpecification")]
    public interface IPlacementAccuracySpecification : IChannelPing
    {
        /// <summary>
        /// Reloads all data of the specific PlacementAccuracySpecification object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PlacementAccuracySpecification Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reloads all data of the specific PlacementAccuracySpecification object from server.
        /// The client data is overwritten with the server value.
        /// </summary>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementAccuracySpecification Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Notifies the channel that an association to another object has been changed.
        /// </summary>
        /// <remarks>Use the new overloaded method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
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
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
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
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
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
        PlacementAccuracySpecification Create();

        /// <summary>
        /// Create a new PlacementAccuracySpecification object with initial data.
        /// Used to preset data values before inserting the new object.
        /// </summary>
        /// <param name="dcInitializeData">Reference to data contract object containing the new object initialization data.</param>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementAccuracySpecification CreateWithInitialData(PlacementAccuracySpecification dcInitializeData);

        /* Data elements of mutable entity 'PlacementAccuracySpecification' */

        /// <summary>
        /// Sets a value for the specified 'PositionAccuracy' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Positional accuracy in µm, that is accuracy over large case rotations up to 180°. This allows machines of different generations or configurations to be compared in terms of their accuracy.</param>
        [OperationContract(Name = "set_PositionAccuracy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PositionAccuracy(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'PositionAccuracy' property.
        /// </summary>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Positional accuracy in µm, that is accuracy over large case rotations up to 180°. This allows machines of different generations or configurations to be compared in terms of their accuracy.</param>
        [OperationContract(Name = "set_PositionAccuracy_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionAccuracy_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'StandardDeviation' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Standard deviation of one placement pass over 360° in µm for all placements.</param>
        [OperationContract(Name = "set_StandardDeviation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StandardDeviation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'StandardDeviation' property.
        /// </summary>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Standard deviation of one placement pass over 360° in µm for all placements.</param>
        [OperationContract(Name = "set_StandardDeviation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StandardDeviation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'RequiredPrecisionClass' property.
        /// </summary>
        /// <remarks>Use the new method which uses OID of type long. Compatibility helper method only.</remarks>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Determines the precision class required for the job. The chosen setting affects determines which component package types are allowed for use in the preproduction stage or the MRP.</param>
        [OperationContract(Name = "set_RequiredPrecisionClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RequiredPrecisionClass_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets a value for the specified 'RequiredPrecisionClass' property.
        /// </summary>
        /// <param name="nOid">The unique PlacementAccuracySpecification id.</param>
        /// <param name="nParentId">The compound id of parent objects.</param>
        /// <param name="nServerId">The server id of the channel used.</param>
        /// <param name="value">Determines the precision class required for the job. The chosen setting affects determines which component package types are allowed for use in the preproduction stage or the MRP.</param>
        [OperationContract(Name = "set_RequiredPrecisionClass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RequiredPrecisionClass_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
