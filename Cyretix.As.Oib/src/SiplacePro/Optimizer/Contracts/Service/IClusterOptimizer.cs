/*
 * Defines the sessionful cluster optimizer contract. It inherits the configuration, service state
 * and check-alive contracts, so one channel and one session expose all their operations together.
 * Clustering starts by path or by OID, each in variants that also take a client instance id and a
 * flag, and the OID variants exist with both int and long OIDs. WCF requires operation names to be
 * unique across the combined contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
	
	
	[ServiceContractAttribute(SessionMode=SessionMode.Required, Name="IClusterOptimizer", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
	public interface IClusterOptimizer : Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service.IConfiguration, 
			Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service.IServiceState, 
			Cyretix.As.Oib.Common.Contracts.Service.ICheckAlive
	{
		
		/// <summary>
		/// Name gives this getter its wire operation name; without it the operation would be called
		/// get_DatabaseId, after the accessor method.
		/// </summary>
		string DatabaseId
		{
			[OperationContractAttribute(Name="GetDatabaseIdForClusterOptimizer")]
			[FaultContract(typeof(SiplaceProOptimizerFault))]
			get;
		}
		
		string ProductVersion
		{
			[OperationContractAttribute(Name="GetProductVersionForClusterOptimizer")]
			[FaultContract(typeof(SiplaceProOptimizerFault))]
			get;
		}
		
		/// <summary>
		/// Obsolete with its error flag set to true: any C# call to this method or to
		/// StartClustering2 fails to build, though the operation stays in the contract.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use StartClusteringWithClientId instead and add ClientIdBehavior", true)]
		void StartClustering(string fullpath, string strEndpointAddress, string strBinding);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use StartClustering2WithClientId instead and add ClientIdBehavior", true)]
		void StartClustering2(int nOID, string strEndpointAddress, string strBinding);
		
		/// <summary>
		/// The int OID forms only warn when called; an OID above 2,147,483,647 needs a _Long form.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use the new method StartClustering2WithClientId_Long which uses OID of type " +
			"long.")]
		void StartClustering2WithClientId(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		void StartClustering2WithClientId_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use the new method StartClustering2WithClientId2_Long which uses OID of type " +
			"long.")]
		void StartClustering2WithClientId2(int nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
		
		/// <summary>
		/// Takes the same arguments as StartClustering2WithClientId_Long, plus
		/// bOnlyUseNewCallbacks.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		void StartClustering2WithClientId2_Long(long nOID, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		void StartClusteringWithClientId(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		void StartClusteringWithClientId2(string fullpath, string strEndpointAddress, string strBinding, string strClientInstanceId, bool bOnlyUseNewCallbacks);
	}
}
