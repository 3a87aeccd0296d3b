/*
 * Describes one fitted head: its segments, position index, an omit flag and a simulation
 * performance factor. As in AlternativeComponent, an obsolete int property wraps a 64-bit
 * identifier, so the old and new contract members always refer to one value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AttachableHead")]
    public class AttachableHead : NonServerObjectBase
    {
        [DataMember]
        public List<Segment> Segments { get; set; }

        /// <summary>
        /// The getter casts the long to int, so identifiers beyond int range wrap; the setter
        /// writes the long. This member has no Order and is read before StaticAttachableHead_Long
        /// (Order 26), so the long wins when a payload has both.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new StaticAttachableHead_Long property instead.")]
        public int StaticAttachableHead
        {
            get
            {
                return (int)StaticAttachableHead_Long;
            }
            set
            {
                StaticAttachableHead_Long = value;
            }
        }

        [DataMember(Order = 2)]
        public int HeadPositionIndex { get; set; }

        [DataMember(Order = 3)]
        public bool OmitHead { get; set; }

        [DataMember(Order = 3)]
        public double SimulationPerformanceFactor { get; set; }

        [DataMember(Order = 26)]
        public Int64 StaticAttachableHead_Long { get; set; }

        /// <summary>
        /// Logs the segments through Log() and the identifier in its 64-bit form.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Segments: {0}, ", ((object)Segments).Log());
                result.AppendFormatSafe("StaticAttachableHead_Long: {0}, ", StaticAttachableHead_Long);
                result.AppendFormatSafe("HeadPositionIndex: {0}, ", HeadPositionIndex);
                result.AppendFormatSafe("OmitHead: {0}, ", OmitHead);
                result.AppendFormatSafe("SimulationPerformanceFactor: {0}, ", SimulationPerformanceFactor);
            }
            catch { }
            return result.ToString();
        }

    }

}
