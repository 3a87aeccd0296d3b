/*
 * Declares the WCF service contract through which a client works with a next-manufactured
 * production schedule data object held in a session on the service side. Objects are addressed by
 * the triple of object id, parent id and server id. Each operation that takes that triple comes as
 * an Obsolete int overload and a _Long overload, kept apart on the wire by explicit operation
 * names. Any operation may report failure as a typed SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF reject bindings without session support, so calls from one
    /// proxy share a session. The namespace string fixes the contract's wire identity, and changing
    /// it breaks clients built against it.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedProductionScheduleData", SessionMode=SessionMode.Required)]
    public interface INextManufacturedProductionScheduleData : IChannelPing
    {
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateInitialized")]
        NextManufacturedProductionScheduleData CreateInitialized(string strProductionScheduleDisplayPath);
        /// <summary>
        /// Calling the int overloads raises a compiler warning but still works. Reload_Long accepts
        /// identifiers beyond int.MaxValue, which the int overload cannot address.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedProductionScheduleData Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NextManufacturedProductionScheduleData Reload_Long(long nOid, long nParentId, long nServerId);
        [Obsolete, OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// This OperationContract has no Name, so the wire name is the method name itself. Unlike
        /// AssociationChanged, the _Int variants pass the association as a plain int instead of an
        /// AssociationId.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract, Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// There are three ways to obtain a data object. Create takes no input,
        /// CreateWithInitialData takes a filled data object, and CreateInitialized takes only the
        /// display path.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Create")]
        NextManufacturedProductionScheduleData Create();
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateWithInitialData")]
        NextManufacturedProductionScheduleData CreateWithInitialData(NextManufacturedProductionScheduleData dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_ProductionScheduleDisplayPath")]
        void set_ProductionScheduleDisplayPath(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_ProductionScheduleDisplayPath_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionScheduleDisplayPath_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// The recipe entry is a nullable int, so null can be sent. The _Long overload widens it to
        /// long? along with the identifiers.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NextManufacturedRecipesAdd")]
        void NextManufacturedRecipesAdd(int nOid, int nParentId, int nServerId, int? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NextManufacturedRecipesAdd_Long")]
        void NextManufacturedRecipesAdd_Long(long nOid, long nParentId, long nServerId, long? value);
        [OperationContract(Name="NextManufacturedRecipesRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedRecipesRemove(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="NextManufacturedRecipesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesRemove_Long(long nOid, long nParentId, long nServerId, long? value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="NextManufacturedRecipesClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="NextManufacturedRecipesClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedRecipesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
