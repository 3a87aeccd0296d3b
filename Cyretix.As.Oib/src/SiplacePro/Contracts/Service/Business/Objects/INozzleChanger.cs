#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "INozzleChanger", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface INozzleChanger : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateInitialized(System.Nullable<bool> bNozzlePerReceptacle, System.Nullable<bool> bFrozen);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChanger"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_StaticNozzleChanger(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChanger_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_StaticNozzleChanger_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChangerRef"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_StaticNozzleChangerRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticNozzleChangerRef_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void set_StaticNozzleChangerRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        void SetStaticNozzleChanger(int nOid, int nParentId, int nServerId, System.Nullable<int> staticNozzleChanger);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChangerNi"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChangerNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChangerNi_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChangerNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChanger"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChanger(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticNozzleChangerRef"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future ve" +
            "rsions of OIB")]
        int get_StaticNozzleChangerRef(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Reload_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute(Name="Create"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger dcInitializeData);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        
        [System.ServiceModel.OperationContractAttribute(), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NozzlePerReceptacle(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_NozzlePerReceptacle_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle_Long(long nOid, long nParentId, long nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Frozen"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Frozen(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Frozen_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Frozen_Long(long nOid, long nParentId, long nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Angle(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_Angle_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_Angle_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesAdd"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdjustableNozzleMagazinesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesAdd_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesRemove"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdjustableNozzleMagazinesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesRemove_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesClear"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdjustableNozzleMagazinesClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesClear_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesClear_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesSwap"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdjustableNozzleMagazinesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesSwap_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesMove"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AdjustableNozzleMagazinesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        [System.ServiceModel.OperationContractAttribute(Name="AdjustableNozzleMagazinesMove_Long"), 
         System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}


#pragma warning restore 1591
