namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
    using Architecture.BaseClasses;

    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// All parameters for hard placement area for backplanes, hard conveyor lane, placement mode and support pin configuration.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SpecialBoardProcessingParameters")]
    public class SpecialBoardProcessingParameters : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        /// Enable exclusive Z axis movement height.
        /// If exclusive Z axis movemnt height is activated the Z axis can not move above this height during pick from tool and the arm transfer.
        /// </summary>
        [DataMember]
        public bool ActivateZAxisExclusiveHeight { get; set; }

            /// <summary>
        /// Exclusive Z axis movement height.
        /// If exclusive Z axis movemnt height is activated the Z axis can not move above this height during pick from tool and the arm transfer.
        /// </summary>
        [DataMember]
        public double ExclusiveZAxisMovementHeight { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // Logging of the exclusive Z height settings. The flag is written before the height so
            // a reader can see whether the height applies.
            StringBuilder builder = new StringBuilder();
            // Exceptions are swallowed so that writing a log line can never interrupt a motion or
            // setup workflow.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The height value is only meaningful while this flag is true. Both are logged
                // regardless, so a stale height can appear next to a false flag.
                builder.AppendFormatSafe("ActivateZAxisExclusiveHeight: {0}, ", this.ActivateZAxisExclusiveHeight);
                builder.AppendFormatSafe("ExclusiveZAxisMovementHeight: {0}, ", this.ExclusiveZAxisMovementHeight);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // The returned text may be truncated if formatting threw part way through.
            return builder.ToString();
        }
        
        #endregion
    }
}
