/*
 * Repeats the clustering notifications of IClusterOptimizerNotify with a trailing
 * strClientInstanceId on each operation, so every call names the client instance it concerns.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
	using System.ServiceModel;
	
	[ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
	public interface IClusterOptimizerNotify2
	{
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterOptimizationComplete2(int nSuccess, string strClientInstanceId);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterProgress2(double dRunTime, int lPercent, string strClientInstanceId);
		
		/// <summary>
		/// Unlike the other operations, ClusterState2 is not one-way: the sender waits for the
		/// receiver to return, so a slow or failing handler delays or faults the sender.
		/// </summary>
		[OperationContractAttribute()]
		void ClusterState2(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.ClusterOptState stateCode, string stringparam, string strClientInstanceId);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ResultErrorClusterCount2(double dRunTime, int lErrorCount, int lWarningCount, int lInfoCount, bool bWriteOK, string strClientInstanceId);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ResultSolutionCharacteristics2(string xmlCharacteristics, string strClientInstanceId);
		
		[OperationContractAttribute(IsOneWay=true)]
		void SessionTerminated2(string strClientInstanceId);
	}
}
