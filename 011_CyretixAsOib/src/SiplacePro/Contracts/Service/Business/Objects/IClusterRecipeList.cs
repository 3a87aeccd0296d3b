/*
 * Defines a session-bound WCF contract for a cluster-recipe list: create it, reload it, rename it
 * and edit its ClusterRecipes entries. Each per-object call is addressed by the same (nOid,
 * nParentId, nServerId) triple used by IClusterRecipe. Entries are added, removed or cleared one
 * call at a time by integer id, and no getter for the entries exists in this contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClusterRecipeList", SessionMode=global::System.ServiceModel.SessionMode.Required)]
	public interface IClusterRecipeList
	{
		[global::System.ServiceModel.OperationContractAttribute(Name="Reload")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList Reload(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// As in IClusterRecipe, the obsolete AssociationId form and AssociationChanged_Int are
		/// separate wire operations; the second is named after its method because it sets no Name.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[global::System.ObsoleteAttribute()]
		void AssociationChanged(int nOid, int nParentId, int nServerId, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
		
		[global::System.ServiceModel.OperationContractAttribute()]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="Create")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList Create();
		
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList CreateWithInitialData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList dcInitializeData);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="set_Name")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Name(int nOid, int nParentId, int nServerId, string value);
		
		/// <summary>
		/// The id is Nullable&lt;int&gt;, so null can be sent. The contract itself sets no rule for
		/// adding an id twice or removing one that is absent.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesAdd")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ClusterRecipesAdd(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
		
		[global::System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesRemove")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ClusterRecipesRemove(int nOid, int nParentId, int nServerId, global::System.Nullable<int> value);
		
		/// <summary>
		/// Needs only the triple; no ids are passed.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="ClusterRecipesClear")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ClusterRecipesClear(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Unlike CreateInitialized on IClusterRecipe, this one is not marked obsolete and takes
		/// only a name.
		/// </summary>
		[global::System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
		[global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList CreateInitialized(string strName);
	}
}
