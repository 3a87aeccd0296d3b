#region

using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;

#endregion

// ReSharper disable once CheckNamespace
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    #region Service Contract

    /// <summary>
    /// Server side business object.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICamera")]
    public interface ICamera
    {
        #region Property Help methods

        /// <summary>
        /// ICamera::Reload
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Camera Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ICamera::AssociationChanged
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// ICamera::AssociationChanged
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// ICamera::Create
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Camera Create();

        /// <summary>
        /// ICamera::CreateWithInitialData
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Camera CreateWithInitialData(Camera dcInitializeData);

        /// <summary>
        /// ICamera::get_StaticCameraNi
        /// </summary>
        [OperationContract(Name = "get_StaticCameraNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [ReferencePreservingDataContractFormat]
        StaticCamera get_StaticCameraNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ICamera::get_StaticCamera
        /// </summary>
        [OperationContract(Name = "get_StaticCamera")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        StaticCamera get_StaticCamera(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// ICamera::set_StaticCamera
        /// </summary>
        [OperationContract(Name = "set_StaticCamera")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticCamera(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// ICamera::set_StaticCameraRef
        /// </summary>
        [OperationContract(Name = "set_StaticCameraRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StaticCameraRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// ICamera::get_StaticCameraRef
        /// </summary>
        [OperationContract(Name = "get_StaticCameraRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_StaticCameraRef(int nOid, int nParentId, int nServerId);
        #endregion

        #region static methodes

        /// <summary>
        /// ICamera::CreateInitialized
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Camera CreateInitialized(int objStaticCamera);

        #endregion
    }
    #endregion Service Contract
}
