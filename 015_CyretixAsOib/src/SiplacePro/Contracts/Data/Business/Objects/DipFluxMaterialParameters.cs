namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    ///   Defines the special parameters that are flux material dependent.
    /// </summary>
    [DataContract(Name = "DipFluxMaterialParameters", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipFluxMaterialParameters : NonServerObjectBase
    {
        /// <summary>
        ///   Gets or sets the time you have to apply until the nozzle is ready to pickup a component after dipping [ms]
        /// </summary>
        /// <value>
        ///   The time in milliseconds.
        /// </value>
        [DataMember]
        public int CicatrizationTime { get; set; }

        /// <summary>
        ///   Gets or sets the flux cure time is the time you have to wait for the freshly applied flux until it hardens with heat from UV or infrared lamps.
        /// </summary>
        /// <value>
        ///   The time in milliseconds.
        /// </value>
        [DataMember]
        public int CuringTime { get; set; }

        /// <summary>
        ///   Gets or sets the height of that flux pool above the dip area plate [mm].
        /// </summary>
        /// <value>
        ///   The height in millimeters.
        /// </value>
        [DataMember(Order = 26)]
        public double DipMargin { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [flux level sensor enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [flux level sensor enabled]; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Order = 26)]
        public bool FluxLevelSensorEnabled { get; set; }

        /// <summary>
        ///   Gets or sets the flux level warning limit.
        /// </summary>
        /// <value>
        ///   The flux level warning limit.
        /// </value>
        [DataMember(Order = 26)]
        public double FluxLevelWarningLimit { get; set; }

        /// <summary>
        ///   Gets or sets the flux level empty limit.
        /// </summary>
        /// <value>
        ///   The flux level empty limit.
        /// </value>
        [DataMember(Order = 26)]
        public double FluxLevelEmptyLimit { get; set; }

        /// <summary>
        /// Gets or sets the warm up cycle count after refill.
        /// </summary>
        /// <value>
        /// The warm up cycle count after refill.
        /// </value>
        [DataMember(Order = 31)]
        public int WarmUpCycleCountAfterRefill { get; set; }

        /// <summary>
        /// Gets or sets the refill volume.
        /// </summary>
        /// <value>
        /// The refill volume.
        /// </value>
        [DataMember(Order = 31)]
        public double RefillVolume { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The times are in milliseconds and DipMargin is in millimetres, as the property docs
            // state. The log prints bare numbers without units.
            var sb = new System.Text.StringBuilder();
            try
            {
                // The base fields are printed first, and the remaining fields follow in the same
                // order as they are declared.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("CicatrizationTime: {0}, ", this.CicatrizationTime);
                sb.AppendFormatSafe("CuringTime: {0}, ", this.CuringTime);
                sb.AppendFormatSafe("DipMargin: {0}, ", this.DipMargin);
                sb.AppendFormatSafe("FluxLevelSensorEnabled: {0}, ", this.FluxLevelSensorEnabled);
                // The warning and empty limits are printed as they are. This code does not check
                // or enforce any order between them.
                sb.AppendFormatSafe("FluxLevelWarningLimit: {0}, ", this.FluxLevelWarningLimit);
                sb.AppendFormatSafe("FluxLevelEmptyLimit: {0}, ", this.FluxLevelEmptyLimit);
                // These two fields carry DataMember Order 31, so they are written after the Order
                // 26 members when serialized.
                sb.AppendFormatSafe("WarmUpCycleCountAfterRefill: {0}, ", this.WarmUpCycleCountAfterRefill);
                sb.AppendFormatSafe("RefillVolume: {0}, ", this.RefillVolume);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
