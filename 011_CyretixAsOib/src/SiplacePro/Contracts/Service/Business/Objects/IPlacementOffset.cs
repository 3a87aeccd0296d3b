namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// A ServivceContract for class PlacementOffset. 
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPlacementOffset")]
    public interface IPlacementOffset
    {
        /// <summary>
        /// Service for method Reload
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementOffset Reload(int nOid, int nParentId, int nServerId);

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
        PlacementOffset Create();

        /// <summary>
        /// Service for method CreateWithInitialData
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementOffset CreateWithInitialData(PlacementOffset dcInitializeData);


        /// <summary>
        /// Service for set_OffsetY
        /// </summary>
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_OffsetX
        /// </summary>
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Service for set_Angle
        /// </summary>
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

    }
}
