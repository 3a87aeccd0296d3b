namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    ///   <para>Defines a dip material to use for a particular type of dip plate.</para>
    /// </summary>
    [DataContract(Name = "DipFluxDivision", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipFluxDivision : NonServerObjectBase
    {
        /// <summary>
        ///   Gets or sets the flux thickness.
        /// </summary>
        [DataMember]
        [Obsolete("Please use DipHandlingInfo.FluxThickness instead. This property was removed in SIPLACE Pro 16.0")]
        public int FluxThickness { get; set; }

        /// <summary>
        ///   Gets or sets the type of flux material.
        /// </summary>
        /// <value>
        ///   The type of the flux material.
        /// </value>
        [DataMember]
        [Obsolete("Please use the new FluxMaterial_Long property instead.")]
        public int FluxMaterial
        {
            // The long value is cast down to int with no check. A FluxMaterial_Long above
            // int.MaxValue wraps instead of throwing, because the default unchecked context
            // applies.
            get
            {
                return (int)this.FluxMaterial_Long;
            }

            // The write is widened to long and stored in FluxMaterial_Long, so both properties
            // always read from the same storage.
            set
            {
                this.FluxMaterial_Long = value;
            }
        }

        /// <summary>
        ///   Gets or sets the type of flux material.
        /// </summary>
        /// <value>
        ///   The type of the flux material.
        /// </value>
        [DataMember(Order = 26)]
        public long FluxMaterial_Long { get; set; }

        /// <summary>
        ///   Gets or sets the type of the dip plate.
        /// </summary>
        /// <value>
        ///   The type of the dip plate.
        /// </value>
        [DataMember(Order = 26)]
        [Obsolete("Please use the new DipPlateType_Long property instead.")]
        public long DipPlateType
        {
            // The getter casts to int before widening back to long. A DipPlateType_Long outside
            // the int range therefore comes back changed, even though this property is declared as
            // long.
            get
            {
                return (int)this.DipPlateType_Long;
            }

            // The setter stores the value as it is, so reading it back can differ from what was
            // written if the value is outside the int range.
            set
            {
                this.DipPlateType_Long = value;
            }
        }

        /// <summary>
        ///   Gets or sets the type of the dip plate.
        /// </summary>
        /// <value>
        ///   The type of the dip plate.
        /// </value>
        [DataMember(Order = 26)]
        public long DipPlateType_Long { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                // The obsolete FluxThickness is still logged. Only the _Long forms of material and
                // plate type are printed, so each value appears once.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
                sb.AppendFormatSafe("FluxMaterial_Long: {0}, ", this.FluxMaterial_Long);
                sb.AppendFormatSafe("DipPlateType_Long: {0}, ", this.DipPlateType_Long);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
