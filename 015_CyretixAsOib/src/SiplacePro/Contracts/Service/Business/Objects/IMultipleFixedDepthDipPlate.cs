/*
 * Declares the session-bound WCF service contract through which clients create, reload and edit a
 * MultipleFixedDepthDipPlate, including its DipAreas map. Each per-object call names its target
 * with the nOid, nParentId and nServerId trio. Most of these operations come in two forms: an
 * obsolete one taking Int32 identifiers and a _Long one taking Int64 identifiers. The two forms
 * carry distinct operation names because a WCF contract cannot expose two operations under one
 * name. Because SessionMode is Required, the endpoint binding must support sessions, and every
 * operation declares SiplaceProInterfaceFault as a typed fault it may return.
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
       Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMultipleFixedDepthDipPlate")]
    public partial interface IMultipleFixedDepthDipPlate 
		: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Obsolete only raises compiler warnings for callers; the operation stays in the service
        /// description, so existing Int32 clients keep working. Identifiers above Int32.MaxValue
        /// (2,147,483,647) cannot be sent through this form, so Reload_Long must be used for them.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate Reload(
               System.Int32 nOid, 			System.Int32 nParentId, 			int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate Reload_Long(
               System.Int64 nOid, 			System.Int64 nParentId, 			long nServerId);

        /// <summary>
        /// Here the aid argument is typed as AssociationId, while AssociationChanged_Int and
        /// AssociationChanged_Int_Long below carry it as a plain Int32. Those two set no explicit
        /// Name, so their operation names are the method names themselves.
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
        /// Create takes no input and needs no identifiers; CreateWithInitialData below takes a
        /// populated MultipleFixedDepthDipPlate data contract instead.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate Create();
        
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate CreateWithInitialData(
               MultipleFixedDepthDipPlate dcInitializeData);

        
        /// <summary>
        /// DipAreas is edited one entry at a time: Add takes an int key and a nullable value,
        /// Remove needs only the key, and Clear takes no entry at all. In the _Long forms only the
        /// identifiers and the value widen to 64 bits; key1 stays int in every variant.
        /// </summary>
        [OperationContract(Name = "DipAreasAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DipAreasAdd(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	
			int key1, 	
			int? value1);

        [OperationContract(Name = "DipAreasRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DipAreasRemove(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId, 	
			int key1);		

        [OperationContract(Name = "DipAreasClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DipAreasClear(
              System.Int32 nOid, 	
			System.Int32 nParentId, 	
			int nServerId);       


        [OperationContract(Name = "DipAreasAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DipAreasAdd_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	
			int key1, 	
			long? value1);

        [OperationContract(Name = "DipAreasRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DipAreasRemove_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId, 	
			int key1);		

        [OperationContract(Name = "DipAreasClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DipAreasClear_Long(
              System.Int64 nOid, 	
			System.Int64 nParentId, 	
			long nServerId);      
    }
}
