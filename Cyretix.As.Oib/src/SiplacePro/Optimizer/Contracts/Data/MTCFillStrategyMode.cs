/*
 * Names a fill strategy. Undefined at 0 is what an unset field holds, three strategies take 1 to
 * 3, and five reserved values take 4 to 8.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum MTCFillStrategyMode : int
	{
		
		[EnumMember()]
		Undefined = 0,
		
		[EnumMember()]
		BestPerformance = 1,
		
		[EnumMember()]
		FillOneCompPerCass = 2,
		
		[EnumMember()]
		TowerSortedByComp = 3,
		
		[EnumMember()]
		Reserved1 = 4,
		
		[EnumMember()]
		Reserved2 = 5,
		
		[EnumMember()]
		Reserved3 = 6,
		
		[EnumMember()]
		Reserved4 = 7,
		
		[EnumMember()]
		Reserved5 = 8,
	}
}
