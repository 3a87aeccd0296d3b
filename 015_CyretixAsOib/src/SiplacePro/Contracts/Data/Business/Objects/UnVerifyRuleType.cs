namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The event that triggers an unverify rule.
    /// </summary>
	[DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", IsReference = false, Name = "UnVerifyRuleType")]
	public class UnVerifyRuleType : NonServerObjectBase
    {
		[DataMember]
		public int TriggerEvent_Int { get; set; }
    }
}
