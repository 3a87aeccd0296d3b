// Data contract of the operator-assist service that no part declared; it holds the members that the
// extension sets.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data
{
    /// <summary>
    /// One assist as it is sent to the operator-assist service.
    /// </summary>
    [DataContract(Name = "OperatorAssist", Namespace = "http://www.placement.example/OIB/2017/05/OperatorAssist/Contracts/Data")]
    public class OperatorAssist
    {
        [DataMember] public Guid AssistGuid { get; set; }
        [DataMember] public int AssistAccessType { get; set; }
        [DataMember] public int Priority { get; set; }
        [DataMember] public string ScenarioId { get; set; }
        [DataMember] public string ScenarioSourceId { get; set; }
        [DataMember] public string DescriptionEnglish { get; set; }
        [DataMember] public Dictionary<string, string> DescriptionTranslations { get; set; }
        [DataMember] public AssistLocation AssistLocation { get; set; }
    }
}
