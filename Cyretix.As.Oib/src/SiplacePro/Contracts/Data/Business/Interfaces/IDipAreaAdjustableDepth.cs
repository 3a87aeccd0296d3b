/*
 * Plain data contract class that pairs a DipAreaRect with minimum and maximum flux thickness
 * values; it has three serialized members and no logic.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [DataContract(Name = "IDipAreaAdjustableDepth", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
    public class IDipAreaAdjustableDepth
    {
        [DataMember]
        public int MinFluxThickness { get; set; }

        [DataMember]
        public DipAreaRect DipAreaRect { get; set; }

        [DataMember]
        public int MaxFluxThickness { get; set; }
    }
}
