/*
 * Bundles board support settings: soft rail landing and lifting distances, speeds and enable
 * flags, several vacuum delays, int-coded vacuum levels and grid modes, a module count and a
 * sensor flag. All fifteen members are serialized by name under the shared contract namespace.
 * ToString lists them in declaration order after the base text.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "PrinterBoardSupport", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterBoardSupport : NonServerObjectBase
    {
        #region public Members
        /// <summary>
        /// The distance and speed values are plain doubles with no range checks. The matching
        /// Enabled flags are separate members, and nothing here makes a distance depend on its
        /// flag.
        /// </summary>
        [DataMember]
        public double SoftRailLandDistance { get; set; }
        [DataMember]
        public double SoftRailLandSpeed { get; set; }
        [DataMember]
        public double SoftRailLiftDistance { get; set; }
        [DataMember]
        public double SoftRailLiftSpeed { get; set; }
        [DataMember]
        public bool SoftRailLandEnabled { get; set; }
        [DataMember]
        public bool SoftRailLiftEnabled { get; set; }
        [DataMember]
        public double FlattenVacDelay { get; set; }
        [DataMember]
        public double VacuumSensorDelay { get; set; }
        [DataMember]
        public double SeparateVacDelay { get; set; }
        [DataMember]
        public double VacuumDecayDelay { get; set; }
        [DataMember]
        public int VenturiVacuumLevel_Int { get; set; }
        [DataMember]
        public int GridLokMode_Int { get; set; } 
        /// <summary>
        /// GridLokModules is an int like its neighbours but has no _Int suffix. The suffix is only
        /// part of the name and does not change how the value is serialized.
        /// </summary>
        [DataMember]
        public int GridLokModules { get; set; }
        [DataMember]
        public bool VacuumSupportSensor { get; set; }
        [DataMember]
        public int HighFlowVacLevel_Int { get; set; }
        #endregion

        #region public override methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        override public string ToString()
        {
            // The message holds sixteen segments: one for the base text plus one per member, each
            // produced by a single AppendFormatSafe call. Only the base segment has no label.
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // If any step throws, the sequence ends there and the empty catch returns what was
            // built, so the later settings silently drop out.
            try
            {
                message.AppendFormatSafe("{0}, ", base.ToString());
                message.AppendFormatSafe("SoftRailLandDistance: {0}, ", SoftRailLandDistance);
                message.AppendFormatSafe("SoftRailLandSpeed: {0}, ", SoftRailLandSpeed);
                message.AppendFormatSafe("SoftRailLiftDistance: {0}, ", SoftRailLiftDistance); 
                message.AppendFormatSafe("SoftRailLiftSpeed: {0}, ", SoftRailLiftSpeed); 
                message.AppendFormatSafe("SoftRailLandEnabled: {0}, ", SoftRailLandEnabled);
                message.AppendFormatSafe("SoftRailLiftEnabled: {0}, ", SoftRailLiftEnabled);
                message.AppendFormatSafe("FlattenVacDelay: {0}, ", FlattenVacDelay);
                message.AppendFormatSafe("VacuumSensorDelay: {0}, ", VacuumSensorDelay); 
                message.AppendFormatSafe("SeparateVacDelay: {0}, ", SeparateVacDelay); 
                message.AppendFormatSafe("VacuumDecayDelay: {0}, ", VacuumDecayDelay);
                message.AppendFormatSafe("VenturiVacuumLevel_Int: {0}, ", VenturiVacuumLevel_Int);
                message.AppendFormatSafe("GridLokMode_Int: {0}, ", GridLokMode_Int); 
                message.AppendFormatSafe("GridLokModules: {0}, ", GridLokModules); 
                message.AppendFormatSafe("VacuumSupportSensor: {0}, ", VacuumSupportSensor);
                message.AppendFormatSafe("HighFlowVacLevel_Int: {0}, ", HighFlowVacLevel_Int);
            }
            catch { }

            return message.ToString();

        }
        #endregion
    }
}
