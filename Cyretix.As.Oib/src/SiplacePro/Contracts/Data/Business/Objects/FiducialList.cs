using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// A FiducialPlacement dictionary accessible by the placement designator
    /// Dictionary of all fiducial placements
    /// </summary>
    [DataContract(Name = "FiducialList", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FiducialList : NonServerObjectBase
    {
        /// <summary>
        /// Dictionary of all fiducial placements
        /// </summary>
        [DataMember]
        public Dictionary<string, FiducialPlacement> FiducialPlacements { get; set; }

        /// <summary>
        /// Weight to calculate the average single fiducial offset from all fiducials (OffsetX/Y)
        /// </summary>
        [DataMember]
        public double AlignWeight { get; set; }

        /// <summary>
        /// Weight to calculate the average single fiducial offset from all fiducials (OffsetX)
        /// </summary>
        [DataMember]
        public double AlignWeightX { get; set; }

        /// <summary>
        /// Weight to calculate the average single fiducial offset from all fiducials (OffsetY)
        /// </summary>
        [DataMember]
        public double AlignWeightY { get; set; }

      /// <summary>
      /// Logging dump of the placements dictionary and the three align weights. If
      /// FiducialPlacements is null, the Log extension decides the outcome; if it throws, the empty
      /// catch returns only the text appended before it.
      /// </summary>
      public override string ToString()
      {
        var stringBuilder = new StringBuilder();
        try
        {
          stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
          // The dictionary is formatted through the Log extension, not ToString, so that its
          // entries are written out instead of only the type name.
          stringBuilder.AppendFormatSafe("FiducialPlacements: {0}, ", this.FiducialPlacements.Log());
          stringBuilder.AppendFormatSafe("AlignWeight: {0}, ", this.AlignWeight);
          stringBuilder.AppendFormatSafe("AlignWeightX: {0}, ", this.AlignWeightX);
          stringBuilder.AppendFormatSafe("AlignWeightY: {0}, ", this.AlignWeightY);
        }
        catch { }
        return stringBuilder.ToString();
      }
    }
}
