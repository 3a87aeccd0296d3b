namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// A material which can be used for printing, but must be taken into account for the squeegee and the print process.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SqueegeeMaterial")]
    public class SqueegeeMaterial : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// The maximum speed of the squeegee as a percentage of the Nominal Printing Speed.
        /// </summary>
        [DataMember]
        public double DwellSpeed { get; set; }

            /// <summary>
        /// See <see cref="SqueegeeKneading"/>.
        /// </summary>
        [DataMember]
        public SqueegeeKneading Kneading { get; set; }

            /// <summary>
        /// The source stores where the paste is located when prime paste is requested.
        /// </summary>
        [DataMember]
        public int PasteSource_Int { get; set; }

            /// <summary>
        /// Current speed of dispensing as a percentage of the machine nominal dispense speed.
        /// </summary>
        [DataMember]
        public int DispenseSpeed { get; set; }

            /// <summary>
        /// The number of prime paste dispenses to be requested when the print head is lowered for each stencil cycle.
        /// </summary>
        [DataMember]
        public int PrimePasteDispenses { get; set; }

            /// <summary>
        /// The time interval between each squeegee dispense during prime paste.
        /// </summary>
        [DataMember]
        public double PasteDispenseDelay { get; set; }

            /// <summary>
        /// Paste roller measuring macro enabled indicator.
        /// </summary>
        [DataMember]
        public bool PasteRollHeightMonitorEnabled { get; set; }

            /// <summary>
        ///Maximum height above the squeegee height where an error will occur.
        /// </summary>
        [DataMember]
        public double MaximumHeightError { get; set; }

            /// <summary>
        /// Minimum warning height - if the squeegee rises above this height the machine will give a warning.
        /// </summary>
        [DataMember]
        public double MinimumHeightWarning { get; set; }

            /// <summary>
        /// Lower error limit for the paste roll height.<br/>
        /// If the height gained from a measurement falls under this limit an error will be triggered.<br/>
        /// </summary>
        [DataMember]
        public double MinimumHeightError { get; set; }

            /// <summary>
        ///Upper warning limit for paste height enabled.
        /// </summary>
        [DataMember]
        public bool UpperThresholdEnabled { get; set; }

            /// <summary>
        /// The speed to be used for the paste roller measuring macro.
        /// </summary>
        [DataMember]
        public int PasteRollHeightMeasurementSpeed { get; set; }

            /// <summary>
        /// Paste roller measuring squeegee height.
        /// </summary>
        [DataMember]
        public int PRHMSqueegeeHeight { get; set; }

            /// <summary>
        /// Period in seconds after a prime paste sequence is triggered by the machine resuming.
        /// </summary>
        [DataMember]
        public double StopAfterDowntimeInterval { get; set; }

            /// <summary>
        /// Defines the minimum environmental temperature for the paste.<br/>
        /// </summary>
        [DataMember]
        public double MinTemperature { get; set; }

            /// <summary>
        /// Printing temperature of the paste.<br/>
        /// </summary>
        [DataMember]
        public double Temperature { get; set; }

            /// <summary>
        /// Defines the maximum environmental temperature for the paste.<br/>
        /// </summary>
        [DataMember]
        public double MaxTemperature { get; set; }

            /// <summary>
        /// Defines the minimum environmental humidity for the paste.<br/>
        /// </summary>
        [DataMember]
        public double MinHumidity { get; set; }

            /// <summary>
        /// Printing relative humidity of the paste.<br/>
        /// </summary>
        [DataMember]
        public double Humidity { get; set; }

            /// <summary>
        /// Defines the maximum environmental humidity for the paste.<br/>
        /// </summary>
        [DataMember]
        public double MaxHumidity { get; set; }

            /// <summary>
        /// Defines the spread width of the paste.<br/>
        /// </summary>
        [DataMember]
        public double SpreadWidth { get; set; }

            /// <summary>
        /// Defines if paste measuring with or without panel is recommended.<br/>
        /// Setting this parameter to true means that the recommended measuring strategy should be used.<br/>
        /// The parameters value is determined by the paste dependent parameter measured<br/>
        /// Height above panel supporting pins which already can be found in the parameters form<br/>
        /// by simple logic: if height above supporting pins value is greater than 0 then use on-panel measuring,
        /// else use off-panel measuring.<br/>
        /// </summary>
        [DataMember]
        public bool MeasureWithBoard { get; set; }

            /// <summary>
        /// The recommended minimum printing speed for this solder paste.
        /// </summary>
        [DataMember]
        public int MinPrintSpeed { get; set; }

            /// <summary>
        /// The recommended maximum printing speed for this solder paste.
        /// </summary>
        [DataMember]
        public int MaxPrintSpeed { get; set; }

            /// <summary>
        /// The recommended nominal printing speed for this solder paste.
        /// </summary>
        [DataMember]
        public int NominalPrintSpeed { get; set; }

            /// <summary>
        /// Period in seconds after which a clean sequence is triggered by the production system.
        /// </summary>
        [DataMember]
        public long CleanAfterDowntime_Long { get; set; }

            /// <summary>
        /// Interval after which a clean sequence is triggered by the production system.
        /// </summary>
        [DataMember]
        public int CleanAfterDowntimeInterval { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // This is the longest record. All paste material parameters go onto one line in
            // declaration order.
            StringBuilder builder = new StringBuilder();
            // Because there are many steps, any single failure truncates the line at that field
            // instead of throwing.
            try
            {
                // The base text comes first.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // DwellSpeed is a percentage of the nominal printing speed. For example, 80 with a
                // nominal speed of 100 gives 80.
                builder.AppendFormatSafe("DwellSpeed: {0}, ", this.DwellSpeed);
                // The nested kneading record is expanded through its own ToString, adding its
                // fields inside this line.
                builder.AppendFormatSafe("Kneading: {0}, ", this.Kneading);
                // PasteSource_Int is an integer code and is logged as the raw number.
                builder.AppendFormatSafe("PasteSource_Int: {0}, ", this.PasteSource_Int);
                builder.AppendFormatSafe("DispenseSpeed: {0}, ", this.DispenseSpeed);
                builder.AppendFormatSafe("PrimePasteDispenses: {0}, ", this.PrimePasteDispenses);
                builder.AppendFormatSafe("PasteDispenseDelay: {0}, ", this.PasteDispenseDelay);
                builder.AppendFormatSafe("PasteRollHeightMonitorEnabled: {0}, ", this.PasteRollHeightMonitorEnabled);
                // Three of the height limits are logged in max error, min warning, min error
                // order. The upper threshold flag follows them.
                builder.AppendFormatSafe("MaximumHeightError: {0}, ", this.MaximumHeightError);
                builder.AppendFormatSafe("MinimumHeightWarning: {0}, ", this.MinimumHeightWarning);
                builder.AppendFormatSafe("MinimumHeightError: {0}, ", this.MinimumHeightError);
                // This flag governs the upper warning limit, but it is logged after the limits it
                // relates to.
                builder.AppendFormatSafe("UpperThresholdEnabled: {0}, ", this.UpperThresholdEnabled);
                builder.AppendFormatSafe("PasteRollHeightMeasurementSpeed: {0}, ", this.PasteRollHeightMeasurementSpeed);
                builder.AppendFormatSafe("PRHMSqueegeeHeight: {0}, ", this.PRHMSqueegeeHeight);
                // The value is in seconds, per the property documentation, and logged as a double.
                builder.AppendFormatSafe("StopAfterDowntimeInterval: {0}, ", this.StopAfterDowntimeInterval);
                // The temperature and humidity values are each logged as min, value, max, so a
                // reader can check the value against its limits.
                builder.AppendFormatSafe("MinTemperature: {0}, ", this.MinTemperature);
                builder.AppendFormatSafe("Temperature: {0}, ", this.Temperature);
                builder.AppendFormatSafe("MaxTemperature: {0}, ", this.MaxTemperature);
                builder.AppendFormatSafe("MinHumidity: {0}, ", this.MinHumidity);
                builder.AppendFormatSafe("Humidity: {0}, ", this.Humidity);
                builder.AppendFormatSafe("MaxHumidity: {0}, ", this.MaxHumidity);
                builder.AppendFormatSafe("SpreadWidth: {0}, ", this.SpreadWidth);
                // Per the property documentation, this flag follows from the height above
                // supporting pins: greater than 0 means on-panel measuring, otherwise off-panel.
                builder.AppendFormatSafe("MeasureWithBoard: {0}, ", this.MeasureWithBoard);
                // Print speeds are logged as min, max, nominal, which is not the order of their
                // values.
                builder.AppendFormatSafe("MinPrintSpeed: {0}, ", this.MinPrintSpeed);
                builder.AppendFormatSafe("MaxPrintSpeed: {0}, ", this.MaxPrintSpeed);
                builder.AppendFormatSafe("NominalPrintSpeed: {0}, ", this.NominalPrintSpeed);
                // The clean after downtime value exists as a long in seconds and as an int
                // interval. Both are logged.
                builder.AppendFormatSafe("CleanAfterDowntime_Long: {0}, ", this.CleanAfterDowntime_Long);
                builder.AppendFormatSafe("CleanAfterDowntimeInterval: {0}, ", this.CleanAfterDowntimeInterval);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The returned line may be partial if a step threw.
            return builder.ToString();
        }
        
        #endregion
    }
}
