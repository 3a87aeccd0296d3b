/*
 * Picks an optimization level: Undefined_0 at 0 for an unset field, Level_1 to Level_3 at 1 to 3,
 * and Level_Custom at 4.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum OptimizationLevel : int
	{
		
		[EnumMember()]
		Undefined_0 = 0,
		
		[EnumMember()]
		Level_1 = 1,
		
		[EnumMember()]
		Level_2 = 2,
		
		[EnumMember()]
		Level_3 = 3,
		
		[EnumMember()]
		Level_Custom = 4,
	}
}
