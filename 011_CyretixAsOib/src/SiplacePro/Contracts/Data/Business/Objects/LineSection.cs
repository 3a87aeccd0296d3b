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
    

    [DataContract(Name = "LineSection", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineSection : NonServerObjectBase
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// The serializer keeps list order, so slot order survives a round trip; the list is null
        /// unless assigned.
        /// </summary>
        [DataMember]
        public List<LineSlot> LineSlots { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A failure in LineSlots.Log() ends the summary after Description, because the catch
            // discards the exception.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("Description: {0}, ", Description);
                sb.AppendFormatSafe("LineSlots: {0}, ", LineSlots.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
