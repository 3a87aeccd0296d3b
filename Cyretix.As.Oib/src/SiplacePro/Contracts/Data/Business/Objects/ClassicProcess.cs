namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Runtime Object Classic Process
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ClassicProcess : NonServerObjectBase {
        /// <summary>
        /// Gets or sets Common
        /// </summary>
        [DataMember]
        public ClassicCommon Common { get; set; }

        /// <summary>
        /// Gets or sets PrintDeposits
        /// </summary>
        [DataMember]
        public int PrintDeposits { get; set; }

        /// <summary>
        /// Gets or sets FrontSpeed
        /// </summary>
        [DataMember]
        public int FrontSpeed { get; set; }

        /// <summary>
        /// Gets or sets RearSpeed
        /// </summary>
        [DataMember]
        public int RearSpeed { get; set; }

        /// <summary>
        /// Gets or sets Pressure
        /// </summary>
        [DataMember]
        public double Pressure { get; set; }

        /// <summary>
        /// Gets or sets AdvancedFwdStartSpeed
        /// </summary>
        [DataMember]
        public double AdvancedFwdStartSpeed { get; set; }

        /// <summary>
        /// Gets or sets AdvancedFwdEndSpeed
        /// </summary>
        [DataMember]
        public double AdvancedFwdEndSpeed { get; set; }

        /// <summary>
        /// Gets or sets AdvancedFwdStartPressure
        /// </summary>
        [DataMember]
        public double AdvancedFwdStartPressure { get; set; }

        /// <summary>
        /// Gets or sets AdvancedFwdEndPressure
        /// </summary>
        [DataMember]
        public double AdvancedFwdEndPressure { get; set; }

        /// <summary>
        /// Gets or sets AdvancedRwdStartSpeed
        /// </summary>
        [DataMember]
        public double AdvancedRwdStartSpeed { get; set; }

        /// <summary>
        /// Gets or sets AdvancedRwdEndSpeed
        /// </summary>
        [DataMember]
        public double AdvancedRwdEndSpeed { get; set; }

        /// <summary>
        /// Gets or sets AdvancedRwdStartPressure
        /// </summary>
        [DataMember]
        public double AdvancedRwdStartPressure { get; set; }

        /// <summary>
        /// Gets or sets AdvancedRwdEndPressure
        /// </summary>
        [DataMember]
        public double AdvancedRwdEndPressure { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // Created outside the try so text appended before a failure is kept.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // Exceptions are swallowed so a malformed nested object cannot make logging throw.
            try {
                log.AppendFormatSafe("{0}, ", base.ToString());
                // Common is formatted through ClassicCommon.ToString, so its base text and
                // pressures are nested inline here; a null Common is passed as a null format
                // argument, and its handling is left to AppendFormatSafe.
                log.AppendFormatSafe("Common: {0}, ", this.Common);
                log.AppendFormatSafe("PrintDeposits: {0}, ", this.PrintDeposits);
                log.AppendFormatSafe("FrontSpeed: {0}, ", this.FrontSpeed);
                log.AppendFormatSafe("RearSpeed: {0}, ", this.RearSpeed);
                // Pressure is logged as a double with current-culture formatting, so the decimal
                // separator depends on the machine that writes the log.
                log.AppendFormatSafe("Pressure: {0}, ", this.Pressure);
                // The forward and reverse groups are each logged start then end, speed then
                // pressure, matching declaration order so entries line up with the contract.
                log.AppendFormatSafe("AdvancedFwdStartSpeed: {0}, ", this.AdvancedFwdStartSpeed);
                log.AppendFormatSafe("AdvancedFwdEndSpeed: {0}, ", this.AdvancedFwdEndSpeed);
                log.AppendFormatSafe("AdvancedFwdStartPressure: {0}, ", this.AdvancedFwdStartPressure);
                log.AppendFormatSafe("AdvancedFwdEndPressure: {0}, ", this.AdvancedFwdEndPressure);
                log.AppendFormatSafe("AdvancedRwdStartSpeed: {0}, ", this.AdvancedRwdStartSpeed);
                log.AppendFormatSafe("AdvancedRwdEndSpeed: {0}, ", this.AdvancedRwdEndSpeed);
                log.AppendFormatSafe("AdvancedRwdStartPressure: {0}, ", this.AdvancedRwdStartPressure);
                log.AppendFormatSafe("AdvancedRwdEndPressure: {0}, ", this.AdvancedRwdEndPressure);
            } catch {
            }

            // Returns a possibly truncated summary, never null.
            return log.ToString();
        }
    }
}
