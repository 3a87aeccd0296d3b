namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    using System;
    using System.ServiceModel;

    #endregion

    /// <summary>
    ///     A WCF service interface for the <see cref="FeederInventoryData"/> Business Object.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFeederInventoryData", SessionMode = SessionMode.Required)]
    public interface IFeederInventoryData : IChannelPing
    {
        #region Other Methods

        /// <summary>Creates a new instance of the business object with a handle to a server object.</summary>
        /// <param name="nQuantity">Quantity of parts available in this feeder.</param>
        /// <param name="objFeederType">Default feeder type inserted when first creating a feeder inventory
        /// data object.</param>
        /// <param name="bUseAsAlternativeFeederType">Flag to indicate if this feeder type should be used as alternative feeder in production.
        /// In the current implementation this flag is not used as the decisions whether a specific feeder type
        /// should be used as an alternative one was moved to the siplace.
        /// If running SiplacPro product for Windows 2000, the default value FALSE should be applied,
        /// because the GUI does not offer an checkbox for this flag.</param>
        /// <returns>
        /// This access method returns a <see cref="FeederInventoryData"/> business object with a server handle.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "CreateInitialized")]
        FeederInventoryData CreateInitialized(int? nQuantity, int objFeederType, bool? bUseAsAlternativeFeederType);

        /// <summary>
        ///     Reloads the whole data set of the business object from the server.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <returns>
        /// This access method returns a <see cref="FeederInventoryData"/> Business Object.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "Reload")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FeederInventoryData Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Reloads the whole data set of the business object from the server.</summary>
        /// <param name="nOid">The OID of the entity being reloaded.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server to which the entity belongs.</param>
        /// <returns>
        /// This access method returns a <see cref="FeederInventoryData"/> Business Object.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "Reload_Long")]
        FeederInventoryData Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     This method is called by the AssociationChanged trigger.
        ///     The implementation of this method should trigger the related methods to update the relevant
        ///     fields in the business object
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="aid">Specify the relation that has changed.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "AssociationChanged")]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        ///     This method is called by the AssociationChanged trigger.
        ///     The implementation of this method should trigger the related methods to update the relevant
        ///     fields in the business object
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="aid">Specify the relation that has changed.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        ///     This method is called by the AssociationChanged trigger.
        ///     The implementation of this method should trigger the related methods to update the relevant
        ///     fields in the business object
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <param name="aid">Specify the relation that has changed.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>Creates a new instance of the business object with a handle to a server object.</summary>
        /// <returns>
        /// This access method returns a <see cref="FeederInventoryData"/> business object with a server handle.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "Create")]
        FeederInventoryData Create();

        /// <summary>Creates a new instance of the business object with a handle to a server object.</summary>
        /// <param name="dcInitializeData">
        ///     The data contract containing the properties to initialize the entity object.
        /// </param>
        /// <returns>This access method returns a entity object with a server handle.</returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "CreateWithInitialData")]
        FeederInventoryData CreateWithInitialData(FeederInventoryData dcInitializeData);

        /// <summary>
        ///     Gets the name of the group that occurs first in the group path.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="nGroupId">The nGroupId</param>
        /// <returns>
        ///     This sensor returns the name of the group which has the specified group id.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string ToGroupName(int nOid, int nParentId, int nServerId, int nGroupId);

        /// <summary>
        ///     Gets the name of the group that occurs first in the group path.
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <param name="nGroupId">The nGroupId</param>
        /// <returns>
        ///     This sensor returns the name of the group which has the specified group id.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract]
        string ToGroupName_Long(long nOid, long nParentId, long nServerId, int nGroupId);

        /// <summary>
        ///     Set the Quantity of parts available in this feeder.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="value">The value of type <see cref="int" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Quantity")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Quantity(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Set the Quantity of parts available in this feeder.
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <param name="value">The value of type <see cref="int" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_Quantity_Long")]
        void set_Quantity_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Set the Default feeder type inserted when first creating a feeder inventory data object.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="value">The value of type <see cref="Nullable{int}" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_FeederType")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FeederType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        ///     Set the Default feeder type inserted when first creating a feeder inventory data object.
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <param name="value">The value of type <see cref="Nullable{long}" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_FeederType_Long")]
        void set_FeederType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        ///     Set the Flag to indicate if this feeder type should be used as alternative feeder in production.
        ///     In the current implementation this flag is not used as the decisions whether a specific feeder type
        ///     should be used as an alternative one was moved to the siplace.
        ///     If running SiplacPro product for Windows 2000, the default value FALSE should be applied,
        ///     because the GUI does not offer an checkbox for this flag.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <param name="value">The value of type <see cref="bool" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_UseAsAlternativeFeederType")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseAsAlternativeFeederType(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        ///     Set the Flag to indicate if this feeder type should be used as alternative feeder in production.
        ///     In the current implementation this flag is not used as the decisions whether a specific feeder type
        ///     should be used as an alternative one was moved to the siplace.
        ///     If running SiplacPro product for Windows 2000, the default value FALSE should be applied,
        ///     because the GUI does not offer an checkbox for this flag.
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <param name="value">The value of type <see cref="bool" />.</param>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "set_UseAsAlternativeFeederType_Long")]
        void set_UseAsAlternativeFeederType_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        ///     Gets the Name of the Feeder Type of this Feeder.
        ///     The Feeder Type itself is not part of this businessobject.
        /// </summary>
        /// <param name="nOid">The nOid</param>
        /// <param name="nParentId">The nParentId</param>
        /// <param name="nServerId">The nServerId</param>
        /// <returns>
        ///     This sensor returns the name of the feeder type which corresponds to the specified id.
        ///     The name can be used in error messages and for the display of the feeder type.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_FeederTypeName")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_FeederTypeName(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Gets the Name of the Feeder Type of this Feeder.
        ///     The Feeder Type itself is not part of this businessobject.
        /// </summary>
        /// <param name="nOid">The OID of the entity being modified.</param>
        /// <param name="nParentId">The OID of the parent entity.</param>
        /// <param name="nServerId">The ID of the server the entity belongs to.</param>
        /// <returns>
        ///     This sensor returns the name of the feeder type which corresponds to the specified id.
        ///     The name can be used in error messages and for the display of the feeder type.
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_FeederTypeName_Long")]
        string get_FeederTypeName_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Gets the Group to which the object belongs
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The FeederType OID to which the object belongs</param>
        /// <param name="nServerId">The product of the object</param>
        /// <returns>
        ///     The Group to which the object belongs
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_Group")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Group(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Gets the Group to which the object belongs
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <param name="nParentId">The FeederType OID to which the object belongs</param>
        /// <param name="nServerId">The product of the object</param>
        /// <returns>
        ///     The Group to which the object belongs
        /// </returns>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_Group_Long")]
        string get_Group_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Gets the Priority of the Object
        /// </summary>
        /// <param name="nOid">The OID of the Object</param>
        /// <param name="nParentId">The FeederType OID of the object</param>
        /// <param name="nServerId">The Product OID of the object</param>
        /// <returns>
        ///     The calculated priority.
        ///     If no feeders are found in the siplace setup controlling, -1 will be returned,
        ///     otherwise the lowest number found.
        /// </returns>
        /// <remarks>
        ///     Please note that currently the priority is read only.
        ///     Nothing is happening on the siplace setup controlling side to use this priority in any way.
        ///     It is therefore supposed to be ignored for now. It is recommended not to read this filed at all, to
        ///     avoid response time penalties.
        /// </remarks>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_Priority")]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Priority(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Gets the Priority of the Object
        /// </summary>
        /// <param name="nOid">The OID of the Object</param>
        /// <param name="nParentId">The FeederType OID of the object</param>
        /// <param name="nServerId">The Product OID of the object</param>
        /// <returns>
        ///     The calculated priority.
        ///     If no feeders are found in the siplace setup controlling, -1 will be returned,
        ///     otherwise the lowest number found.
        /// </returns>
        /// <remarks>
        ///     Please note that currently the priority is read only.
        ///     Nothing is happening on the siplace setup controlling side to use this priority in any way.
        ///     It is therefore supposed to be ignored for now. It is recommended not to read this filed at all, to
        ///     avoid response time penalties.
        /// </remarks>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name = "get_Priority_Long")]
        int get_Priority_Long(long nOid, long nParentId, long nServerId);

        #endregion Other Methods
    }
}
