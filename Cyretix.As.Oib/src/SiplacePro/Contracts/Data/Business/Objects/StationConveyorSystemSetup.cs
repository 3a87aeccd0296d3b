/*
 * Carries a station's conveyor system setup as a data contract: a placement mode, fixed rail
 * positions and the clearance under the board. Rail positions are kept in three independently
 * stored dictionaries, and the placement mode in an obsolete enum plus an int form. This code
 * synchronises none of these. ToString reports the long-keyed rail dictionary, the clearance and
 * the int placement mode.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// all - common stuff
    /// </summary>
    [DataContract(Name = "StationConveyorSystemSetup", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StationConveyorSystemSetup : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// Obsolete enum form with no link to PlacementMode_Int. Both travel in the serialized
        /// data, and each must be set separately.
        /// </summary>
        [DataMember]
        [Obsolete]
        public StationPlacementMode PlacementMode { get; set; }

        /// <summary>
        /// Maps an int key to a rail position. It is held apart from the two _CR dictionaries, so
        /// on a newly constructed object each stays null until assigned, and filling one leaves the
        /// others unchanged.
        /// </summary>
        [DataMember]
        public Dictionary<int, double> FixedRailPositions { get; set; }

        [DataMember]
        public double ConveyorClearanceUnderBoard { get; set; }

        /// <summary>
        /// Each value pairs an int with the position. FixedRailPositions_CR_Long widens that inner
        /// key to long, and this code converts neither into the other.
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new FixedRailPositions_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, double>> FixedRailPositions_CR { get; set; }

        [DataMember(Order = 16)]
        public int PlacementMode_Int { get; set; }

        /// <summary>
        /// Order = 26 places this after every other member of the class in the serialized output.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, double>> FixedRailPositions_CR_Long { get; set; }

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder allProps = new StringBuilder();
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                // The dictionary is handed to Log(). If that call throws, the empty catch ends the
                // method with the text cut off after the base class part.
                allProps.AppendFormatSafe("FixedRailPositions_CR_Long: {0}, ", this.FixedRailPositions_CR_Long.Log());
                allProps.AppendFormatSafe("ConveyorClearanceUnderBoard: {0}, ", this.ConveyorClearanceUnderBoard);
                allProps.AppendFormatSafe("PlacementMode_Int: {0}, ", this.PlacementMode_Int);
            }
            catch
            {
            }

            return allProps.ToString();
        }
        #endregion
        #endregion
    }
}
