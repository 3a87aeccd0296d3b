#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    
    /// <summary>
    /// Represents the consumer facing service contract for the ITrayReserve interface.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objec" +
        "ts/ITrayReserve", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface ITrayReserve : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// CreateInitialized
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve CreateInitialized(int? nID, int objType, double? dOffsetX, double? dOffsetY, double? dAngle, bool? bComponentIsFixed, int? nCycleTime, int? nHeadWaitTime);
        
        /// <summary>
        /// Reload
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reload_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// AssociationChanged
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// AssociationChanged_Int
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// AssociationChanged_Int_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Create")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve Create();
        
        /// <summary>
        /// CreateOverloadedConstructor
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve Create(int? initObj);
        
        /// <summary>
        /// CreateOverloadedConstructor_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve Create_Long(long? initObj);
        
        /// <summary>
        /// CreateWithInitialData
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve dcInitializeData);
        
        /// <summary>
        /// GetOffset
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// GetOffset_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// SetOffset
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        
        /// <summary>
        /// SetOffset_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        
        /// <summary>
        /// PutFeederOffset
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederOffset(int nOid, int nParentId, int nServerId, int? pFeederOffset);
        
        /// <summary>
        /// PutFeederOffset_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void PutFeederOffset_Long(long nOid, long nParentId, long nServerId, long? pFeederOffset);
        
        /// <summary>
        /// GetVirtualOffsetVector
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GetVirtualOffsetVector(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// GetVirtualOffsetVector_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetVirtualOffsetVector_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        
        /// <summary>
        /// SetVirtualOffsetVector
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVector(int nOid, int nParentId, int nServerId, double dX, double dY);
        
        /// <summary>
        /// SetVirtualOffsetVector_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetVirtualOffsetVector_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        
        /// <summary>
        /// GetVirtualOffsetVectorX
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double GetVirtualOffsetVectorX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// GetVirtualOffsetVectorX_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetVirtualOffsetVectorX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// SetVirtualOffsetVectorX
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVectorX(int nOid, int nParentId, int nServerId, double dX);
        
        /// <summary>
        /// SetVirtualOffsetVectorX_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetVirtualOffsetVectorX_Long(long nOid, long nParentId, long nServerId, double dX);
        
        /// <summary>
        /// GetVirtualOffsetVectorY
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        double GetVirtualOffsetVectorY(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// GetVirtualOffsetVectorY_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double GetVirtualOffsetVectorY_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// SetVirtualOffsetVectorY
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void SetVirtualOffsetVectorY(int nOid, int nParentId, int nServerId, double dY);
        
        /// <summary>
        /// SetVirtualOffsetVectorY_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SetVirtualOffsetVectorY_Long(long nOid, long nParentId, long nServerId, double dY);
        
        /// <summary>
        /// AssignComponentAndOffset
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponentAndOffset(int nOid, int nParentId, int nServerId, int? pComponent, int? pFeederOffset, bool bIsFixed);
        
        /// <summary>
        /// AssignComponentAndOffset_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool AssignComponentAndOffset_Long(long nOid, long nParentId, long nServerId, long? pComponent, long? pFeederOffset, bool bIsFixed);
        
        /// <summary>
        /// GetPUPValue
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, int nParentId, int nServerId, int lStartTrack, int? pComponentShape, double dPickupAngle);
        
        /// <summary>
        /// GetPUPValue_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, long nParentId, long nServerId, int lStartTrack, long? pComponentShape, double dPickupAngle);
        
        /// <summary>
        /// set_ComponentIsFixed
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentIsFixed")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentIsFixed(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// set_ComponentIsFixed_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentIsFixed_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentIsFixed_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// set_ID
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ID")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ID(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// set_ID_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ID_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ID_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// set_CycleTime
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_CycleTime")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_CycleTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// set_CycleTime_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_CycleTime_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CycleTime_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// get_TypeNi
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TypeNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_TypeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_TypeNi_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TypeNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// get_Type
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Type")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_Type(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Type_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Type_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType get_Type_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_Type
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Type")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// set_Type_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Type_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// set_TypeRef
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_TypeRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// set_TypeRef_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_TypeRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        
        /// <summary>
        /// get_TypeRef
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TypeRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_TypeRef_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_TypeRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_HeadWaitTime
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadWaitTime(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// set_HeadWaitTime_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_HeadWaitTime_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadWaitTime_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// set_OffsetX
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// set_OffsetX_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_ComponentNi
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_ComponentNi_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// get_Component
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Component")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Component_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Component_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_Component_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// get_ComponentRef
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_ComponentRef_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_ComponentRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_OffsetY
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// set_OffsetY_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_ComponentObjectNi
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectNi")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObjectNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_ComponentObjectNi_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectNi_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObjectNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// get_ComponentObject
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObject")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObject(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_ComponentObject_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObject_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component get_ComponentObject_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_ComponentObject
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentObject")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObject(int nOid, int nParentId, int nServerId, int? value);
        
        /// <summary>
        /// set_ComponentObject_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentObject_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentObject_Long(long nOid, long nParentId, long nServerId, long? value);
        
        /// <summary>
        /// set_ComponentObjectRef
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentObjectRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentObjectRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        
        /// <summary>
        /// set_ComponentObjectRef_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_ComponentObjectRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        
        /// <summary>
        /// get_ComponentObjectRef
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectRef")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_ComponentObjectRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_ComponentObjectRef_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_ComponentObjectRef_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_ComponentObjectRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_Angle
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// set_Angle_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Angle_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// get_Orientation_Int
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Orientation_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        int get_Orientation_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Orientation_Int_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="get_Orientation_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Orientation_Int_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_Orientation_Int
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Orientation_Int")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Orientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// set_Orientation_Int_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Orientation_Int_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Orientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// get_Orientation
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees get_Orientation(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// get_Orientation_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees get_Orientation_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// set_Orientation
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Orientation")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Orientation(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees value);
        
        /// <summary>
        /// set_Orientation_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="set_Orientation_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void set_Orientation_Long(long nOid, long nParentId, long nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees value);
        
        /// <summary>
        /// VerificationAttributes_IntAdd
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);
        
        /// <summary>
        /// VerificationAttributes_IntAdd_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntAdd_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);
        
        /// <summary>
        /// VerificationAttributes_IntRemove
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntRemove(int nOid, int nParentId, int nServerId, int key1);
        
        /// <summary>
        /// VerificationAttributes_IntRemove_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntRemove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);
        
        /// <summary>
        /// VerificationAttributes_IntClear
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributes_IntClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// VerificationAttributes_IntClear_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributes_IntClear_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void VerificationAttributes_IntClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// VerificationAttributesAdd
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesAdd")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesAdd(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1, int? value1);
        
        /// <summary>
        /// VerificationAttributesAdd_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesAdd_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void VerificationAttributesAdd_Long(long nOid, long nParentId, long nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1, long? value1);
        
        /// <summary>
        /// VerificationAttributesRemove
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesRemove")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesRemove(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1);
        
        /// <summary>
        /// VerificationAttributesRemove_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesRemove_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void VerificationAttributesRemove_Long(long nOid, long nParentId, long nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VerificationAttributeType key1);
        
        /// <summary>
        /// VerificationAttributesClear
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesClear")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void VerificationAttributesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// VerificationAttributesClear_Long
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="VerificationAttributesClear_Long")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        void VerificationAttributesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
#pragma warning restore 1591
