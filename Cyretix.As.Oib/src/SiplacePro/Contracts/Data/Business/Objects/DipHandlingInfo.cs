using System;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Business.Types;
    using System.Runtime.Serialization;

    /// <summary>
    /// Dipping head properties (valid for manual supply).
    /// </summary>
    [DataContract(Name = "DipHandlingInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipHandlingInfo : NonServerObjectBase
    {
        /// <summary>
        /// Mode Int
        /// </summary>
        [DataMember(Order = 16)]
        public int Mode_Int { get; set; }

        /// <summary>
        /// Mode - no longer available since SIPLACE Pro V16.0
        /// </summary>
        [DataMember]
        [Obsolete]
        public DippingMode Mode { get; set; }

        /// <summary>
        /// Dipping dwell time in milliseconds
        /// </summary>
        [DataMember]
        public int DwellTime { get; set; }

        /// <summary>
        /// Is bond line inspection active after dipping
        /// </summary>
        [DataMember]
        [Obsolete("This property was removed in SIPLACE Pro V16.0 and will be removed in future versions of OIB")]
        public bool InspectAfterDipping { get; set; }

        /// <summary>
        /// Min or max flux thickness
        /// </summary>
        [DataMember(Order=12)]
        public int FluxThickness { get; set; }

        /// <summary>
        /// Axis travel speed down percentage (default is 100%)
        /// </summary>
        [DataMember(Order=20)]
        public int AxisTravelSpeedDownPercentage { get; set; }

        /// <summary>
        /// Axis travel speed up percentage (default is 100%)
        /// </summary>
        [DataMember(Order=20)]
        public int AxisTravelSpeedUpPercentage { get; set; }

        /// <summary>
        /// Creep distance Z (safe zone Z) in millimeters
        /// </summary>
        [DataMember(Order=20)]
        public double CreepDistanceZ { get; set; }

        /// <summary>
        /// Use custom dipping creep distance settings (for Z position and up/down speeds)
        /// </summary>
        [DataMember(Order=20)]
        public bool CustomDippingCreepDistanceSettings { get; set; }

        /// <summary>
        /// Use low force to dip the component or use the custom profile settings that are entered by the user.
        /// </summary>
        [DataMember(Order=20)]
        [Obsolete]
        public bool UseLowForce { get; set; }

        /// <summary>
        /// Use standard force to dip the component or use the custom profile settings that are entered by the user.
        /// </summary>
        [DataMember(Order=21)]
        public bool UseStandardForce { get; set; }

        /// <summary>
        /// Dipping force setting in newtons
        /// </summary>
        [DataMember(Order=21)]
        public double Force { get; set; }

        /// <summary>
        /// Dipping force setting Int
        /// </summary>
        [DataMember(Order=23)]
        public int DippingForceSetting_Int { get; set; }

        /// <summary>
        /// Assigned flux material
        /// </summary>
        [DataMember(Order=12)]
        [Obsolete("Please use the new AssignedFluxMaterial_Long property instead.")]
        public int AssignedFluxMaterial { get { return (int)AssignedFluxMaterial_Long; } set { AssignedFluxMaterial_Long = value; } }

        /// <summary>
        /// Assigned flux material
        /// </summary>
        [DataMember(Order=26)]
        public long AssignedFluxMaterial_Long { get; set; }

        /// <summary>
        /// Min Component Distance 
        /// </summary>
        [DataMember(Order = 26)]
        public double MinimumComponentDistance { get; set; }
        

        /// <summary>
        /// Min Component Distance Enabled
        /// </summary>
        [DataMember(Order = 26)]
        public bool MinimumComponentDistanceEnabled { get; set; }

        /// <summary>
        /// Dipping is Active
        /// </summary>
        [DataMember(Order=26)]
        public bool DippingActive { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The builder sits outside the try so that whatever was appended before a failure can
            // still be returned.
            var sb = new System.Text.StringBuilder();
            // Any exception while formatting is swallowed. The caller then gets the text built up
            // to the failing property, never an exception, so logging cannot break the service
            // call.
            try
            {
                // Base properties come first so every dump starts with the shared object fields,
                // followed by this record's own values.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Mode_Int: {0}, ", Mode_Int);
                sb.AppendFormatSafe("DwellTime: {0}, ", DwellTime);
                // InspectAfterDipping and UseLowForce are marked Obsolete but are still data
                // members that travel over the wire, so their values are still logged. Reading
                // them here raises compiler warnings.
                sb.AppendFormatSafe("InspectAfterDipping: {0}, ", InspectAfterDipping);
                sb.AppendFormatSafe("UseLowForce: {0}, ", UseLowForce);
                sb.AppendFormatSafe("FluxThickness: {0}, ", FluxThickness);
                // The long form is logged because the int AssignedFluxMaterial is only a cast view
                // of the same value. In an unchecked context a stored 4294967297 would read back
                // through the int property as 1, while this line shows the real value.
                sb.AppendFormatSafe("AssignedFluxMaterial_Long: {0}, ", AssignedFluxMaterial_Long);
                sb.AppendFormatSafe("CustomDippingCreepDistanceSettings: {0}, ", CustomDippingCreepDistanceSettings);
                sb.AppendFormatSafe("CreepDistanceZ: {0}, ", CreepDistanceZ);
                sb.AppendFormatSafe("AxisTravelSpeedDownPercentage: {0}, ", AxisTravelSpeedDownPercentage);
                sb.AppendFormatSafe("AxisTravelSpeedUpPercentage: {0}, ", AxisTravelSpeedUpPercentage);
                sb.AppendFormatSafe("UseStandardForce: {0}, ", UseStandardForce);
                sb.AppendFormatSafe("Force: {0}, ", Force);
                sb.AppendFormatSafe("MinimumComponentDistance: {0}, ", MinimumComponentDistance);
                sb.AppendFormatSafe("MinimumComponentDistanceEnabled: {0}, ", MinimumComponentDistanceEnabled);
                sb.AppendFormatSafe("DippingActive: {0}, ", DippingActive);
            }
            catch {}
            // Every entry ends with ", ", so the result carries a trailing separator.
            return sb.ToString();
        }
    }
}
