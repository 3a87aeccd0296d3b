/*
 * Reports an integrity check outcome. The values skip 2, so casting 2 to this type gives a value
 * with no EnumMember, which the serializer rejects.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using System.Runtime.Serialization;
	
	
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public enum IntegrityCheckResult : int
	{
		
		[EnumMember()]
		DataNotOk = 0,
		
		[EnumMember()]
		DataNotOkHeadStepRecalculationRecommended = 1,
		
		[EnumMember()]
		DataOk = 3,
		
		[EnumMember()]
		DataOkHeadStepsRecalculated = 4,
	}
}
