/*
 * Chooses among three integrity check modes; WarnOnly is 0, so it is also the value of an unset
 * field.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum IntegrityCheckMode : int
	{
		
		[EnumMember()]
		WarnOnly = 0,
		
		[EnumMember()]
		AllowHeadstepRecalcuation = 1,
		
		[EnumMember()]
		ForceHeadstepRecalculation = 2,
	}
}
