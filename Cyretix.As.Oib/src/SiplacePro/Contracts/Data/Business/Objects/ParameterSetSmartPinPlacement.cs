using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetSmartPinPlacement 
    /// </summary>
    [DataContract(Name = "ParameterSetSmartPinPlacement", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetSmartPinPlacement : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// NOZZLE: Z carries the corresponding nozzle or NOZZLE: the support pin feature of the tool.<para />
        /// Z: pin height above board surface, for pin features: defines the support height (top surface of the pin)<para />
        /// </summary>
        [DataMember]
        public List<SupportPinPosition> Pins { get; set; }

        /// <summary>
        /// Size XYZ of each High Priority SPT zone<para />
        /// 
        ///  X,Y: rectangular high priority zone measured from the solder pad side, 
        /// measured perpendicular (!) to the outside edge of the respective solder pad (= component edge for bidirectional="false")<para />
        ///  Z: height of the component above the board surface.<para />
        /// </summary>
        [DataMember]
        public List<HighPriorityZone> HighPriorityZones { get; set; }

        /// <summary>
        /// SiplacePro uses a simple rectangle with the origin at the x,y-position and dimension width,length 
        /// instead of an arbitrary polygon.<para />
        /// x,y: scale position of the zone defined by corner point of zone, measured in the XZ plane with respect to<para />
        /// _the board support plane<para />
        /// width: X size of the rectangular zone, measured in the XZ plane with respect to the board support plane (plus tolerance)<para />
        /// length: Z size of the rectangular zone, measured in the XZ plane with respect to the board support plane (plus tolerance)<para />
        /// 
        /// A midboard eg. nut: additional to the zone information, the eg. nut pin offset is used to move the pin into an offset .... if needed.
        /// </summary>
        [DataMember]
        public List<SmartPinPlacementZone> BoardExclusionZones { get; set; }

        #endregion

        /// <summary>
        /// The three lists are written through the Log extension. If one of them is null, the
        /// outcome depends on that extension. Should it throw, the catch stops output there, so
        /// later lists are left out and only the text built so far is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                // Pins comes first, so a failure here leaves only the base text in the result.
                stringBuilder.AppendFormatSafe("Pins: {0}, ", Pins.Log());
                stringBuilder.AppendFormatSafe("HighPriorityZones: {0}, ", HighPriorityZones.Log());
                stringBuilder.AppendFormatSafe("BoardExclusionZones: {0}, ", BoardExclusionZones.Log());
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
