/*
 * Declares a session-bound WCF contract for next-manufactured data, an object addressed by nOid,
 * nParentId and nServerId. It holds two integer references to production schedule data and one to
 * job data. These are given all at once through CreateInitialized or one at a time through the
 * set_ operations, and Reload returns the current data contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedData
    {

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedData Create();
        /// <summary>
        /// The three parameters are named after the links the set_ operations change, and are
        /// non-nullable. All three must therefore be supplied at creation.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedData CreateInitialized(int objNextManufacturedProdScheduleData, int objNextManufacturedProdScheduleData2, int objNextManufacturedJobData);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedData CreateWithInitialData(NextManufacturedData dcInitializeData);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedData Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="set_NextManufacturedJobData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedJobData(int nOid, int nParentId, int nServerId, int? value);
        /// <summary>
        /// The setters take int?, so after creation a link can be sent as null.
        /// </summary>
        [OperationContract(Name="set_NextManufacturedProdScheduleData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedProdScheduleData(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_NextManufacturedProdScheduleData2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedProdScheduleData2(int nOid, int nParentId, int nServerId, int? value);
    }
}
