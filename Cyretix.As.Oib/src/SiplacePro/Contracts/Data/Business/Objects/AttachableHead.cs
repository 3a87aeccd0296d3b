using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// Placement of one attachable head on a head position; renaming the contract name or namespace
    /// breaks existing peers.
    /// </summary>
    [DataContract(Name = "AttachableHead", Namespace = "http://www.placement-data.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class AttachableHead : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the segments built into the system.
        /// </summary>
        /// <value>The segments.</value>
        [DataMember]
        public List<Segment> Segments { set; get; }


        /// <summary>
        /// Identifier for attached attachable head
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 StaticAttachableHead_Long { get; set; }

        /// <summary>
        /// Identifier for attached attachable head
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new StaticAttachableHead_Long property instead.")]
        public int StaticAttachableHead { get { return (int)StaticAttachableHead_Long; } set { StaticAttachableHead_Long = value; } }

        /// <summary>
        /// Gets or sets the index of the placement position reference.
        /// </summary>
        /// <value>
        /// The index of the placement position reference.
        /// </value>
        [DataMember(Order = 2)]
        public int HeadPositionIndex { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [omit head].
        /// </summary>
        /// <value><c>true</c> if [omit head]; otherwise, <c>false</c>.</value>
        [DataMember(Order = 3)]
        public bool OmitHead { get; set; }

        /// <summary>
        /// Gets or sets the simulation performance factor.
        /// </summary>
        /// <value>
        /// The simulation performance factor.
        /// </value>
        [DataMember(Order = 3)]
        public double SimulationPerformanceFactor { get; set; }

        /// <summary>
        /// Segments.Log() is called on a possibly null list; any exception ends logging early and
        /// returns only what was appended so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Segments: {0}, ", Segments.Log());
                // Only the 64-bit identifier is logged, since the obsolete int property mirrors
                // it.
                sb.AppendFormatSafe("StaticAttachableHead_Long: {0}, ", StaticAttachableHead_Long);
                sb.AppendFormatSafe("HeadPositionIndex: {0}, ", HeadPositionIndex);
                sb.AppendFormatSafe("OmitHead: {0}, ", OmitHead);
                sb.AppendFormatSafe("SimulationPerformanceFactor: {0}, ", SimulationPerformanceFactor);
            }
            catch { }
            return sb.ToString();
        }
    }
}
