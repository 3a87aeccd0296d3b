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

    #region IProcessingStep
    /// <summary>
    /// Processing step object containing the parameter for a single processing step.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProcessingStep")]
    public interface IProcessingStep : IChannelPing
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
        ProcessingStep Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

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
        ProcessingStep Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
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
        ProcessingStep Create();

        /// <summary>
        /// Create object representation on server with given data data
        /// </summary>
        /// <param name="dcInitializeData">Data contract with properties to initialize</param>
        /// <returns>Reference to initialized object</returns>
        [OperationContract( Name = "CreateWithInitialData" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        ProcessingStep CreateWithInitialData(ProcessingStep dcInitializeData);
        #endregion
        #endregion

        #region Property setter
            
        /// <overloads>
        /// Sets the user defined name for the step.
        /// </overloads>
        /// <summary>
        /// Sets the user defined name for the step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Name" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(Int32 nOid, Int32 nParentId, Int32 nServerId, String value);

        /// <overloads>
        /// Sets the user defined name for the step.
        /// </overloads>
        /// <summary>
        /// Sets the user defined name for the step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Name_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_Name_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, String value);

        /// <overloads>
        /// Sets the offset in x-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in x-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetX" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <overloads>
        /// Sets the offset in x-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in x-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetX_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_OffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <overloads>
        /// Sets the offset in y-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in y-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetY" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <overloads>
        /// Sets the offset in y-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in y-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetY_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_OffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <overloads>
        /// Sets the offset in z-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in z-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetZ" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <overloads>
        /// Sets the offset in z-direction.
        /// </overloads>
        /// <summary>
        /// Sets the offset in z-direction.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_OffsetZ_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_OffsetZ_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <overloads>
        /// Sets the c-axis angle for the step.
        /// </overloads>
        /// <summary>
        /// Sets the c-axis angle for the step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Angle" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <overloads>
        /// Sets the c-axis angle for the step.
        /// </overloads>
        /// <summary>
        /// Sets the c-axis angle for the step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Angle_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_Angle_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Double value);

        /// <overloads>
        /// Sets the expected duration for this step.
        /// </overloads>
        /// <summary>
        /// Sets the expected duration for this step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Duration" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Duration(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <overloads>
        /// Sets the expected duration for this step.
        /// </overloads>
        /// <summary>
        /// Sets the expected duration for this step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Duration_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_Duration_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <overloads>
        /// Sets the criticality type of the processing step.
        /// </overloads>
        /// <summary>
        /// Sets the criticality type of the processing step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Criticality_Int" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Criticality_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <overloads>
        /// Sets the criticality type of the processing step.
        /// </overloads>
        /// <summary>
        /// Sets the criticality type of the processing step.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_Criticality_Int_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_Criticality_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        /// <overloads>
        /// Sets the processing step type, eg precollimation, face up mapping etc.
        /// </overloads>
        /// <summary>
        /// Sets the processing step type, eg precollimation, face up mapping etc.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_StepType_Int" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StepType_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <overloads>
        /// Sets the processing step type, eg precollimation, face up mapping etc.
        /// </overloads>
        /// <summary>
        /// Sets the processing step type, eg precollimation, face up mapping etc.
        /// </summary>
        /// <param name="nOid">OID of the object</param>
        /// <param name="nParentId">OID of the parent</param>
        /// <param name="nServerId">OID of the resource object</param>
        /// <param name="value">The new setter value</param>
        [OperationContract( Name = "set_StepType_Int_Long" )]
        [FaultContract( typeof(SiplaceProInterfaceFault) )]
        void set_StepType_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);
        #endregion
        #endregion
    }
    #endregion
}
