namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Describes parameters for squeegee kneading, used to pre-mix the material before dispenses.<br/>
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SqueegeeKneading")]
    public class SqueegeeKneading : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// Period in seconds after which a clean sequence is triggered by the production system.
        /// </summary>
        [DataMember]
        public long CleanAfterKnead_Long { get; set; }

        /// <summary>
        ///Boolean whether the kneading only occurs after a dispense (true) or also after placements (false).
        /// </summary>
        [DataMember]
        public bool AfterDispense { get; set; }

            /// <summary>
        ///Speed of squeegee.
        /// </summary>
        [DataMember]
        public int SpeedPercent { get; set; }

            /// <summary>
        ///Boolean signalling whether the print head should prompt a kneading sequence immediately when the machine resumes after any downtime.
        /// </summary>
        [DataMember]
        public bool AfterDowntime { get; set; }

            /// <summary>
        ///Period as a number of cycles to knead (1=kneading after every cycle, 2=kneading after every 2nd cycle etc.)<br/>
        /// </summary>
        [DataMember]
        public int Period { get; set; }

            /// <summary>
        ///Number of times the print head should strike back and forth within the kneading sequence.
        /// </summary>
        [DataMember]
        public int Deposits { get; set; }

            /// <summary>
        ///Pressure percent used for kneading.
        /// </summary>
        [DataMember]
        public int PressurePercent { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // Kneading settings are logged in declaration order, so the line can be compared field
            // by field with the contract.
            StringBuilder builder = new StringBuilder();
            // Errors are swallowed so that logging kneading settings cannot disturb the print
            // process.
            try
            {
                // The base text comes first, consistent with the other records.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The clean period is a long number of seconds, for example 3600 for one hour.
                builder.AppendFormatSafe("CleanAfterKnead_Long: {0}, ", this.CleanAfterKnead_Long);
                builder.AppendFormatSafe("AfterDispense: {0}, ", this.AfterDispense);
                builder.AppendFormatSafe("SpeedPercent: {0}, ", this.SpeedPercent);
                builder.AppendFormatSafe("AfterDowntime: {0}, ", this.AfterDowntime);
                // Period counts cycles: 1 kneads every cycle, 2 every second cycle. A value of 0
                // has no meaning defined here.
                builder.AppendFormatSafe("Period: {0}, ", this.Period);
                // Deposits is the number of strokes within one kneading sequence, not the cycle
                // interval.
                builder.AppendFormatSafe("Deposits: {0}, ", this.Deposits);
                // Speed and pressure are integer percentages, for example 50 for half.
                builder.AppendFormatSafe("PressurePercent: {0}, ", this.PressurePercent);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The text may be partial if formatting failed.
            return builder.ToString();
        }
        
        #endregion
    }
}
