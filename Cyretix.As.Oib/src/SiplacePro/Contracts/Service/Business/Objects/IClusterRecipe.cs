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
    /// Service interface for operating on clusterrecipe instances.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterRecipe",
        SessionMode = SessionMode.Required)]
    public interface IClusterRecipe : IChannelPing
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
        ClusterRecipe Reload(int nOid, int nParentId, int nServerId);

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
        ClusterRecipe Reload_Long(long nOid, long nParentId, long nServerId);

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
        /// Creates a new empty object instance of type <see cref="ClusterRecipe"/>. The instance identifier is initialized
        /// with (-1) to indicate that the instance is a new instance (not saved yet). After setting all the required
        /// attributes we can persist the instance by invoking <see cref="Store"/>. The instance identifier is
        /// determined then.
        ///
        /// Note that this operation is not available for the financing feature (Concurrency Control).
        /// </summary>
        /// <returns>Returns an initialized instance of <see cref="ClusterRecipe"/>.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipe Create();

        /// <summary>
        /// Create a new entity of type <see cref="ClusterRecipe"/> with initial data. The instance identifier is initialized
        /// with (-1) to indicate that the instance is a new instance (not saved yet). After setting all the required
        /// attributes we can persist the instance by invoking <see cref="ISiplaceProOperations.Save"/>. The instance identifier is
        /// determined then.
        ///
        /// Note that this operation is not available for the financing feature (Concurrency Control).
        ///
        /// Reference attributes are not processed, all references are cleared.
        /// </summary>
        /// <param name="dcInitializeData">Requested instance of the type <see cref="ClusterRecipe"/> to use for initializing the new object.</param>
        /// <returns>Returns an initialized instance of <see cref="ClusterRecipe"/>.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClusterRecipe CreateWithInitialData(ClusterRecipe dcInitializeData);
        #endregion Operation contracts for the 'Initialization' operation category.


        #region Operation contracts for the 'Reference' operation category.

        /// <summary>
        /// Gets a non-initialized reference to <see cref="Board"/> (aka BoardRef). That means that the operation returns a reference of the type instances
        /// but the instances properties are not initialized and therefore can not be used as read access to attributes/references.
        /// The application object identifier of the referenced instance must be known.
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or an non-initialized reference object (aka not loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_BoardRefNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board get_BoardRefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets a non-initialized reference to <see cref="Board"/> (aka BoardRef). That means that the operation returns a reference of the type instances
        /// but the instances properties are not initialized and therefore can not be used as read access to attributes/references.
        /// The application object identifier of the referenced instance must be known.
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or an non-initialized reference object (aka not loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_BoardRefNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board get_BoardRefNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets a reference to the <see cref="Board"/> (aka BoardRef).
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or the reference object (aka loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_BoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board get_BoardRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets a reference to the <see cref="Board"/> (aka BoardRef).
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or the reference object (aka loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_BoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board get_BoardRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "set_BoardRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardRef(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "set_BoardRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardRef_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Sets the reference (count for reference links that are attached) .
        ///
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="nCouplerOid">The reference identifier (count for reference links that are attached).</param>
        [OperationContract(Name = "set_BoardRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardRefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Sets the reference (count for reference links that are attached) .
        ///
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="nCouplerOid">The reference identifier (count for reference links that are attached).</param>
        [OperationContract(Name = "set_BoardRefRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardRefRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Gets the reference (count for reference links that are attached) .
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "get_BoardRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_BoardRefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the reference (count for reference links that are attached) .
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "get_BoardRefRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_BoardRefRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets a non-initialized reference to <see cref="Board"/> (aka Board2Ref). That means that the operation returns a reference of the type instances
        /// but the instances properties are not initialized and therefore can not be used as read access to attributes/references.
        /// The application object identifier of the referenced instance must be known.
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or an non-initialized reference object (aka not loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_Board2RefNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board get_Board2RefNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets a non-initialized reference to <see cref="Board"/> (aka Board2Ref). That means that the operation returns a reference of the type instances
        /// but the instances properties are not initialized and therefore can not be used as read access to attributes/references.
        /// The application object identifier of the referenced instance must be known.
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or an non-initialized reference object (aka not loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_Board2RefNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board get_Board2RefNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Gets a reference to the <see cref="Board"/> (aka Board2Ref).
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or the reference object (aka loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_Board2Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Board get_Board2Ref(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets a reference to the <see cref="Board"/> (aka Board2Ref).
        ///
        /// If value = null is returned then there was no reference linked, yet.
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>Either null if there is no reference linked or the reference object (aka loaded) to <see cref="Board"/>.</returns>
        [OperationContract(Name = "get_Board2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Board get_Board2Ref_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "set_Board2Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2Ref(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The reference identifier.</param>
        [OperationContract(Name = "set_Board2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Board2Ref_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Sets the reference (count for reference links that are attached) .
        ///
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="nCouplerOid">The reference identifier (count for reference links that are attached).</param>
        [OperationContract(Name = "set_Board2RefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2RefRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Sets the reference (count for reference links that are attached) .
        ///
        /// Sets a reference (i.e. links the both instances).
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be set.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="nCouplerOid">The reference identifier (count for reference links that are attached).</param>
        [OperationContract(Name = "set_Board2RefRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Board2RefRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Gets the reference (count for reference links that are attached) .
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "get_Board2RefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Board2RefRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the reference (count for reference links that are attached) .
        /// </summary>
        /// <param name="nOid">The application object identifier of the instance for which the reference is to be returned.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        [OperationContract(Name = "get_Board2RefRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_Board2RefRef_Long(long nOid, long nParentId, long nServerId);
        #endregion Operation contracts for the 'Reference' operation category.


        #region Operation contracts for the 'Attribute' operation category.

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardOrientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardOrientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardOrientation(int nOid, int nParentId, int nServerId, BoardOrientation value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Orientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2Orientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Orientation_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Board2Orientation_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Orientation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2Orientation(int nOid, int nParentId, int nServerId, BoardOrientation value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardSide_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSide_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardSide_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardSide_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_BoardSide")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_BoardSide(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Side_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2Side_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Side_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Board2Side_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Board2Side")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Board2Side(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSize(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSize_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSize_Long(long nOid, long nParentId, long nServerId, int value);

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

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_ConveyorLane_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLane_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_ConveyorLane_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_ConveyorLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorLane(int nOid, int nParentId, int nServerId, ConveyorLaneType value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_CombinedBoardLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CombinedBoardLength(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_CombinedBoardLength_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CombinedBoardLength_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_CombinedBoardWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CombinedBoardWidth(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_CombinedBoardWidth_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CombinedBoardWidth_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSizeBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSizeBoards(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSizeBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeBoards_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSizeBoards")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSizeBoards(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSizeBoards_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeBoards_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSizeAssembledPCBs")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSizeAssembledPCBs(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSizeAssembledPCBs_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSizeAssembledPCBs_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSizeAssembledPCBs")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LotSizeAssembledPCBs(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to modify.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <param name="value">The attribute value.</param>
        [OperationContract(Name = "set_LotSizeAssembledPCBs_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LotSizeAssembledPCBs_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSize")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_LotSize(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the value of the attribute.
        /// </summary>
        /// <param name="nOid">The unique object identifier of the object instance to get.</param>
        /// <param name="nParentId">The identifier of the parent object instance.</param>
        /// <param name="nServerId">The server identifier.</param>
        /// <returns>The attribute value.</returns>
        [OperationContract(Name = "get_LotSize_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_LotSize_Long(long nOid, long nParentId, long nServerId);
        #endregion Operation contracts for the 'Attribute' operation category.


        #region Custom code section

        /// <summary>
        /// Unlike the other obsolete operations in this contract, the attribute carries no message
        /// naming a replacement. A caller therefore gets the plain obsolete warning with no hint of
        /// which call to use instead. Because the attribute is not marked as an error, existing
        /// callers still compile.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        ClusterRecipe CreateInitialized(int objBoardRef, int objBoard2Ref, BoardOrientation? objBoardOrientation, BoardOrientation? objBoard2Orientation, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide? objBoardSide, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide? objBoard2Side, int? nLotSize, string strName, ConveyorLaneType? objConveyorLane, double? dCombinedBoardLength, double? dCombinedBoardWidth);

        #endregion Custom code section
    }
}

#endregion Namespace definition
