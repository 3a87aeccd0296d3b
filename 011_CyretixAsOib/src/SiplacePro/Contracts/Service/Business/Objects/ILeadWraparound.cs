namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    ///   Service fragment for business object LeadWraparound
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.smtline.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILeadWraparound",
        SessionMode = SessionMode.Required)]
    public interface ILeadWraparound
    {
        #region Operations

        /// <summary>
        ///   Create object and init the wraparound lead with the passed data <BR/>
        ///   Additional Parameters for description are: FeatureIsBright and Color<br/>
        ///   Will return the created object.
        /// </summary>
        /// <returns>the created object with the set attributes</returns>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadWraparound CreateInitialized(Nullable<System.Drawing.Color> objColor,
                                         Nullable<Int32> nReflectivity,
                                         Nullable<Double> dSizeTolX,
                                         Nullable<Double> dSizeTolY,
                                         Nullable<Double> dWidth,
                                         Nullable<Double> dLength,
                                         Nullable<Double> dNotchWidth,
                                         Nullable<Boolean> bFeatureIsBright);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, Double value);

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
        LeadWraparound Reload(int nOid, int nParentId, int nServerId);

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
        LeadWraparound Create();

        /// <summary>
        ///   Create object and initialize the created object with the passed data.<br />
        ///   Will return the created object.
        /// </summary>
        /// <param name = "dcInitializeData">Initial data for the attributes of the new object</param>
        /// <returns>The created object with the set attributes</returns>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LeadWraparound CreateWithInitialData(LeadWraparound dcInitializeData);
        #endregion

        #region Mutators

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_Reflectivity")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Reflectivity(int nOid, int nParentId, int nServerId, Int32 value);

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
        [OperationContract(Name = "set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_NotchWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NotchWidth(int nOid, int nParentId, int nServerId, Double value);

        /// <param name="nOid">Object id on which the attribute should be set in database</param>
        /// <param name="nParentId">Required for .NET, not used for SiplacePro3</param>
        /// <param name="nServerId">Required for .NET, not used for SiplacePro3</param>
        /// <exception><see cref="SiplaceProInterfaceFault"/></exception>
        [OperationContract(Name = "set_FeatureIsBright")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FeatureIsBright(int nOid, int nParentId, int nServerId, Boolean value);
        #endregion
    }
}
