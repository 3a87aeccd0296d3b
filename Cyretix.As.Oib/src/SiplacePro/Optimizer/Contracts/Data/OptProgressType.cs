/*
 * OCB_PROGRESS_NEWRSULT is 3, numerically 1 | 2, but the enum has no Flags attribute, so it
 * serializes only as its own name.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum OptProgressType : int
	{
		
		[EnumMember()]
		OCB_PROGRESS = 1,
		
		[EnumMember()]
		OCB_NEWRESULT = 2,
		
		[EnumMember()]
		OCB_PROGRESS_NEWRSULT = 3,
	}
}
