/*
 * Describes a station model as a static data contract. It holds the model's sizes and zero-point
 * offsets, lists of placing areas, options, vision, barcode, hardware and conveyor definitions,
 * and draw points keyed by int. It also holds velocity profiles and allowed feeder types keyed by
 * a string. The class derives from StaticObjectBase and also implements IRestrictionTargetBase.
 * Every member is a plain auto-property with no initializer, so each collection stays null until
 * it is set or deserialized. ToString prints most members after the base class text and ignores
 * exceptions.
 */
#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    /// <summary>
    /// Members without an Order serialize first, sorted by name, followed by the Order groups 3,
    /// 16, 19 and 22. Within group 3, DefaultStationTopologyConfiguration comes before
    /// SupportsSetupwiseStationTopologySelection, and within group 19,
    /// VersionDependentAllowedFeederTypes comes before VersionDependentVelocityProfiles.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.StaticObjectBase, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SizeZ
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZeroPointZ
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PlacingArea> PlacingAreas
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Option> Options
        {
            get;
            set;
        }

        /// <summary>
        /// Points are found by their int key. Dictionary enumeration order is not guaranteed, so
        /// code that needs a sequence should sort by key rather than rely on insertion order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, Point3d> DrawPoints
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<StaticVisionSystem> StaticVisionSystems
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetMachineOriginToZeroPointX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetMachineOriginToZeroPointY
        {
            get;
            set;
        }

        /// <summary>
        /// Obsolete leaves this member in the contract, so it is still serialized, but ToString
        /// does not print it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SWPlatform SWPlatform
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Scanner> BarcodeSystems
        {
            get;
            set;
        }

        /// <summary>
        /// Reading a key that is absent through the indexer throws KeyNotFoundException, and
        /// TryGetValue returns false for such a key instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, double> VisionAnalysisTypeHardwareFactors
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StreamWrapper HTMData
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<HardwareConfiguration> StaticHardwareConfigurations
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<StaticStationConveyorSystem> StaticConveyorSystems
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultStationSoftwareVersion
        {
            get;
            set;
        }
        
        /// <summary>
        /// This value is serialized separately from DefaultStationTopologyConfiguration_Int at
        /// Order 16, and neither is computed from the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration DefaultStationTopologyConfiguration
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public bool SupportsSetupwiseStationTopologySelection
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int DefaultStationTopologyConfiguration_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Finding profiles takes two lookups: the outer string key selects an inner dictionary,
        /// and its int key selects a list. Each level can be missing or null, so both lookups and
        /// the list must be checked before use.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<VelocityProfile>>> VersionDependentVelocityProfiles
        {
            get;
            set;
        }

        /// <summary>
        /// Each string key maps to a list of int feeder type values. The list can be empty or null
        /// per key, and nothing here removes duplicate ints.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> VersionDependentAllowedFeederTypes
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public StaticConveyorShuttleOption OptionalInputConveyorShuttle
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 22)]
        public StaticConveyorShuttleOption OptionalOutputConveyorShuttle
        {
            get;
            set;
        }

        /// <summary>
        /// SWPlatform, DefaultStationTopologyConfiguration and the two VersionDependent
        /// dictionaries are not printed. Collection members go through Log because the ToString of
        /// List and Dictionary returns only the type name.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // If one append throws, the members after it are skipped, and the call still returns
            // the text built before that point.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SizeX: {0}, ", SizeX);
                sb.AppendFormatSafe("SizeY: {0}, ", SizeY);
                sb.AppendFormatSafe("SizeZ: {0}, ", SizeZ);
                sb.AppendFormatSafe("OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                sb.AppendFormatSafe("OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                sb.AppendFormatSafe("OffsetZeroPointZ: {0}, ", OffsetZeroPointZ);
                sb.AppendFormatSafe("PlacingAreas: {0}, ", PlacingAreas.Log());
                sb.AppendFormatSafe("Options: {0}, ", Options.Log());
                sb.AppendFormatSafe("DrawPoints: {0}, ", DrawPoints.Log());
                sb.AppendFormatSafe("StaticVisionSystems: {0}, ", StaticVisionSystems.Log());
                sb.AppendFormatSafe("OffsetMachineOriginToZeroPointX: {0}, ", OffsetMachineOriginToZeroPointX);
                sb.AppendFormatSafe("OffsetMachineOriginToZeroPointY: {0}, ", OffsetMachineOriginToZeroPointY);
                sb.AppendFormatSafe("BarcodeSystems: {0}, ", BarcodeSystems.Log());
                sb.AppendFormatSafe("VisionAnalysisTypeHardwareFactors: {0}, ", VisionAnalysisTypeHardwareFactors.Log());
                sb.AppendFormatSafe("HTMData: {0}, ", HTMData);
                sb.AppendFormatSafe("StaticHardwareConfigurations: {0}, ", StaticHardwareConfigurations.Log());
                sb.AppendFormatSafe("StaticConveyorSystems: {0}, ", StaticConveyorSystems.Log());
                sb.AppendFormatSafe("DefaultStationSoftwareVersion: {0}, ", DefaultStationSoftwareVersion);
                sb.AppendFormatSafe("DefaultStationTopologyConfiguration_Int: {0}, ", DefaultStationTopologyConfiguration_Int);
                sb.AppendFormatSafe("SupportsSetupwiseStationTopologySelection: {0}, ", SupportsSetupwiseStationTopologySelection);
                sb.AppendFormatSafe("OptionalInputConveyorShuttle: {0}, ", OptionalInputConveyorShuttle);
                sb.AppendFormatSafe("OptionalOutputConveyorShuttle: {0}, ", OptionalOutputConveyorShuttle);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}

#pragma warning restore 1591
