/*
 * Holds per-nozzle placement overrides as a data contract that DataContractSerializer reads and
 * writes member by member, and turns them into one log line. Every property is a plain
 * auto-property, so an override flag and the value it governs are stored side by side and nothing
 * here keeps them consistent. Base-class members go first on the wire. Then come members without
 * an Order, followed by the rest in ascending Order, alphabetically by name within each group.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    /// <summary>
    /// The contract Name and Namespace are fixed strings, so renaming the class leaves the wire
    /// name unchanged, while editing either string stops peers that still use the old contract from
    /// reading it.
    /// </summary>
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AdvancedNozzleSettings")]
    public class AdvancedNozzleSettings : NonServerObjectBase
    {
        [DataMember]
        public double DeltaZHeight { get; set; }

        [DataMember]
        public double ReferenceRunAngle { get; set; }

        [DataMember]
        public ComponentSensorSettings AdvancedComponentSensorSettings { get; set; }

        [DataMember]
        public bool ReducedDurationPlaceDown { get; set; }

        /// <summary>
        /// Although obsolete, this is still a DataMember, so it is serialized and deserialized. It
        /// shares no storage with OverwriteComponentPresenceCheck_Int, so setting one leaves the
        /// other unchanged.
        /// </summary>
        [DataMember(Order = 7)]
        [Obsolete]
        public ComponentPresenceCheck OverwriteComponentPresenceCheck { get; set; }

        [DataMember(Order = 7)]
        public bool DeactivateMechanicalCentering { get; set; }

        [DataMember(Order = 7)]
        public bool DeactivateExternalAirBlastRemoval { get; set; }

        [DataMember(Order = 7)]
        public bool DisableAutomaticNozzleChange { get; set; }

        /// <summary>
        /// Plain int with no conversion to or from the enum-typed property above; a writer must
        /// fill whichever of the two the reader uses.
        /// </summary>
        [DataMember(Order = 16)]
        public int OverwriteComponentPresenceCheck_Int { get; set; }

        [DataMember(Order = 19)]
        public bool OverwriteComponentPresenceCheckMode { get; set; }

        [DataMember(Order = 19)]
        public bool OverwriteComponentAbsenceCheckMode { get; set; }

        [DataMember(Order = 19)]
        public int ComponentPresenceCheckMode { get; set; }

        [DataMember(Order = 19)]
        public int ComponentAbsenceCheckMode { get; set; }

        [DataMember(Order = 20)]
        public bool IsMechanicalGripper { get; set; }

        /// <summary>
        /// The flag and ComponentPickupWaitingTime are stored separately, so a waiting time is
        /// carried even when the flag is false; the place waiting-time pair works the same way.
        /// </summary>
        [DataMember(Order = 20)]
        public bool OverwriteComponentPickupWaitingTime { get; set; }

        [DataMember(Order = 20)]
        public int ComponentPickupWaitingTime { get; set; }

        [DataMember(Order = 20)]
        public bool OverwriteComponentPlaceWaitingTime { get; set; }

        [DataMember(Order = 20)]
        public int ComponentPlaceWaitingTime { get; set; }

        [DataMember(Order = 20)]
        public bool HasAdvancedComponentSensorSettings { get; set; }

        /// <summary>
        /// Appends the base object's text and then each property, every entry ending in ", ", so a
        /// completed string ends with a trailing comma and space.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            // Any exception while appending is swallowed, so the method returns whatever was built
            // so far instead of throwing, and a log line can be cut short.
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("DeltaZHeight: {0}, ", DeltaZHeight);
                result.AppendFormatSafe("ReferenceRunAngle: {0}, ", ReferenceRunAngle);
                result.AppendFormatSafe("ReducedDurationPlaceDown: {0}, ", ReducedDurationPlaceDown);
                result.AppendFormatSafe("DisableAutomaticNozzleChange: {0}, ", DisableAutomaticNozzleChange);
                result.AppendFormatSafe("ComponentPresenceCheckMode: {0}, ", ComponentPresenceCheckMode);
                result.AppendFormatSafe("ComponentAbsenceCheckMode: {0}, ", ComponentAbsenceCheckMode);
                result.AppendFormatSafe("ComponentPickupWaitingTime: {0}, ", ComponentPickupWaitingTime);
                result.AppendFormatSafe("ComponentPlaceWaitingTime: {0}, ", ComponentPlaceWaitingTime);
                result.AppendFormatSafe("HasAdvancedComponentSensorSettings: {0}, ", HasAdvancedComponentSensorSettings);
                result.AppendFormatSafe("AdvancedComponentSensorSettings: {0}, ", AdvancedComponentSensorSettings);
                result.AppendFormatSafe("OverwriteComponentAbsenceCheckMode: {0}, ", OverwriteComponentAbsenceCheckMode);
                result.AppendFormatSafe("OverwriteComponentPresenceCheckMode: {0}, ", OverwriteComponentPresenceCheckMode);
                result.AppendFormatSafe("OverwriteComponentPickupWaitingTime: {0}, ", OverwriteComponentPickupWaitingTime);
                result.AppendFormatSafe("OverwriteComponentPresenceCheck: {0}, ", OverwriteComponentPresenceCheck);
                result.AppendFormatSafe("OverwriteComponentPresenceCheck_Int: {0}, ", OverwriteComponentPresenceCheck_Int);
                result.AppendFormatSafe("IsMechanicalGripper: {0}, ", IsMechanicalGripper);
                result.AppendFormatSafe("OverwriteComponentPlaceWaitingTime: {0}, ", OverwriteComponentPlaceWaitingTime);
                result.AppendFormatSafe("DeactivateMechanicalCentering: {0}, ", DeactivateMechanicalCentering);
                result.AppendFormatSafe("DeactivateExternalAirBlastRemoval: {0}, ", DeactivateExternalAirBlastRemoval);
            }
            catch { }
            return result.ToString();
        }

    }

}
