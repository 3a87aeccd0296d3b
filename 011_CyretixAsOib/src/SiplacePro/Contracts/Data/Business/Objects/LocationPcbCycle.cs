/*
 * Records one location's cycle values: station name, location number, PCB cycle, build time,
 * sequence order, transport mode, three head and assignment integers, and the NozzleOnSegment list
 * used there. OptimizationLinks.LocationPcbCycles collects these objects. The class has no
 * declared base class, so base.ToString() gives the fully qualified type name.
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
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    

    [DataContract(Name = "LocationPcbCycle", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LocationPcbCycle
    {
        [DataMember]
        public List<NozzleOnSegment> NozzleOnSegments { get; set; }
        [DataMember]
        public string StationName { get; set; }
        [DataMember]
        public int LocationNumber { get; set; }
        [DataMember]
        public int PCBCycle { get; set; }
        [DataMember]
        public int BuildTime { get; set; }
        /// <summary>
        /// Order 1, 2 and 3 place SequenceOrder, then PcbTransportMode, then
        /// BoardElementAssignment, HeadCycleCount and HeadFunctionPrinciple (alphabetical within
        /// Order 3) after the five unordered members.
        /// </summary>
        [DataMember(Order=1)]
        public int SequenceOrder { get; set; }
        [DataMember(Order=2)]
        public int PcbTransportMode { get; set; }
        [DataMember(Order=3)]
        public int HeadFunctionPrinciple { get; set; }
        [DataMember(Order=3)]
        public int HeadCycleCount { get; set; }
        [DataMember(Order=3)]
        public int BoardElementAssignment { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The three Order 3 members are not printed, and the last entry has no trailing ", ",
            // as in "NozzleOnSegments:..."; any exception returns the text built so far.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("StationName: {0}, ", StationName);
                sb.AppendFormatSafe("LocationNumber: {0}, ", LocationNumber);
                sb.AppendFormatSafe("PCBCycle: {0}, ", PCBCycle);
                sb.AppendFormatSafe("BuildTime: {0}, ", BuildTime);
                sb.AppendFormatSafe("SequenceOrder: {0}, ", SequenceOrder);
                sb.AppendFormatSafe("PcbTransportMode: {0}, ", PcbTransportMode);
                sb.AppendFormatSafe("NozzleOnSegments:{0}", NozzleOnSegments.Log());
            }
            catch { }
            return sb.ToString();
        }
    }
}
