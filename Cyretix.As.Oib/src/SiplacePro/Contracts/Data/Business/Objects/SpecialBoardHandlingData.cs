namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using System.Text;
	
    using Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;
	
	
    /// <summary>
    ///  This class contains all board specific parameters which should be passed to the lineconfiguration for board handling.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SpecialBoardHandlingData")]
    public class SpecialBoardHandlingData : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        ///Conveyor Parameters used for this board.
        /// </summary>
        [DataMember]
        public ConveyorHandlingSettings ConveyorHandlingSettings { get; set; }

            /// <summary>
        ///All parameters for THT height measurement on this board.
        /// </summary>
        [DataMember]
        public HeightMeasuringAreas HeightMeasuringAreas { get; set; }

            /// <summary>
        ///All parameters for hard placement area for backplanes, hard conveyor lane, placement mode and support pin configuration.
        /// </summary>
        [DataMember(Order = 32)]
        public SpecialBoardProcessingParameters SpecialBoardProcessingParameters { get; set; }

            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // Each nested object is written through its own ToString, so one line of text contains
            // the full tree of board handling settings.
            StringBuilder builder = new StringBuilder();
            // The catch keeps logging from ever throwing, even if a nested ToString or the
            // formatting helper fails on one of the child objects.
            try
            {
                // The base text is written first, so lines from different record types share the
                // same leading layout.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Child records may be unset. How a null value appears in the text depends on the
                // formatting helper.
                builder.AppendFormatSafe("ConveyorHandlingSettings: {0}, ", this.ConveyorHandlingSettings);
                builder.AppendFormatSafe("HeightMeasuringAreas: {0}, ", this.HeightMeasuringAreas);
                // This member has an explicit serialization order and is logged last, matching its
                // position in the contract.
                builder.AppendFormatSafe("SpecialBoardProcessingParameters: {0}, ", this.SpecialBoardProcessingParameters);
            }
            catch
            {
                // do not throw out messages or errors...
            }
            // If a nested object failed while being formatted, the line stops at the last child
            // that succeeded.
            return builder.ToString();
        }
        
        #endregion
    }
}
