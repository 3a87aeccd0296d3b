/*
 * Default at 0 is what an unset field holds; DoNotPersistResults is the only other choice.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum OptimizerRuntimeParameter : int
	{
		
		[EnumMember()]
		Default = 0,
		
		[EnumMember()]
		DoNotPersistResults = 1,
	}
}
