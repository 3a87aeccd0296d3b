namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.ServiceModel.Description;

    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    #region IProductionData
    /// <summary>
    /// Production data object, containing a part of the recipe. This object is not sent to the machine but stored on
    /// the host and fetched by other engineering tools this way as needed. In the long run we will be able to
    /// part the recipe like a feeder setup or a job setup.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionData")]
    public interface IProductionData : IChannelPing
    {
        #region Methods to be implemented for partner objects

        #region From SmdObject

        #region Overriden SmdObject methods

        /// <overloads>
        /// Reinitialize (reset) the specified object with new values
        /// </overloads>
        /// <summary>
        /// Reinitialize (reset) the specified object with new values
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <returns>object after it is being reset</returns>
        [OperationContract( Name = "Reload" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ProductionData Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <overloads>
        /// Reinitialize (reset) the specified object with new values
        /// </overloads>
        /// <summary>
        /// Reinitialize (reset) the specified object with new values
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <returns>object after it is being reset</returns>
        [OperationContract( Name = "Reload_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProductionData Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        /// <overloads>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </overloads>
        /// <summary>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </summary>
        /// <remarks>Recipes Contract v13.5(OI4.0) not supported anymore: use SmdObjectChanged event instead.</remarks>
        /// <param name="nOid">OID of the object for which the association has been changed</param>
        /// <param name="nParentId">OID of the parent object</param>
        /// <param name="nServerId">OID of the corresponding server object</param>
        /// <param name="aid">AID identifying the association</param>
        [OperationContract( Name = "AssociationChanged" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <overloads>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </overloads>
        /// <summary>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </summary>
        /// <remarks>
        /// The overload with the <see cref="T:AssociationId"/> parameter should be used instead of this one. This
        /// overload still exists for backward compatibility.
        /// </remarks>
        /// <param name="nOid">OID of the object for which the association has been changed</param>
        /// <param name="nParentId">OID of the parent object</param>
        /// <param name="nServerId">OID of the corresponding server object</param>
        /// <param name="aid">AID identifying the association</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <overloads>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </overloads>
        /// <summary>
        /// Tells the system that an association has changed. This allows the system to create OIBObjectChanged Messages.
        /// </summary>
        /// <remarks>
        /// The overload with the <see cref="T:AssociationId"/> parameter should be used instead of this one. This
        /// overload still exists for backward compatibility.
        /// </remarks>
        /// <param name="nOid">OID of the object for which the association has been changed</param>
        /// <param name="nParentId">OID of the parent object</param>
        /// <param name="nServerId">OID of the corresponding server object</param>
        /// <param name="aid">AID identifying the association</param>
        [OperationContract]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// Creates an object reference of this object type. This object is new and not locked.
        /// </summary>
        /// <returns>The object created</returns>
        [OperationContract( Name = "Create" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProductionData Create();

        /// <summary>
        /// Create object representation on server with given data data
        /// </summary>
        /// <param name="dcInitializeData">Data contract with properties to initialize</param>
        /// <returns>Reference to initialized object</returns>
        [OperationContract( Name = "CreateWithInitialData" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProductionData CreateWithInitialData(ProductionData dcInitializeData);
        #endregion
        #endregion

        #region Property setter
        #region RecipeInformation
        /// <overloads>
        /// Sets or replaces iformation for a given key.
        /// </overloads>
        /// <summary>
        /// Sets or replaces iformation for a given key.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="key1">The unique key for this information</param>
        /// <param name="value1">The value for this information</param>
        [OperationContract( Name = "RecipeInformationAdd" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipeInformationAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1, Nullable<Int32> value1);

        /// <overloads>
        /// Sets or replaces iformation for a given key.
        /// </overloads>
        /// <summary>
        /// Sets or replaces iformation for a given key.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="key1">The unique key for this information</param>
        /// <param name="value1">The value for this information</param>
        [OperationContract( Name = "RecipeInformationAdd_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void RecipeInformationAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> key1, Nullable<Int64> value1);

        /// <overloads>
        /// Removes information for the given key.
        /// </overloads>
        /// <summary>
        /// Removes information for the given key.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="key1">The unique key for this information</param>
        [OperationContract( Name = "RecipeInformationRemove" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipeInformationRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1);

        /// <overloads>
        /// Removes information for the given key.
        /// </overloads>
        /// <summary>
        /// Removes information for the given key.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="key1">The unique key for this information</param>
        [OperationContract( Name = "RecipeInformationRemove_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void RecipeInformationRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> key1);

        /// <overloads>
        /// Removes all data informtation stored for this recipe.
        /// </overloads>
        /// <summary>
        /// Removes all data informtation stored for this recipe.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        [OperationContract( Name = "RecipeInformationClear" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void RecipeInformationClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <overloads>
        /// Removes all data informtation stored for this recipe.
        /// </overloads>
        /// <summary>
        /// Removes all data informtation stored for this recipe.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        [OperationContract( Name = "RecipeInformationClear_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void RecipeInformationClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
