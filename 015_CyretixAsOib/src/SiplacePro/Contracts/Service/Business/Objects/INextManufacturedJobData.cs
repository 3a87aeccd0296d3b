/*
 * Declares the session-bound WCF contract for a NextManufacturedJobData object. It covers creating
 * the object (empty, from a data contract, or from a job display path), reloading it, reporting
 * association changes, setting JobDisplayPath and editing the NextManufacturedJobDataCol
 * collection. Per-object calls name their target with the nOid, nParentId and nServerId trio,
 * either in an obsolete Int32 form or in a _Long Int64 form with a distinct operation name. Every
 * operation declares SiplaceProInterfaceFault.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    ///<summary>
    /// The service contract as it's known by the service runtime
    ///</summary>
    [ServiceContract(
       SessionMode=SessionMode.Required,
       Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedJobData")]
    public partial interface INextManufacturedJobData 
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// CreateInitialized takes only the job display path. The collection cannot be filled
        /// through this call and is edited afterwards with the Col operations.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData CreateInitialized(
		System.String strJobDisplayPath);
        
        /// <summary>
        /// Obsolete only warns at compile time, so Int32 callers still reach this operation;
        /// identifiers beyond Int32.MaxValue need Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData Reload(
               System.Int32 nOid, 			System.Int32 nParentId, 			int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData Reload_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			long nServerId);

        /// <summary>
        /// The aid argument is an AssociationId here but a plain Int32 in the two variants below,
        /// whose operation names are their method names.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(
               System.Int32 nOid, 			System.Int32 nParentId, 			System.Int32 nServerId, 			AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
               System.Int32 nOid, 			System.Int32 nParentId, 			System.Int32 nServerId, 			System.Int32 aid);

        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			System.Int64 nServerId, 			System.Int32 aid);

        
        /// <summary>
        /// Create takes no input; CreateWithInitialData starts from a filled
        /// NextManufacturedJobData data contract.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData Create();
        
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedJobData CreateWithInitialData(
               NextManufacturedJobData dcInitializeData);

        
        
        /// <summary>
        /// The path is passed as a string in both forms; only the identifiers widen in the _Long
        /// variant.
        /// </summary>
        [OperationContract(Name = "set_JobDisplayPath")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_JobDisplayPath(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	string value);

        [OperationContract(Name = "set_JobDisplayPath_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_JobDisplayPath_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	string value);
        
        
        /// <summary>
        /// NextManufacturedJobDataCol is edited by value, not by key: Add and Remove each take one
        /// nullable value, while Clear takes none. The Int32 forms use int? and the _Long forms use
        /// long?, so values above Int32.MaxValue can only be added or removed through the _Long
        /// operations.
        /// </summary>
        [OperationContract(Name = "NextManufacturedJobDataColAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedJobDataColAdd(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int? value);
        
        
        [OperationContract(Name = "NextManufacturedJobDataColRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedJobDataColRemove(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int? value);

        [OperationContract(Name = "NextManufacturedJobDataColClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedJobDataColClear(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId);       


        /// <summary>
        /// These _Long collection operations are the non-obsolete way to edit the collection,
        /// taking 64-bit identifiers and long? values.
        /// </summary>
        [OperationContract(Name = "NextManufacturedJobDataColAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColAdd_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	long? value);
        
        
        [OperationContract(Name = "NextManufacturedJobDataColRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColRemove_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	long? value);

        /// <summary>
        /// Clearing takes no value, so its only arguments are the identifier trio.
        /// </summary>
        [OperationContract(Name = "NextManufacturedJobDataColClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedJobDataColClear_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId);      
    }
}
