/*
 * Holds one set of placement process settings as a data contract record. No member sets a Name or
 * Order, so each property name is also its serialized element name, and renaming a property
 * changes the wire format.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data of one set of placement process parameters; the enum-typed settings travel as their int values (_Int).
    /// </summary>
    [DataContract(Name = "PlacementProcessParameters", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PlacementProcessParameters : NonServerObjectBase
    {
        #region Properties
        /// <summary>
        /// The int is stored as received, and nothing here checks it against any defined value.
        /// </summary>
        [DataMember]
        public int SpecialPlacementProcess_Int { get; set; }

        [DataMember]
        public int PlacementForceSetting_Int { get; set; }

        /// <summary>
        /// A member missing from a message deserializes as 0, which looks the same as an explicit
        /// zero.
        /// </summary>
        [DataMember]
        public double CompressionDistance { get; set; }

        [DataMember]
        public double TouchlessPlacementZDistance { get; set; }

        [DataMember]
        public int BlastAirPlacement { get; set; }

        [DataMember]
        public int TravelProfileTypePlaceLower_Int { get; set; }

        [DataMember]
        public int TravelProfileTypePlaceHeightMeasurement_Int { get; set; }

        [DataMember]
        public double Force { get; set; }
        #endregion Properties
    }
}
