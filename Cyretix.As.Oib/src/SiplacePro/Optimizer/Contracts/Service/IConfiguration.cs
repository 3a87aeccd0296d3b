/*
 * Defines the sessionful configuration contract. It covers reading the current user and the
 * maximum OID information, logging on, and reading or saving optimization parameters. Those
 * parameters belong to an object named by path or OID together with its ObjectType. The OID
 * variants exist with int, marked Obsolete, and with long. SessionMode.Required means each client
 * channel works within one service session.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Faults;
	
	
	[ServiceContractAttribute(SessionMode=SessionMode.Required, Name="IConfiguration", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
	public interface IConfiguration
	{
		
		/// <summary>
		/// Without a Name, this getter's wire operation is get_CurrentUser, and the MaxOIDInfo
		/// getter's is get_MaxOIDInfo.
		/// </summary>
		string CurrentUser
		{
			[OperationContractAttribute()]
			[FaultContract(typeof(SiplaceProOptimizerFault))]
			get;
		}
		
		Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OIDInfo MaxOIDInfo
		{
			[OperationContractAttribute()]
			[FaultContract(typeof(SiplaceProOptimizerFault))]
			get;
		}

		/// <summary>
		/// type states what kind of object fullpath names; left at its default, it means
		/// ClusterJob.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters GetConfiguration(string fullpath, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters GetConfiguration2(int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters GetConfiguration2_Long(long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword);
		
		/// <summary>
		/// Reports its result as a bool; failures the service signals arrive as
		/// SiplaceProOptimizerFault.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		bool SaveConfiguration(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters parameters, string fullpath, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
		
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		[System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
		bool SaveConfiguration2(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters parameters, int nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
		
		/// <summary>
		/// The long form accepts OIDs beyond int.MaxValue; calling the int form SaveConfiguration2
		/// produces an Obsolete warning.
		/// </summary>
		[OperationContractAttribute()]
		[FaultContract(typeof(SiplaceProOptimizerFault))]
		bool SaveConfiguration2_Long(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizationParameters parameters, long nOID, Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ObjectType type);
	}
}
