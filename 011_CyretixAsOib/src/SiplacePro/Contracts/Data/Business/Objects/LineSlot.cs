/*
 * Holds the list of LineDevice entries for one slot, the level between LineSection and LineDevice
 * in the nesting under LineTopology, and reports them through ToString. CS1591 is disabled for the
 * whole file.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "LineSlot", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineSlot : NonServerObjectBase
    {
        [DataMember]
        public List<LineDevice> LineDevices { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The base summary is appended before LineDevices.Log(), so if that call throws, the
            // swallowed exception leaves only the base text with its trailing ", ".
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("LineDevices: {0}, ", LineDevices.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
