using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// This contract wraps CYRETIX.AS.OIB.SiplacePro.ElectricalEntityCapacitorPolarized
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business" +
                    "/Objects/IElectricalEntityCapacitorPolarized")]
    public interface IElectricalEntityCapacitorPolarized : IChannelPing
    {
        /// <summary>
        /// Methods is used to set the property RatedVoltage
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property RatedVoltage.</param>
        [OperationContract(Name = "set_RatedVoltage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This was removed in SIPLACE Pro 16.0.")]
        void set_RatedVoltage(Int32 nOid, Int32 nParentId, Int32 nServerId, int? value);

        /// <summary>
        /// Methods is used to set the property RatedVoltage
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property RatedVoltage.</param>
        [OperationContract(Name = "set_RatedVoltage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RatedVoltage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, long? value);

        /// <summary>
        /// Reload contents of ElectricalEntityCapacitorPolarized .
        /// </summary>
        /// <param name="nOid">Entity identifier</param>
        /// <param name="nParentId">Parent identifier</param>
        /// <param name="nServerId">Server identifier</param>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ElectricalEntityCapacitorPolarized Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Reload contents of ElectricalEntityCapacitorPolarized .
        /// </summary>
        /// <param name="nOid">Entity identifier</param>
        /// <param name="nParentId">Parent identifier</param>
        /// <param name="nServerId">Server identifier</param>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ElectricalEntityCapacitorPolarized Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Notify channel of a change in an association
        /// </summary>
        /// <param name="nOid">OID of the element within the association.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="aid">Identifier of the association to be changed.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);


        /// <summary>
        /// Notify channel of change in association
        /// </summary>
        /// <param name="nOid">OID of the element within the associated list.</param>
        /// <param name="nParentId">Identifier of the parent identity</param>
        /// <param name="nServerId">ID of the server that owns the entity</param>
        /// <param name="aid">
        /// Association, which is to be changed. Note: only composition and self associations
        /// are supported
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);


        /// <summary>
        /// Notify channel of change in association
        /// </summary>
        /// <param name="nOid">OID of the element within the associated list.</param>
        /// <param name="nParentId">Identifier of the parent identity</param>
        /// <param name="nServerId">ID of the server that owns the entity</param>
        /// <param name="aid">
        /// Association, which is to be changed. Note: only composition and self associations
        /// are supported
        /// </param>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);
        /// <summary>
        /// Reset the ElectricalEntityCapacitorPolarized ; create a new uninitialized entity on the server,
        /// replacing the entity that currently exists.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ElectricalEntityCapacitorPolarized Create();
        /// <summary>
        /// Create a new uninitialized entity on the server, replacing the entity that
        /// currently exists. With initial content, which is passed asparameter dcInitializeData.
        /// </summary>
        /// <param name="dcInitializeData">Entity</param>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ElectricalEntityCapacitorPolarized CreateWithInitialData(ElectricalEntityCapacitorPolarized dcInitializeData);

        /// <summary>
        /// Methods is used to set the property CheckPolarity
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property CheckPolarity.</param>
        [OperationContract(Name = "set_CheckPolarity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckPolarity(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Methods is used to set the property CheckPolarity
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property CheckPolarity.</param>
        [OperationContract(Name = "set_CheckPolarity_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CheckPolarity_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// Methods is used to set the property UseCustomMeasuringFrequency
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property UseCustomMeasuringFrequency.</param>
        [OperationContract(Name = "set_UseCustomMeasuringFrequency")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringFrequency(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Methods is used to set the property UseCustomMeasuringFrequency
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property UseCustomMeasuringFrequency.</param>
        [OperationContract(Name = "set_UseCustomMeasuringFrequency_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringFrequency_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// Methods is used to set the property UseCustomMeasuringVoltage
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property UseCustomMeasuringVoltage.</param>
        [OperationContract(Name = "set_UseCustomMeasuringVoltage")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringVoltage(Int32 nOid, Int32 nParentId, Int32 nServerId, bool value);

        /// <summary>
        /// Methods is used to set the property UseCustomMeasuringVoltage
        /// </summary>
        /// <param name="nOid">OID; specifies the attribute identified by the instance of the collection in the instance is to be looked up.</param>
        /// <param name="nParentId">Identifier of parent entity</param>
        /// <param name="nServerId">Id of server that contains this entity</param>
        /// <param name="value">New Value of property UseCustomMeasuringVoltage.</param>
        [OperationContract(Name = "set_UseCustomMeasuringVoltage_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringVoltage_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);
    }
}
