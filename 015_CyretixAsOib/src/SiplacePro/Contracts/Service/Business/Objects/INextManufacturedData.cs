/*
 * Declares the session-bound WCF contract for a NextManufacturedData object with three
 * integer-valued properties: NextManufacturedProdScheduleData, NextManufacturedProdScheduleData2
 * and NextManufacturedJobData. Clients create the object empty, from a data contract, or through
 * CreateInitialized with all three values. They can then reload it or change each property through
 * its own setter, addressing the object with the nOid, nParentId and nServerId trio. The Int32 and
 * Int64 variants of each per-object operation have distinct operation names, and every operation
 * declares SiplaceProInterfaceFault as its fault.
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
       Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedData")]
    public partial interface INextManufacturedData 
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// CreateInitialized takes all three values as non-nullable int and has no Int64 variant.
        /// Null, or a value above Int32.MaxValue (2,147,483,647), cannot be passed here; it can
        /// only be set afterwards through the nullable setters, using the _Long ones for 64-bit
        /// values.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData CreateInitialized(
		int objNextManufacturedProdScheduleData, 
		int objNextManufacturedProdScheduleData2, 
		int objNextManufacturedJobData);
        
        /// <summary>
        /// Obsolete only warns callers at compile time, so this Int32 Reload remains in the service
        /// description; identifiers beyond Int32 range need Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData Reload(
               System.Int32 nOid, 			System.Int32 nParentId, 			int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData Reload_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			long nServerId);

        /// <summary>
        /// The aid argument is an AssociationId here but a plain Int32 in the two variants below,
        /// which take their operation names from their method names.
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
        /// Create takes no arguments; CreateWithInitialData takes a filled NextManufacturedData
        /// data contract instead.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData Create();
        
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NextManufacturedData CreateWithInitialData(
               NextManufacturedData dcInitializeData);

        
        
        /// <summary>
        /// Each setter takes a nullable value, so null can be passed through the contract. The
        /// Int32 setter takes int? and its _Long counterpart takes long?, matching the width of the
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "set_NextManufacturedProdScheduleData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NextManufacturedProdScheduleData(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int? value);

        [OperationContract(Name = "set_NextManufacturedProdScheduleData_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedProdScheduleData_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	long? value);
        
        
        /// <summary>
        /// This is a separate operation with the same parameter shape as
        /// set_NextManufacturedProdScheduleData, and it addresses
        /// NextManufacturedProdScheduleData2.
        /// </summary>
        [OperationContract(Name = "set_NextManufacturedProdScheduleData2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NextManufacturedProdScheduleData2(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int? value);

        [OperationContract(Name = "set_NextManufacturedProdScheduleData2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedProdScheduleData2_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	long? value);
        
        
        /// <summary>
        /// The job setter follows the same pattern: int? with Int32 identifiers, long? with Int64
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "set_NextManufacturedJobData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NextManufacturedJobData(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	int? value);

        [OperationContract(Name = "set_NextManufacturedJobData_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NextManufacturedJobData_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	long? value);
    }
}
