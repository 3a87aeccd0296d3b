namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// A ServivceContract for class PlacementPositionInspection. 
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementPositionInspection")]
    public interface IPlacementPositionInspection
    {
        /// <summary>
        /// Service for method Reload
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementPositionInspection Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for method AssociationChanged
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Service for method AssociationChanged_Int
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Service for method Create
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementPositionInspection Create();

        /// <summary>
        /// Service for method CreateWithInitialData
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementPositionInspection CreateWithInitialData(PlacementPositionInspection dcInitializeData);


        /// <summary>
        /// Service for set_Length
        /// </summary>
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_Width
        /// </summary>
        [OperationContract(Name="set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_OffsetX
        /// </summary>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_OffsetY
        /// </summary>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_Omit
        /// </summary>
        [OperationContract(Name="set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);


        /// <summary>
        /// Service for get_DisplayLength
        /// </summary>
        [OperationContract(Name="get_DisplayLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_DisplayLength(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for set_DisplayLength
        /// </summary>
        [OperationContract(Name="set_DisplayLength")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisplayLength(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for get_DisplayWidth
        /// </summary>
        [OperationContract(Name="get_DisplayWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_DisplayWidth(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for set_DisplayWidth
        /// </summary>
        [OperationContract(Name="set_DisplayWidth")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DisplayWidth(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for get_TeachDataAvailable
        /// </summary>
        [OperationContract(Name="get_TeachDataAvailable")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_TeachDataAvailable(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Service for get_Inspect
        /// </summary>
        [OperationContract(Name="get_Inspect")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Inspect(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Service for set_Inspect
        /// </summary>
        [OperationContract(Name="set_Inspect")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Inspect(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Service for method CameraBlobs_IntAdd
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntAdd(int nOid, int nParentId, int nServerId, int? key1, int key2, int? value1);

        /// <summary>
        /// Service for method CameraBlobs_IntRemove
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntRemove(int nOid, int nParentId, int nServerId, int? key1, int key2);

        /// <summary>
        /// Service for method CameraBlobs_IntClear
        /// </summary>
        [OperationContract(Name="CameraBlobs_IntClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CameraBlobs_IntClear(int nOid, int nParentId, int nServerId);

    }
}
