using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Defines the GetPackagingUnitControlStatusExtended Request
    /// </summary>
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitControlStatusExtendedRequest
    {
        /// <summary>
        /// Locations of the packaging units whose control status is asked for; null until the
        /// caller sets it.
        /// </summary>
        [DataMember]
        public List<PackagingUnitLocation> PackagingUnitLocations { get; set; }

        /// <summary>
        /// Gets or sets the reason.
        /// 
        /// A general description of the triggering event is given:
        /// 
        /// •	0 = LotStart – control done because of lot start
        /// •	1 = BadCyclePickupChanged – control done because of changed BAD_CYCLE_PICKUP flag of packaging unit
        /// •	2 = RepairModeStarted - control done because repair mode has been started
        /// •	3 = ExperimentModeStarted - control done because experiment  mode has been started
        /// 
        /// Currently, only 0 (LotStart) is supported by this interface. 
        /// </summary>
        [DataMember]
        public int Reason { get; set; }

        // **************************************************************************
        // ****************************** ToString **********************************
        // **************************************************************************

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                // Reason is written before the locations, so the trigger shows first in the log
                // line.
                ret.AppendFormatSafe("Reason: '{0}', ", Reason);
                ret.AppendFormatSafe("PackagingUnitLocations: '{0}', ", PackagingUnitLocations.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
    }
}
