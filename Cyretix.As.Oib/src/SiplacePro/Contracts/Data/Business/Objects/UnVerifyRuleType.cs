namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data of an un-verify rule: the event that triggers it, as the int value of UnVerifyRuleTriggerEvent.
    /// </summary>
    [DataContract(Name = "UnVerifyRuleType", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class UnVerifyRuleType : NonServerObjectBase
    {
        #region Properties
        [DataMember]
        public int TriggerEvent_Int { get; set; }
        #endregion Properties
    }
}
