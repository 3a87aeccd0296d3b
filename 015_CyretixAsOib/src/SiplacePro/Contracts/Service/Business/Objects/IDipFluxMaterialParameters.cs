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
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IDipFluxMaterialParameters")]
    public interface IDipFluxMaterialParameters : IChannelPing
    {
        /// <summary>
        ///     Operation contact for method <see cref="Reload"/> business object interface
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        DipFluxMaterialParameters Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="Reload"/> business object interface
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipFluxMaterialParameters Reload_Long(long nOid, long nParentId, long nServerId);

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
        DipFluxMaterialParameters Create();

        /// <summary>
        ///     Operation contact for method <see cref="Create"/> business object interface
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        DipFluxMaterialParameters CreateWithInitialData(DipFluxMaterialParameters dcInitializeData);


        /// <summary>
        ///     Operation contact for method <see cref="set_CicatrizationTime"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CicatrizationTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CicatrizationTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_CicatrizationTime"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CicatrizationTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CicatrizationTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_CuringTime"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CuringTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CuringTime(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_CuringTime"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CuringTime_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CuringTime_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipMargin"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipMargin")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DipMargin(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_DipMargin"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_DipMargin_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DipMargin_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelSensorEnabled"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelSensorEnabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FluxLevelSensorEnabled(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelSensorEnabled"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelSensorEnabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FluxLevelSensorEnabled_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelWarningLimit"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelWarningLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FluxLevelWarningLimit(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelWarningLimit"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelWarningLimit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FluxLevelWarningLimit_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelEmptyLimit"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelEmptyLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FluxLevelEmptyLimit(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_FluxLevelEmptyLimit"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_FluxLevelEmptyLimit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FluxLevelEmptyLimit_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_WarmUpCycleCountAfterRefill"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_WarmUpCycleCountAfterRefill")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarmUpCycleCountAfterRefill(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_WarmUpCycleCountAfterRefill"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_WarmUpCycleCountAfterRefill_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarmUpCycleCountAfterRefill_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="set_RefillVolume"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_RefillVolume")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefillVolume(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="set_RefillVolume"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_RefillVolume_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefillVolume_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        ///     Operation contact for method <see cref="get_CicatrizationTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_CicatrizationTimeSeconds")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_CicatrizationTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CicatrizationTimeSeconds")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CicatrizationTimeSeconds(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_CicatrizationTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_CicatrizationTimeSeconds_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CicatrizationTimeSeconds_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_CicatrizationTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CicatrizationTimeSeconds_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CicatrizationTimeSeconds_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_CuringTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_CuringTimeSeconds")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_CuringTimeSeconds(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_CuringTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CuringTimeSeconds")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CuringTimeSeconds(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_CuringTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_CuringTimeSeconds_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_CuringTimeSeconds_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_CuringTimeSeconds"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_CuringTimeSeconds_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CuringTimeSeconds_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_WarmUpCycleCount"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_WarmUpCycleCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_WarmUpCycleCount(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_WarmUpCycleCount"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_WarmUpCycleCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_WarmUpCycleCount(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_WarmUpCycleCount"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_WarmUpCycleCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_WarmUpCycleCount_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_WarmUpCycleCount"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_WarmUpCycleCount_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarmUpCycleCount_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_SqueegeeSpeed"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_SqueegeeSpeed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SqueegeeSpeed(int nOid, int nParentId, int nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_SqueegeeSpeed"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_SqueegeeSpeed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SqueegeeSpeed(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        ///     Operation contact for method <see cref="get_SqueegeeSpeed"/> business object interface
        /// </summary>
        [OperationContract(Name = "get_SqueegeeSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SqueegeeSpeed_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        ///     Operation contact for method <see cref="set_SqueegeeSpeed"/> business object interface
        /// </summary>
        [OperationContract(Name = "set_SqueegeeSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SqueegeeSpeed_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
