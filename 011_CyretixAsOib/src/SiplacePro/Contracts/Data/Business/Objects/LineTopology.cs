/*
 * Roots the line layout: a list of LineSection objects, each holding LineSlot lists that in turn
 * hold LineDevice lists, all serialized as one data contract graph.
 */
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
    

    [DataContract(Name = "LineTopology", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LineTopology : NonServerObjectBase
    {
        /// <summary>
        /// This is the only member declared here; a null list is sent as null and comes back null.
        /// </summary>
        [DataMember]
        public List<LineSection> LineSections { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Because of the empty catch, a failure in the nested Log() call still returns the
            // base summary.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("LineSections: {0}, ", LineSections.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
