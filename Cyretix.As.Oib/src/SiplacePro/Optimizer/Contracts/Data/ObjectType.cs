/*
 * Names the kind of object addressed; ClusterJob is 0, so an unset ObjectType argument means
 * ClusterJob.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum ObjectType : int
	{
		
		[EnumMember()]
		ClusterJob = 0,
		
		[EnumMember()]
		Job = 1,
		
		[EnumMember()]
		Recipe = 2,
	}
}
