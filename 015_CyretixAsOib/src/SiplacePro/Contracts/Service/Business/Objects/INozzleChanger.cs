using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Interface of service channel 'INozzleChanger'
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleChanger", SessionMode = SessionMode.Required)]
    public interface INozzleChanger : IChannelPing
    {
        /// <summary>Method 'CreateInitialized'</summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateInitialized(Nullable<Boolean> bNozzlePerReceptacle, Nullable<Boolean> bFrozen);

        /// <summary>Method 'get_StaticNozzleChanger'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "get_StaticNozzleChanger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChanger(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'get_StaticNozzleChangerNi'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "get_StaticNozzleChangerNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChangerNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'get_StaticNozzleChangerNi'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "get_StaticNozzleChangerNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger get_StaticNozzleChangerNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'get_StaticNozzleChangerRef'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "get_StaticNozzleChangerRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_StaticNozzleChangerRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'set_OffsetX'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_OffsetX")]	
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>Method 'set_OffsetY'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(Int32 nOid, Int32 nParentId, Int32 nServerId, Double value);

        /// <summary>Method 'set_StaticNozzleChanger'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_StaticNozzleChanger")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticNozzleChanger(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        /// <summary>Method 'set_StaticNozzleChanger'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_StaticNozzleChanger_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticNozzleChanger_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>Method 'set_StaticNozzleChangerRef'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_StaticNozzleChangerRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticNozzleChangerRef(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> nCouplerOid);

        /// <summary>Method 'set_StaticNozzleChangerRef'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract(Name = "set_StaticNozzleChangerRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticNozzleChangerRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> nCouplerOid);

        /// <summary>Method 'SetOffset'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset(Int32 nOid, Int32 nParentId, Int32 nServerId, Double dX, Double dY);

        /// <summary>Method 'SetStaticNozzleChanger'</summary>
        [Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetStaticNozzleChanger(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> staticNozzleChanger);

        /// <summary>Method 'Reload (int)'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'Reload (long)'</summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'AssociationChanged'</summary>
        [Obsolete]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <summary>Method 'AssociationChanged_Int'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>Method 'AssociationChanged_Int_Long'</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>Method 'Create'</summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger Create();

        /// <summary>Method 'CreateWithInitialData'</summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger dcInitializeData);

        /// <summary>Method 'GetOffset'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset(Int32 nOid, Int32 nParentId, Int32 nServerId, out  Double pdX, out Double pdY);

        /// <summary>Method 'GetOffset'</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, out  Double pdX, out Double pdY);

        /// <summary>Method 'set_NozzlePerReceptacle'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_NozzlePerReceptacle")]	
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);

        /// <summary>Method 'set_NozzlePerReceptacle'</summary>
        [OperationContract(Name = "set_NozzlePerReceptacle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzlePerReceptacle_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        /// <summary>Method 'set_Frozen'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Frozen")]	
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Frozen(Int32 nOid, Int32 nParentId, Int32 nServerId, Boolean value);

        /// <summary>Method 'set_Frozen'</summary>
        [OperationContract(Name = "set_Frozen_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Frozen_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Boolean value);

        /// <summary>Method 'get_Angle'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_Angle(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'get_Angle'</summary>
        [OperationContract(Name = "get_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Double get_Angle_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'AdjustableNozzleMagazinesAdd'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "AdjustableNozzleMagazinesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        /// <summary>Method 'AdjustableNozzleMagazinesRemove'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "AdjustableNozzleMagazinesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nIndex);

        /// <summary>Method 'AdjustableNozzleMagazinesClear'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "AdjustableNozzleMagazinesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'AdjustableNozzleMagazinesSwap'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "AdjustableNozzleMagazinesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesSwap(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKey1, Int32 nKey2);

        /// <summary>Method 'AdjustableNozzleMagazinesMove'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "AdjustableNozzleMagazinesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesMove(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 nKeyFrom, Int32 nKeyTo);

        /// <summary>Method 'AdjustableNozzleMagazinesAdd'</summary>
        [OperationContract(Name = "AdjustableNozzleMagazinesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>Method 'AdjustableNozzleMagazinesRemove'</summary>
        [OperationContract(Name = "AdjustableNozzleMagazinesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nIndex);

        /// <summary>Method 'AdjustableNozzleMagazinesClear'</summary>
        [OperationContract(Name = "AdjustableNozzleMagazinesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'AdjustableNozzleMagazinesSwap'</summary>
        [OperationContract(Name = "AdjustableNozzleMagazinesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesSwap_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKey1, Int32 nKey2);

        /// <summary>Method 'AdjustableNozzleMagazinesMove'</summary>
        [OperationContract(Name = "AdjustableNozzleMagazinesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AdjustableNozzleMagazinesMove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 nKeyFrom, Int32 nKeyTo);
    }
}
