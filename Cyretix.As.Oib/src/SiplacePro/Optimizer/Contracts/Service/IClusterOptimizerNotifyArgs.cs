/*
 * Carries the same six clustering notifications as the other notify contracts. Each operation here
 * takes a single args object from the Events namespace instead of separate parameters. Fields can
 * then be added to those data contracts without changing any operation signature.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service
{
	using System.ServiceModel;
	
	[ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Service")]
	public interface IClusterOptimizerNotifyArgs
	{
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterOptimizationComplete3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptCompleteArgs args);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ClusterProgress3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptProgressArgs args);
		
		/// <summary>
		/// ClusterState3 alone is request-reply, so the sender blocks until the receiver's handler
		/// returns.
		/// </summary>
		[OperationContractAttribute()]
		void ClusterState3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptStateArgs args);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ResultErrorClusterCount3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptResultErrorCountArgs args);
		
		[OperationContractAttribute(IsOneWay=true)]
		void ResultSolutionCharacteristics3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptResultArgs args);
		
		[OperationContractAttribute(IsOneWay=true)]
		void SessionTerminated3(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.ClusterOptSessionTerminatedArgs args);
	}
}
