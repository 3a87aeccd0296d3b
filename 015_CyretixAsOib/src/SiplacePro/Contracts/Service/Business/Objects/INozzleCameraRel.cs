using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Interface of service channel 'INozzleCameraRel'
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleCameraRel", SessionMode = SessionMode.Required)]
    public interface INozzleCameraRel : IChannelPing
    {
        /// <summary>Method 'CreateInitialized'</summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel CreateInitialized();

        /// <summary>Method 'Reload (int)'</summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'Reload (long)'</summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel Create();

        /// <summary>Method 'CreateWithInitialData'</summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel dcInitializeData);

        /// <summary>Method 'AddComponentSensors'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AddComponentSensors(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'AddComponentSensors'</summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AddComponentSensors_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'get_HasAtLeastOneComponentSensorConfigured'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_HasAtLeastOneComponentSensorConfigured")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_HasAtLeastOneComponentSensorConfigured(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'get_HasAtLeastOneComponentSensorConfigured'</summary>
        [OperationContract(Name = "get_HasAtLeastOneComponentSensorConfigured_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_HasAtLeastOneComponentSensorConfigured_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'NozzleAccelerationsAdd'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "NozzleAccelerationsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1, Nullable<Int32> value1);

        /// <summary>Method 'NozzleAccelerationsRemove'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "NozzleAccelerationsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> key1);

        /// <summary>Method 'NozzleAccelerationsClear'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "NozzleAccelerationsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'NozzleAccelerationsAdd'</summary>
        [OperationContract(Name = "NozzleAccelerationsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> key1, Nullable<Int64> value1);

        /// <summary>Method 'NozzleAccelerationsRemove'</summary>
        [OperationContract(Name = "NozzleAccelerationsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> key1);

        /// <summary>Method 'NozzleAccelerationsClear'</summary>
        [OperationContract(Name = "NozzleAccelerationsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>Method 'CamerasAdd2'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CamerasAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 CamerasAdd2(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        /// <summary>Method 'CamerasAdd2'</summary>
        [OperationContract(Name = "CamerasAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 CamerasAdd2_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>Method 'CamerasAdd'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CamerasAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasAdd(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        /// <summary>Method 'CamerasRemove'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CamerasRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasRemove(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> value);

        /// <summary>Method 'CamerasClear'</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "CamerasClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasClear(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>Method 'CamerasAdd'</summary>
        [OperationContract(Name = "CamerasAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasAdd_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>Method 'CamerasRemove'</summary>
        [OperationContract(Name = "CamerasRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasRemove_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>Method 'CamerasClear'</summary>
        [OperationContract(Name = "CamerasClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CamerasClear_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);
    }
}
