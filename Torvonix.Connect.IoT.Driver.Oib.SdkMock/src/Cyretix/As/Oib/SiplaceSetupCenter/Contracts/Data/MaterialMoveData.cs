using System;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// One move of a packaging unit. Setup and Line hold paths rather than names, and they must use
	/// the same separator as the other path fields. Action and Source are plain ints whose meaning
	/// comes from the factory enumerations. Nothing here checks their range.
	/// </summary>
	public class MaterialMoveData
	{
        /// <summary>
        /// Date and time of the event, e.g. utc
        /// </summary>
        public DateTime TimeStamp;

        /// <summary>
        /// The factory enumeration of change source
        /// </summary>
        public int Source;

        /// <summary>
        /// string, SetupPath that is used to organize setup files within a siplace line, e.g. Setup1/Setup2/TestSetup, path separator must be used as specified in Siplace Xml
        /// </summary>
        public string Setup;

        /// <summary>
        /// Packaging Unit Location
        /// </summary>
        public PackagingUnitLocation PackagingUnitLocation;

        /// <summary>
        /// string, Machine path that is used to identify a machine within a production factory, e.g. Factory/Site01/Depattment01/Line01/M01, path separator must be used as specified in Siplace Xml
        /// </summary>
        public string Line;

        /// <summary>
        /// The factory enumeration of location type
        /// </summary>
        public int Action;
    }
}
