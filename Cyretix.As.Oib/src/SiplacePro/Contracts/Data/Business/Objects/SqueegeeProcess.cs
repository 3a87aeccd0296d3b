namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Describes all settings and data related to the squeegee motion  which are needed in the printing process
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SqueegeeProcess")]
    public class SqueegeeProcess : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// Current speed of the front squeegee as a percentage of the machine nominal dispense speed.
        /// </summary>
        [DataMember]
        public int FrontSpeed { get; set; }

            /// <summary>
        /// Current speed of the rear squeegee as a percentage of the machine nominal dispense speed.
        /// </summary>
        [DataMember]
        public int RearSpeed { get; set; }

            /// <summary>
        /// Current pressure of the front squeegee.
        /// </summary>
        [DataMember]
        public double FrontPressure { get; set; }

            /// <summary>
        /// Current pressure of the rear squeegee.
        /// </summary>
        [DataMember]
        public double RearPressure { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // Front values are logged before rear values, speeds before pressures.
            StringBuilder builder = new StringBuilder();
            // Errors are swallowed so the log call cannot fail the caller.
            try
            {
                // The base text comes first.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Speeds are integer percentages of the machine's nominal dispense speed.
                builder.AppendFormatSafe("FrontSpeed: {0}, ", this.FrontSpeed);
                builder.AppendFormatSafe("RearSpeed: {0}, ", this.RearSpeed);
                // Pressures are doubles with no unit stated in this record.
                builder.AppendFormatSafe("FrontPressure: {0}, ", this.FrontPressure);
                builder.AppendFormatSafe("RearPressure: {0}, ", this.RearPressure);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The text may be partial after a swallowed exception.
            return builder.ToString();
        }
        
        #endregion
    }
}
