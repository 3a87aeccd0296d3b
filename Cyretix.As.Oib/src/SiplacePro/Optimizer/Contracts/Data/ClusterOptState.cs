/*
 * Lists the states a cluster optimization reports, from CS_UNDEFINED at 0 through CS_SAVED at 10,
 * plus five reserved values 11 to 15. With DataContract and EnumMember the values cross the wire
 * by member name, so renaming a member changes the wire format.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum ClusterOptState : int
	{
		
		[EnumMember()]
		CS_UNDEFINED = 0,
		
		[EnumMember()]
		CS_IDLE = 1,
		
		[EnumMember()]
		CS_READ_INPUT = 2,
		
		[EnumMember()]
		CS_OPT_ANALYSING = 3,
		
		[EnumMember()]
		CS_OPT_INT_DATA = 4,
		
		[EnumMember()]
		CS_OPT_CLUSTER = 5,
		
		[EnumMember()]
		CS_OPT_LINEBAL = 6,
		
		[EnumMember()]
		CS_OPT_PRE_OUT = 7,
		
		[EnumMember()]
		CS_PAUSED = 8,
		
		[EnumMember()]
		CS_WRITE = 9,
		
		[EnumMember()]
		CS_SAVED = 10,
		
		[EnumMember()]
		Reserved1 = 11,
		
		[EnumMember()]
		Reserved2 = 12,
		
		[EnumMember()]
		Reserved3 = 13,
		
		[EnumMember()]
		Reserved4 = 14,
		
		[EnumMember()]
		Reserved5 = 15,
	}
}
