/*
 * Declares a session-bound WCF contract for next-manufactured job data, addressed by nOid,
 * nParentId and nServerId. It holds a job display path, set at creation or through
 * set_JobDisplayPath, and a collection of integer entries edited by Add, Clear and Remove. Reload
 * returns the current data contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedJobData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedJobData
    {

        /// <summary>
        /// With no Name given, the wire name is the method name. It replaces the obsolete
        /// AssociationChanged's AssociationId with an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedJobData Create();
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedJobData CreateInitialized(string strJobDisplayPath);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedJobData CreateWithInitialData(NextManufacturedJobData dcInitializeData);
        /// <summary>
        /// Add and Remove both take the nullable value itself, so entries are removed by value and
        /// not by position or key.
        /// </summary>
        [OperationContract(Name="NextManufacturedJobDataColAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColAdd(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="NextManufacturedJobDataColClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="NextManufacturedJobDataColRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColRemove(int nOid, int nParentId, int nServerId, int? value);
        /// <summary>
        /// Takes the same id triple as the edit operations, letting a client read back the state
        /// those calls produced.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedJobData Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="set_JobDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_JobDisplayPath(int nOid, int nParentId, int nServerId, string value);
    }
}
