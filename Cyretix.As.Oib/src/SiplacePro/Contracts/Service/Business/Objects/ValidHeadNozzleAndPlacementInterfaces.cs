namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// The IValidHeadOption interface.The SiplacePro business interfaceis the interface for business objects and encapsulates anything concerning SiplacePro messages or business logic on key/ID space.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IValidHeadOption")]
    public interface IValidHeadOption : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized operation.
        /// </summary>
        /// <param name="objAttachableHeadType">objAttachableHeadType parameter.</param>
        /// <param name="objHeadOperationMode">objHeadOperationMode parameter.</param>
        /// <param name="dAngleConsumptionOnStarAxis">dAngleConsumptionOnStarAxis parameter.</param>
        /// <returns>Return value of type ValidHeadOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption CreateInitialized(int objAttachableHeadType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.HeadOperationMode? objHeadOperationMode, System.Double? dAngleConsumptionOnStarAxis);

        /// <summary>
        /// Reload operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidHeadOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidHeadOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// AssociationChanged operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// AssociationChanged_Int operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// AssociationChanged_Int_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create operation.
        /// </summary>
        /// <returns>Return value of type ValidHeadOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption Create();

        /// <summary>
        /// CreateWithInitialData operation.
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData parameter.</param>
        /// <returns>Return value of type ValidHeadOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption dcInitializeData);

        /// <summary>
        /// get_AttachableHeadTypeNi operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type AttachableHeadType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadTypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_AttachableHeadTypeNi_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type AttachableHeadType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// get_AttachableHeadType operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type AttachableHeadType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_AttachableHeadType_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type AttachableHeadType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// set_AttachableHeadType operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHeadType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_AttachableHeadType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// set_AttachableHeadType_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHeadType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AttachableHeadType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// set_AttachableHeadTypeRef operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nCouplerOid">nCouplerOid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHeadTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_AttachableHeadTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// set_AttachableHeadTypeRef_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nCouplerOid">nCouplerOid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AttachableHeadTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AttachableHeadTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// get_AttachableHeadTypeRef operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type int.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_AttachableHeadTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_AttachableHeadTypeRef_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type long.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_AttachableHeadTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_AttachableHeadTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// set_HeadOperationMode_Int operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadOperationMode_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadOperationMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// set_HeadOperationMode_Int_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadOperationMode_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadOperationMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// set_HeadOperationMode operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_HeadOperationMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadOperationMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.HeadOperationMode value);

        /// <summary>
        /// set_AngleConsumptionOnStarAxis operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleConsumptionOnStarAxis")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_AngleConsumptionOnStarAxis(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// set_AngleConsumptionOnStarAxis_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_AngleConsumptionOnStarAxis_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AngleConsumptionOnStarAxis_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// ValidNozzleTypesAdd operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidNozzleTypesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// ValidNozzleTypesAdd_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidNozzleTypesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// ValidNozzleTypesRemove operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nIndex">nIndex parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidNozzleTypesRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// ValidNozzleTypesRemove_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nIndex">nIndex parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidNozzleTypesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// ValidNozzleTypesClear operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidNozzleTypesClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ValidNozzleTypesClear_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidNozzleTypesClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// ValidNozzleTypesSwap operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKey1">nKey1 parameter.</param>
        /// <param name="nKey2">nKey2 parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidNozzleTypesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// ValidNozzleTypesSwap_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKey1">nKey1 parameter.</param>
        /// <param name="nKey2">nKey2 parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidNozzleTypesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// ValidNozzleTypesMove operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKeyFrom">nKeyFrom parameter.</param>
        /// <param name="nKeyTo">nKeyTo parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidNozzleTypesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// ValidNozzleTypesMove_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKeyFrom">nKeyFrom parameter.</param>
        /// <param name="nKeyTo">nKeyTo parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidNozzleTypesMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidNozzleTypesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }

    /// <summary>
    /// The IValidNozzleType interface.The SiplacePro business interfaceis the interface for business objects and encapsulates anything concerning SiplacePro messages or business logic on key/ID space.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVali" +
        "dNozzleType")]
    public interface IValidNozzleType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized operation.
        /// </summary>
        /// <param name="objNozzleType">objNozzleType parameter.</param>
        /// <returns>Return value of type ValidNozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType CreateInitialized(int objNozzleType);

        /// <summary>
        /// Reload operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidNozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidNozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// AssociationChanged operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// AssociationChanged_Int operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// AssociationChanged_Int_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create operation.
        /// </summary>
        /// <returns>Return value of type ValidNozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType Create();

        /// <summary>
        /// CreateWithInitialData operation.
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData parameter.</param>
        /// <returns>Return value of type ValidNozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType dcInitializeData);

        /// <summary>
        /// get_NozzleTypeNi operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type NozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_NozzleTypeNi_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type NozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// get_NozzleType operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type NozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_NozzleType_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type NozzleType.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// set_NozzleType operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleType(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// set_NozzleType_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleType_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// set_NozzleTypeRef operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nCouplerOid">nCouplerOid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        /// <summary>
        /// set_NozzleTypeRef_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nCouplerOid">nCouplerOid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzleTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);

        /// <summary>
        /// get_NozzleTypeRef operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type int.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_NozzleTypeRef_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type long.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="get_NozzleTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId);
    }

    /// <summary>
    /// The IValidPlacementOption interface.The SiplacePro business interfaceis the interface for business objects and encapsulates anything concerning SiplacePro messages or business logic on key/ID space.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVali" +
        "dPlacementOption")]
    public interface IValidPlacementOption : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized operation.
        /// </summary>
        /// <returns>Return value of type ValidPlacementOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption CreateInitialized();

        /// <summary>
        /// Reload operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidPlacementOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <returns>Return value of type ValidPlacementOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// AssociationChanged operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// AssociationChanged_Int operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// AssociationChanged_Int_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="aid">aid parameter.</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create operation.
        /// </summary>
        /// <returns>Return value of type ValidPlacementOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption Create();

        /// <summary>
        /// CreateWithInitialData operation.
        /// </summary>
        /// <param name="dcInitializeData">dcInitializeData parameter.</param>
        /// <returns>Return value of type ValidPlacementOption.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption dcInitializeData);

        /// <summary>
        /// ValidHeadOptionsAdd operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidHeadOptionsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// ValidHeadOptionsAdd_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="value">value parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidHeadOptionsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>
        /// ValidHeadOptionsRemove operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nIndex">nIndex parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidHeadOptionsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// ValidHeadOptionsRemove_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nIndex">nIndex parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidHeadOptionsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// ValidHeadOptionsClear operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidHeadOptionsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ValidHeadOptionsClear_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidHeadOptionsClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// ValidHeadOptionsSwap operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKey1">nKey1 parameter.</param>
        /// <param name="nKey2">nKey2 parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidHeadOptionsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// ValidHeadOptionsSwap_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKey1">nKey1 parameter.</param>
        /// <param name="nKey2">nKey2 parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidHeadOptionsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// ValidHeadOptionsMove operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKeyFrom">nKeyFrom parameter.</param>
        /// <param name="nKeyTo">nKeyTo parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void ValidHeadOptionsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// ValidHeadOptionsMove_Long operation.
        /// </summary>
        /// <param name="nOid">nOid parameter.</param>
        /// <param name="nParentId">nParentId parameter.</param>
        /// <param name="nServerId">nServerId parameter.</param>
        /// <param name="nKeyFrom">nKeyFrom parameter.</param>
        /// <param name="nKeyTo">nKeyTo parameter.</param>
        [System.ServiceModel.OperationContractAttribute(Name="ValidHeadOptionsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void ValidHeadOptionsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
