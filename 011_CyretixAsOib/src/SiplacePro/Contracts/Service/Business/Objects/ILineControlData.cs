namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    using LineControlData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineControlData;

    /// <summary>
    /// The ILineControlData.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineControlData")]
    public interface ILineControlData
    {
        /// <summary>
        /// The create initialized.
        /// </summary>
        /// <returns>
        /// The CreateInitialized.
        /// </returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateInitialized();

        /// <summary>
        /// The reload.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <returns>
        /// The Reload.
        /// </returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The association changed.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="aid">
        /// The aid.
        /// </param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The association changed_ int.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="aid">
        /// The aid.
        /// </param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The create.
        /// </summary>
        /// <returns>
        /// The Create.
        /// </returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Create();

        /// <summary>
        /// The create with initial data.
        /// </summary>
        /// <param name="dcInitializeData">
        /// The dcInitializeData.
        /// </param>
        /// <returns>
        /// The CreateWithInitialData.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateWithInitialData(LineControlData dcInitializeData);

        /// <summary>
        /// The download data add.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        /// <param name="value1">
        /// The value 1.
        /// </param>
        [OperationContract(Name = "DownloadDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        /// <summary>
        /// The download data remove.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        [OperationContract(Name = "DownloadDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataRemove(int nOid, int nParentId, int nServerId, int? key1);

        /// <summary>
        /// The download data clear.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        [OperationContract(Name = "DownloadDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The next manufactured data add.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        /// <param name="value1">
        /// The value 1.
        /// </param>
        [OperationContract(Name = "NextManufacturedDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        /// <summary>
        /// The next manufactured data remove.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        [OperationContract(Name = "NextManufacturedDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataRemove(int nOid, int nParentId, int nServerId, int? key1);

        /// <summary>
        /// The next manufactured data clear.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        [OperationContract(Name = "NextManufacturedDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The connection information add.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        /// <param name="value1">
        /// The value 1.
        /// </param>
        [OperationContract(Name = "ConnectionInformationAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        /// <summary>
        /// The connection information remove.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        /// <param name="key1">
        /// The key 1.
        /// </param>
        [OperationContract(Name = "ConnectionInformationRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationRemove(int nOid, int nParentId, int nServerId, int? key1);

        /// <summary>
        /// The connection information clear.
        /// </summary>
        /// <param name="nOid">
        /// The nOid.
        /// </param>
        /// <param name="nParentId">
        /// The nParentId.
        /// </param>
        /// <param name="nServerId">
        /// The nServerId.
        /// </param>
        [OperationContract(Name = "ConnectionInformationClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationClear(int nOid, int nParentId, int nServerId);
    }
}
