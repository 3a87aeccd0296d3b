/*
 * Declares the notifications of a clustering run: completion, progress, state, error counts,
 * solution characteristics and session end. Every operation is one-way, so the sender neither
 * waits for the receiver nor sees its exceptions.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
	using System.ServiceModel;
	
	[ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
	public interface IClusterOptimizerNotify
	{
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterOptimizationComplete(int nSuccess);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterProgress(double dRunTime, int lPercent);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterState(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ClusterOptState stateCode, string stringparam);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ResultErrorClusterCount(double dRunTime, int lErrorCount, int lWarningCount, int lInfoCount, bool bWriteOK);
		
		/// <summary>
		/// The characteristics arrive as one XML string, not as a typed object.
		/// </summary>
		[OperationContractAttribute(IsOneWay=true)]
		void ResultSolutionCharacteristics(string xmlCharacteristics);
		
		[OperationContractAttribute(IsOneWay=true)]
		void SessionTerminated();
	}
}
