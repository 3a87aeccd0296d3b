namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    ///     SIPLACE Pro object interface for business objects
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipFluxDivision")]
    public interface IDipFluxDivision : IChannelPing
    {
        /// <summary>
        ///     Operation contact for method <see cref="set_FluxThickness"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxThickness")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("No longer supported for SIPLACE Pro 16.0 and higher")]
        void set_FluxThickness(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxThickness"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxThickness_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("No longer supported for SIPLACE Pro 16.0 and higher")]
        void set_FluxThickness_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="Reload"/> business object interface
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        DipFluxDivision Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="Reload"/> business object interface
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipFluxDivision Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="AssociationChanged"/> business object interface
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        ///     Operation contact for method <see cref="AssociationChanged_Int"/> business object interface
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        ///     Operation contact for method <see cref="AssociationChanged_Int"/> with long parameters
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        ///     Operation contact for method <see cref="Create"/> business object interface
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipFluxDivision Create();

        /// <summary>
        ///     Operation contact for method <see cref="Create"/> business object interface
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipFluxDivision CreateWithInitialData(DipFluxDivision dcInitializeData);


        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterialNi"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterialNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ProcessMaterial get_FluxMaterialNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterial"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ProcessMaterial get_FluxMaterial(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxMaterial"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxMaterial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FluxMaterial(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxMaterialRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FluxMaterialRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterialRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FluxMaterialRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterialNi"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterialNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_FluxMaterialNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterial"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ProcessMaterial get_FluxMaterial_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxMaterial"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxMaterial_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FluxMaterial_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxMaterialRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxMaterialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FluxMaterialRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        ///     Operation contact for method <see cref="get_FluxMaterialRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_FluxMaterialRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_FluxMaterialRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateTypeNi"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        DipPlateType get_DipPlateTypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateType"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        DipPlateType get_DipPlateType(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipPlateType"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipPlateType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DipPlateType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipPlateTypeRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipPlateTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DipPlateTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateTypeRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DipPlateTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateTypeNi"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipPlateType get_DipPlateTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateType"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipPlateType get_DipPlateType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipPlateType"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipPlateType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DipPlateType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipPlateTypeRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipPlateTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DipPlateTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        ///     Operation contact for method <see cref="get_DipPlateTypeRef"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_DipPlateTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_DipPlateTypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
