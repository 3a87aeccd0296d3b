/*
 * Selects one of four repartition modes numbered 1 to 4; default(ICPlacePosReparMode) is 0, which
 * is no member and cannot be serialized.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum ICPlacePosReparMode : int
	{
		
		[EnumMember()]
		RepAllowRepart = 1,
		
		[EnumMember()]
		RepAvoidRepart = 2,
		
		[EnumMember()]
		RepAvoidRepAndKeepSequence = 3,
		
		[EnumMember()]
		RepFindBestResult = 4,
	}
}
