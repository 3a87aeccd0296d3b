/*
 * Sets which messages are reported: LEVEL_UNDEFINED at 0, then ERR_MSGS, ERR_WARNING_MSGS and
 * ALL_MSGS at 1 to 3, plus reserved values 4 to 8.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum MsgLevel : int
	{
		
		[EnumMember()]
		LEVEL_UNDEFINED = 0,
		
		[EnumMember()]
		ERR_MSGS = 1,
		
		[EnumMember()]
		ERR_WARNING_MSGS = 2,
		
		[EnumMember()]
		ALL_MSGS = 3,
		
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
