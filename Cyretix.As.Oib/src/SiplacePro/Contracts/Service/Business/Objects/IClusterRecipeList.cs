#region Namespace definition

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;


    /// <summary>
    /// Service interface for operating on clusterrecipelist instances.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterRecipeList",
        SessionMode = SessionMode.Required)]
    public interface IClusterRecipeList : IChannelPing
    {

        #region Operation contracts for the 'Standard' operation category.

        /// <summary>
        /// Reload the requested object instance from the data interface.
        /// Clears entire internal data structure of the object and reloads all data from the related table in the database.
        /// This method switches the object into financing mode (if supported by the interface). If operating on a session context
        /// then the object's report buffer and session cache is used instead of the real object collection. This means that the object
        /// data is linked to the data of the start time and keeps being the same until it is released explicitly. This enables a dedicated
        /// handling of the problem that occurs when loading the same object instance multiple times during updates (see Concurrency Control).
        /// The session context is the service channel instance being used. Take care to use the same service proxy (based on same endpoint)
        /// for loading a related objects to see the correct situation.
        /// </summary>
        /// <param name="nOid">The application object identifier of the requested instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The requested object instance.</returns>
        /// <remarks>It is recommended to implement the following algorithm on the client when the Concurrency Control is supported (ENTERPRISE/GENESISWORLD):
        ///
        /// - Reset the service channel object when the operation is <see cref="Reload"/>.
        /// - Get an initial object copy that becomes the current object (i.e. using <see cref="Reload"/>).
        /// - Get the current state of the object during the update process (i.e. using <see cref="Reload"/>) and compare it with the state of the current object. If the states differ (except for
        /// those operations that are not allowed for financing and except for the object's last change time) then:
        /// 1) Handle this situation (i.e. try to retry the Get operation to get to a state where both objects are the same).
        /// 2) Invoke <see cref="ReleaseEntity"/> to force reloading the data for subsequent operations.
        /// </remarks>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ClusterRecipeList Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload the requested object instance from the data interface.
        /// Clears entire internal data structure of the object and reloads all data from the related table in the database.
        /// This method switches the object into financing mode (if supported by the interface). If operating on a session context
        /// then the object's report buffer and session cache is used instead of the real object collection. This means that the object
        /// data is linked to the data of the start time and keeps being the same until it is released explicitly. This enables a dedicated
        /// handling of the problem that occurs when loading the same object instance multiple times during updates (see Concurrency Control).
        /// The session context is the service channel instance being used. Take care to use the same service proxy (based on same endpoint)
        /// for loading a related objects to see the correct situation.
        /// </summary>
        /// <param name="nOid">The application object identifier of the requested instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The requested object instance.</returns>
        /// <remarks>It is recommended to implement the following algorithm on the client when the Concurrency Control is supported (ENTERPRISE/GENESISWORLD):
        ///
        /// - Reset the service channel object when the operation is <see cref="Reload"/>.
        /// - Get an initial object copy that becomes the current object (i.e. using <see cref="Reload"/>).
        /// - Get the current state of the object during the update process (i.e. using <see cref="Reload"/>) and compare it with the state of the current object. If the states differ (except for
        /// those operations that are not allowed for financing and except for the object's last change time) then:
        /// 1) Handle this situation (i.e. try to retry the Get operation to get to a state where both objects are the same).
        /// 2) Invoke <see cref="ReleaseEntity"/> to force reloading the data for subsequent operations.
        /// </remarks>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipeList Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Change the requested association type for an existing object instance.
        /// </summary>
        /// <param name="nOid">The application object identifier of the requested instance for the association change.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="aid">The association identifier.</param>
        /// <exception cref="ModificationNotAllowedFault">This exception is thrown when there was no modification allowed on the object (financing or in another locked state).</exception>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);


        /// <summary>
        /// Change the requested association type for an existing object instance.
        /// </summary>
        /// <param name="nOid">The application object identifier of the requested instance for the association change.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="aid">The association identifier.</param>
        /// <exception cref="ModificationNotAllowedFault">This exception is thrown when there was no modification allowed on the object (financing or in another locked state).</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Change the requested association type for an existing object instance.
        /// </summary>
        /// <param name="nOid">The application object identifier of the requested instance for the association change.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="aid">The association identifier.</param>
        /// <exception cref="ModificationNotAllowedFault">This exception is thrown when there was no modification allowed on the object (financing or in another locked state).</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        #endregion Operation contracts for the 'Standard' operation category.


        #region Operation contracts for the 'Initialization' operation category.

        /// <summary>
        /// Creates a new empty object instance of type <see cref="ClusterRecipeList"/>. The instance identifier is initialized
        /// with (-1) to indicate that the instance is a new instance (not saved yet). After setting all the required
        /// attributes we can persist the instance by invoking <see cref="Store"/>. The instance identifier is
        /// determined then.
        ///
        /// Note that this operation is not available for the financing feature (Concurrency Control).
        /// </summary>
        /// <returns>Returns an initialized instance of <see cref="ClusterRecipeList"/>.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipeList Create();

        /// <summary>
        /// Create a new entity of type <see cref="ClusterRecipeList"/> with initial data. The instance identifier is initialized
        /// with (-1) to indicate that the instance is a new instance (not saved yet). After setting all the required
        /// attributes we can persist the instance by invoking <see cref="ISiplaceProOperations.Save"/>. The instance identifier is
        /// determined then.
        ///
        /// Note that this operation is not available for the financing feature (Concurrency Control).
        ///
        /// Reference attributes are not processed, all references are cleared.
        /// </summary>
        /// <param name="dcInitializeData">Requested instance of the type <see cref="ClusterRecipeList"/> to use for initializing the new object.</param>
        /// <returns>Returns an initialized instance of <see cref="ClusterRecipeList"/>.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipeList CreateWithInitialData(ClusterRecipeList dcInitializeData);
        #endregion Operation contracts for the 'Initialization' operation category.


        #region Operation contracts for the 'Attribute' operation category.

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Name_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        #endregion Operation contracts for the 'Attribute' operation category.


        #region Operation contracts for the 'Reference' operation category.

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "ClusterRecipesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesAdd(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "ClusterRecipesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesAdd_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Removes a reference (i.e. unlinks the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be removed.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "ClusterRecipesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesRemove(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Removes a reference (i.e. unlinks the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be removed.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "ClusterRecipesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesRemove_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Removes all references of the instance (i.e. unlinks all instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference are to be removed.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "ClusterRecipesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ClusterRecipesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Removes all references of the instance (i.e. unlinks all instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference are to be removed.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "ClusterRecipesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ClusterRecipesClear_Long(long nOid, long nParentId, long nServerId);
        #endregion Operation contracts for the 'Reference' operation category.


        #region Custom code section

        /// <summary>
        /// The wire name is fixed by Name = "CreateInitialized". WCF builds the action header from
        /// it, so changing that string breaks every client proxy generated against this contract.
        /// Renaming only the C# method does not break them.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipeList CreateInitialized(string strName);

        #endregion Custom code section
    }
}

#endregion Namespace definition
