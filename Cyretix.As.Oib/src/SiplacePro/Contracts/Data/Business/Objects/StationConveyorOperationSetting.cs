/*
 * Holds the conveyor operation settings for one station sub-unit as a data contract, with four
 * obsolete enum-typed settings and four int counterparts. Each enum member and its _Int twin are
 * separate auto-properties with no conversion between them. Both are serialized, so a caller that
 * sets only one leaves the other at its default. ToString writes a selection of the int values
 * without the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    [DataContract(Name = "StationConveyorOperationSetting", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StationConveyorOperationSetting : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// Has no Order, so it is serialized in the first group, sorted alphabetically with the
        /// obsolete members: ConveyorMode, ConveyorWideness, FixedRailOrientation, PlacementMode,
        /// SubId.
        /// </summary>
        [DataMember]
        public int SubId { get; set; }

        /// <summary>
        /// Obsolete enum form that has no link to FixedRailOrientation_Int. Setting either one
        /// leaves the other unchanged.
        /// </summary>
        [DataMember]
        [Obsolete]
        public FixedConveyorRailOrientation FixedRailOrientation { get; set; }

        [DataMember]
        [Obsolete]
        public ConveyorWideness ConveyorWideness { get; set; }

        [DataMember]
        [Obsolete]
        public StationPlacementMode PlacementMode { get; set; }

        [DataMember]
        [Obsolete]
        public ConveyorMode ConveyorMode { get; set; }

        /// <summary>
        /// Order = 16 members follow all unordered ones and are themselves written alphabetically:
        /// ConveyorMode_Int, ConveyorWideness_Int, FixedRailOrientation_Int, PlacementMode_Int.
        /// </summary>
        [DataMember(Order = 16)]
        public int FixedRailOrientation_Int { get; set; }

        [DataMember(Order = 16)]
        public int ConveyorWideness_Int { get; set; }

        [DataMember(Order = 16)]
        public int PlacementMode_Int { get; set; }

        [DataMember(Order = 16)]
        public int ConveyorMode_Int { get; set; }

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
            // The text begins directly with the sub-unit id. An exception in any append is
            // swallowed, and whatever was built so far is returned.
            try
            {
                allProps.AppendFormatSafe("SubId: {0}, ", this.SubId);
                allProps.AppendFormatSafe("SubId: {0}, ", this.SubId);
                allProps.AppendFormatSafe("FixedRailOrientation_Int: {0}, ", this.FixedRailOrientation_Int);
                allProps.AppendFormatSafe("ConveyorWideness_Int: {0}, ", this.ConveyorWideness_Int);
                allProps.AppendFormatSafe("ConveyorMode_Int: {0}, ", this.ConveyorMode_Int);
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
