/*
 * Defines a session-bound WCF contract for production data. Create and CreateWithInitialData
 * return a new ProductionData, and every other operation addresses an existing one through the
 * triple nOid, nParentId and nServerId. Recipe information is edited as key/value pairs through
 * add, remove and clear operations, and failures arrive as SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionData", SessionMode = SessionMode.Required)]
	public interface IProductionData
	{
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProductionData Reload(
			int nOid,
			int nParentId,
			int nServerId);

		/// <summary>
		/// Marked obsolete; AssociationChanged_Int takes the same ids with the association passed
		/// as an int instead of an AssociationId.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(
			int nOid,
			int nParentId,
			int nServerId,
			AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(
			int nOid,
			int nParentId,
			int nServerId,
			int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ProductionData Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        ProductionData CreateWithInitialData(
			ProductionData dcInitializeData);

		/// <summary>
		/// Key and value are nullable ints, so the contract lets a client send null for either.
		/// </summary>
		[OperationContract(Name = "RecipeInformationAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RecipeInformationAdd(
			int nOid,
			int nParentId,
			int nServerId,
			int? key1,
			int? value1);

		[OperationContract(Name = "RecipeInformationRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RecipeInformationRemove(
			int nOid,
			int nParentId,
			int nServerId,
			int? key1);

		[OperationContract(Name = "RecipeInformationClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void RecipeInformationClear(
			int nOid,
			int nParentId,
			int nServerId);
	}
}
