/*
 * Lists optimizer kernel states in numeric order, from KS_UNDEFINED at 0 to KS_WRITE_OUTPUT at 14.
 * Each of the nine optimizing phases sits at its phase number plus 3; for example, KS_OPTIMIZING_5
 * is 8. A numeric comparison against KS_OPT_COMPLETE at 13 therefore separates the earlier states
 * from the later ones.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum OptKernelState : int
	{
		
		[EnumMember()]
		KS_UNDEFINED = 0,
		
		[EnumMember()]
		KS_IDLE = 1,
		
		[EnumMember()]
		KS_READ_INPUT = 2,
		
		[EnumMember()]
		KS_ANALYSING = 3,
		
		[EnumMember()]
		KS_OPTIMIZING_1 = 4,
		
		[EnumMember()]
		KS_OPTIMIZING_2 = 5,
		
		[EnumMember()]
		KS_OPTIMIZING_3 = 6,
		
		[EnumMember()]
		KS_OPTIMIZING_4 = 7,
		
		[EnumMember()]
		KS_OPTIMIZING_5 = 8,
		
		[EnumMember()]
		KS_OPTIMIZING_6 = 9,
		
		[EnumMember()]
		KS_OPTIMIZING_7 = 10,
		
		[EnumMember()]
		KS_OPTIMIZING_8 = 11,
		
		[EnumMember()]
		KS_OPTIMIZING_9 = 12,
		
		[EnumMember()]
		KS_OPT_COMPLETE = 13,
		
		[EnumMember()]
		KS_WRITE_OUTPUT = 14,
	}
}
