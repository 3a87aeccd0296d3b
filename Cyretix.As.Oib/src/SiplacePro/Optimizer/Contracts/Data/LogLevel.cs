/*
 * Sets log verbosity: ERROR_ONLY at 0, which is also the default for an unset field, ALL at 1, and
 * five reserved values 2 to 6.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum LogLevel : int
	{
		
		[EnumMember()]
		ERROR_ONLY = 0,
		
		[EnumMember()]
		ALL = 1,
		
		[EnumMember()]
		Reserved1 = 2,
		
		[EnumMember()]
		Reserved2 = 3,
		
		[EnumMember()]
		Reserved3 = 4,
		
		[EnumMember()]
		Reserved4 = 5,
		
		[EnumMember()]
		Reserved5 = 6,
	}
}
