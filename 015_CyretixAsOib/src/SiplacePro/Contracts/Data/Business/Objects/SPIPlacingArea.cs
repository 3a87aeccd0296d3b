namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	using System;
	using System.Runtime.Serialization;
    using System.Text;

    using Architecture.BaseClasses;

	using Cyretix.As.Oib.Common.Utilities;
    using Types;
	using System.Collections.Generic;
	
	
	
	/// <summary>
	/// Describes a placing area with its stop edge, placement mode and conveyor lane tool setups.
	/// </summary>
	[DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "SPIPlacingArea")]
    public class SPIPlacingArea : NonServerObjectBase
    {
        #region fields and properties
        /// <summary>
        ///Allows programming of different edge lane conveyor positions.
        /// </summary>
        [DataMember]
        public StopEdge StopEdge { get; set; }

        /// <summary>
        /// Obsolete.
        /// </summary>
        /// <remarks>
        /// This property is not used any more. It is replaced by the property <see cref="PlacementMode_Int"/>.<br/>
        /// </remarks>
        [DataMember(Order = 3)]
        [System.Obsolete]
        public PlacementAreaPlacementMode PlacementMode { get; set; }

        /// <summary>
        ///Allows to increase the vacuum nozzle reach to the edge.
        /// </summary>
        [DataMember(Order = 9)]
        public PlacementRangeLimit CustomPlacementRangeLimit { get; set; }

        /// <summary>
        /// Placement mode (see Data.Business.Enumerations.PlacementMode).<br/>
        /// </summary>
        /// <remarks>This property is the replacement for the obsolete property <see cref="PlacementMode"/>.</remarks>
        [DataMember(Order = 16)]
        public int PlacementMode_Int { get; set; }

        /// <summary>
        /// Gets or sets vacuum tool setup for the lane that is to be placed into.
        /// </summary>
        [DataMember(Order = 23)]
        public Dictionary<int, VacuumToolSetup> ConveyorLaneVacuumToolSetup { get; set; }

        /// <summary>
        /// Gets or sets support tool setup for the lane that is to be placed into.
        /// </summary>
        [DataMember(Order = 31)]
        public Dictionary<int, ConveyorSupportToolSetup> ConveyorLaneSupportToolSetup { get; set; }
            #endregion

        #region Methods

        /// <summary>
        /// Converts the class to string.
        /// </summary>
        /// <returns>A string representing the class.</returns>
        public override string ToString()
        {
            // PlacementMode_Int is logged instead of the obsolete PlacementMode, so the log shows
            // the value the replacement property carries.
            StringBuilder builder = new StringBuilder();
            // The dictionaries may be null. Any exception raised while formatting them ends the
            // line early instead of propagating.
            try
            {
                // The base text comes first, followed by the fields roughly in contract order.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("StopEdge: {0}, ", this.StopEdge);
                // This is the integer placement mode that supersedes the obsolete enum property.
                // It is logged as a raw number.
                builder.AppendFormatSafe("PlacementMode_Int: {0}, ", this.PlacementMode_Int);
                builder.AppendFormatSafe("CustomPlacementRangeLimit: {0}, ", this.CustomPlacementRangeLimit);
                // Both lane dictionaries are keyed by an int lane and go through the Log helper,
                // so their entries fit on the single log line.
                builder.AppendFormatSafe("ConveyorLaneVacuumToolSetup: {0}, ", this.ConveyorLaneVacuumToolSetup.Log());
                // This is the last field. If it throws, all earlier fields are still kept in the
                // output.
                builder.AppendFormatSafe("ConveyorLaneSupportToolSetup: {0}, ", this.ConveyorLaneSupportToolSetup.Log());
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
