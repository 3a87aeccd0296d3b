namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    ///   Service fragment for business object LeadRectangle
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.smtline.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadRectangle",
        SessionMode = SessionMode.Required)]
    public interface ILeadRectangle
    {
        #region Operations

        /// <summary>
        ///   Create object and init the lead rectangle with the passed data
        ///   Attention!! The semantic is different from the ILead.CreateInitialized().<BR/>
        ///     Additional Parameters for description are: FeatureIsBright and Color<br/>
        ///   Will return the created object.
        /// </summary>
        /// <param name = "bFeatureIsBright">Set feature is bright lead or not (bumped feature).</param>
        /// <param name="dSizeX">The desired size in x-axis.</param>
        /// <param name="dSizeY">The desired size in y-axis.</param>
        /// <param name="dSizeTolX">The tolerance in size in x-axis.</param>
        /// <param name="dSizeTolY">The tolerance in size in y-axis.</param>
        /// <param name="objColor">Color of the Bumped Feature</param>
        /// <returns>the created object with the set attributes</returns>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadRectangle CreateInitialized(Nullable<Boolean> bFeatureIsBright,
                                        Nullable<Double> dSizeX,
                                        Nullable<Double> dSizeY,
                                        Nullable<Double> dSizeTolX,
                                        Nullable<Double> dSizeTolY,
                                        Nullable<System.Drawing.Color> objColor);

        /// <summary>
        ///   Override version of reload. <br />
        ///   Reloads the existing object from the PM-object database. Will also synchronize the cache of the .Net framework.
        /// </summary>
        /// <returns>Business object from database</returns>
        /// <param name="nOid">Object id to reload in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadRectangle Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///   Establish a new relationship for an existing object. The relationship type will be completely handled by
        ///   SiplacePro.<br />
        ///   The caller will have just to pass a valid relationship id from the <see cref="AssociationId" />.
        /// </summary>
        /// <param name="nOid">Object id to whom the association is added</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="aid">Parameter for the association id</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [Obsolete]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        ///   Establish a new relationship for an existing object. The relationship type will be completely handled by
        ///   SiplacePro.<br />
        ///   The caller will have just to pass a valid relationship id from the <see cref="AssociationId" />.
        /// </summary>
        /// <param name="nOid">Object id to whom the association is added</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="aid">Parameter for the association id</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid,
                                    int nParentId,
                                    int nServerId,
                                    int aid);

        /// <summary>
        ///   Create new object.<br />
        ///   Will return the created object.
        /// </summary>
        /// <returns>The created object</returns>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadRectangle Create();

        /// <summary>
        ///   Create object and initialize the created object with the passed data.<br />
        ///   Will return the created object.
        /// </summary>
        /// <param name = "dcInitializeData">Initial data for the attributes of the new object</param>
        /// <returns>The created object with the set attributes</returns>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadRectangle CreateWithInitialData(LeadRectangle dcInitializeData);
        #endregion

        #region Mutators

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, Boolean value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        #endregion
    }
}
