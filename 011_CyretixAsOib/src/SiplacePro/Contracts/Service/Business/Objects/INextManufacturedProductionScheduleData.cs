/*
 * Declares a session-bound WCF contract for next-manufactured production schedule data, addressed
 * by nOid, nParentId and nServerId. It holds a production schedule display path and a collection
 * of recipe references held as integers. The path is set at creation or through
 * set_ProductionScheduleDisplayPath, and the collection is changed through Add, Clear and Remove.
 * Reload returns the current data contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedProductionScheduleData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedProductionScheduleData
    {

        /// <summary>
        /// Has no Name, so it is exposed as AssociationChanged_Int. It is the int form of the
        /// obsolete AssociationChanged.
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
        NextManufacturedProductionScheduleData Create();
        /// <summary>
        /// Takes only the display path, so the recipe collection is filled afterwards through
        /// NextManufacturedRecipesAdd.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedProductionScheduleData CreateInitialized(string strProductionScheduleDisplayPath);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedProductionScheduleData CreateWithInitialData(NextManufacturedProductionScheduleData dcInitializeData);
        [OperationContract(Name="NextManufacturedRecipesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesAdd(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="NextManufacturedRecipesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Like Add, it takes a nullable value, so a recipe is removed by value and null can be
        /// sent.
        /// </summary>
        [OperationContract(Name="NextManufacturedRecipesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesRemove(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedProductionScheduleData Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The path is a plain string, so a null or empty value reaches the server unchanged by
        /// this contract.
        /// </summary>
        [OperationContract(Name="set_ProductionScheduleDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionScheduleDisplayPath(int nOid, int nParentId, int nServerId, string value);
    }
}
