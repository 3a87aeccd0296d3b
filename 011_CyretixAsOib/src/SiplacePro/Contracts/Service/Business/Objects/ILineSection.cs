namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    using LineSection = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineSection;

    /// <summary>
    /// The ILineSection.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineSection")]
    public interface ILineSection
    {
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
        LineSection Reload(int nOid, int nParentId, int nServerId);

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
        LineSection Create();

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
        LineSection CreateWithInitialData(LineSection dcInitializeData);

        /// <summary>
        /// The set name.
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
        /// <param name="value">
        /// The value.
        /// </param>
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The set description.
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
        /// <param name="value">
        /// The value.
        /// </param>
        [OperationContract(Name = "set_Description")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Description(int nOid, int nParentId, int nServerId, string value);

        /// <summary>
        /// The line slots add.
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
        /// <param name="value">
        /// The value.
        /// </param>
        [OperationContract(Name = "LineSlotsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsAdd(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// The line slots remove.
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
        /// <param name="nIndex">
        /// The nIndex.
        /// </param>
        [OperationContract(Name = "LineSlotsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// The line slots clear.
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
        [OperationContract(Name = "LineSlotsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The line slots swap.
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
        /// <param name="nKey1">
        /// The nKey1.
        /// </param>
        /// <param name="nKey2">
        /// The nKey2.
        /// </param>
        [OperationContract(Name = "LineSlotsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// The line slots move.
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
        /// <param name="nKeyFrom">
        /// The nKeyFrom.
        /// </param>
        /// <param name="nKeyTo">
        /// The nKeyTo.
        /// </param>
        [OperationContract(Name = "LineSlotsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
