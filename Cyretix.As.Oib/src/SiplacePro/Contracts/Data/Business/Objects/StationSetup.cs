/*
 * Carries one station's setup as a data contract. It holds per-location hardware (StationLocation
 * values keyed by Location), placing areas keyed by PlacingArea, vision, conveyor and barcode
 * settings, and many mode flags and integer codes. The PCB camera and barcode system numbers are
 * stored as longs, and each has an obsolete int property that forwards to it. Several obsolete
 * enum properties sit beside _Int properties that are stored separately and never synchronized
 * with them. ToString prints a subset of the members after the base class text and ignores
 * exceptions raised while building it.
 */
#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    /// <summary>
    /// Members without an Order are serialized first, sorted by name, followed by the Order groups
    /// 3, 7, 9, 12, 16, 19, 20, 24, 26 and 31. So the obsolete PCBCamera and BarcodeSystem aliases
    /// are always read before the _Long members they forward to.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationSetup", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationSetup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        /// <summary>
        /// Because the keys are Location values, a setup holds at most one StationLocation for each
        /// key. With no initializer, the dictionary is null until it is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Location, StationLocation> StationLocations
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VisionSystem VisionSystem
        {
            get;
            set;
        }

        /// <summary>
        /// A read narrows PCBCamera_Long with an int cast, so in the default unchecked context
        /// 2147483648 reads as -2147483648. This member is read before PCBCamera_Long, so a payload
        /// carrying both ends with the PCBCamera_Long value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new PCBCamera_Long property instead.")]
        public int PCBCamera
        {
            get
            {
                return (int)PCBCamera_Long;
            }
            set
            {
                PCBCamera_Long=value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CycleTime
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndOfCluster
        {
            get;
            set;
        }

        /// <summary>
        /// This alias forwards in the same way, over BarcodeSystem_Long. Writing 7 here makes
        /// BarcodeSystem_Long 7, and a stored 4294967303 reads back here as 7 because only the low
        /// 32 bits survive the cast.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new BarcodeSystem_Long property instead.")]
        public int BarcodeSystem
        {
            get
            {
                return (int)BarcodeSystem_Long;
            }
            set
            {
                BarcodeSystem_Long=value;
            }
        }
        
        /// <summary>
        /// Lookups in this dictionary use the Equals and GetHashCode of PlacingArea to match keys.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<PlacingArea, SPIPlacingArea> PlacingAreas
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WhisperDownTheMachine
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SlowConveyorMode
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VisionAnalysisType
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StationConveyorSystemSetup StationConveyorSystemSetup
        {
            get;
            set;
        }

        /// <summary>
        /// Inside this class, the simple name StationType refers to this int property and not to
        /// the StationType class in the same namespace. Code here must qualify the class name to
        /// reach the class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StationType
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public bool OmitStation
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public bool HeavyBoardConveyorMode
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string SoftwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Obsolete does not remove this member from the contract, so it is still written and read.
        /// StationTopologyConfiguration_Int holds a separate value that is never derived from it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration StationTopologyConfiguration
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ArbitrarySetupMode ArbitrarySetupMode
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 7)]
        public bool StopperInfo2OfArea1IsReverseStopper
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        public bool IsSupportPinModuleActive
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 9)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType SupportPinModuleType
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 12)]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPlacementDistributionMode PlacementDistributionMode
        {
            get;
            set;
        }

        /// <summary>
        /// The four Order 16 _Int members are plain stored ints. Nothing here converts them to or
        /// from ArbitrarySetupMode, PlacementDistributionMode, StationTopologyConfiguration or
        /// SupportPinModuleType, so setting either side of a pair leaves the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int ArbitrarySetupMode_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int PlacementDistributionMode_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int StationTopologyConfiguration_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 16)]
        public int SupportPinModuleType_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 19)]
        public int PrePickMode_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 20)]
        public bool ActivatePeriodicFiducialMeasurement
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 24)]
        public int WhisperDownTheLineModeBarcode_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Within Order group 26 the names sort BarcodeSystem_Long before PCBCamera_Long, so that
        /// is their element order. Both come after every int alias that forwards to them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public long PCBCamera_Long
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public long BarcodeSystem_Long
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 31)]
        public bool ActivateConveyorSupportToolBarcodeVerification
        {
            get;
            set;
        }

        /// <summary>
        /// CycleTime, VisionAnalysisType, SupportPinModuleType_Int,
        /// StopperInfo2OfArea1IsReverseStopper, ActivateConveyorSupportToolBarcodeVerification, the
        /// int aliases and the obsolete enum members are not printed. Both dictionaries go through
        /// Log because Dictionary's own ToString gives only the type name.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // An exception from any append is caught and dropped, and the partial text built so
            // far is returned.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("StationLocations: {0}, ", StationLocations.Log());
                sb.AppendFormatSafe("VisionSystem: {0}, ", VisionSystem);
                sb.AppendFormatSafe("PCBCamera_Long: {0}, ", PCBCamera_Long);
                sb.AppendFormatSafe("EndOfCluster: {0}, ", EndOfCluster);
                sb.AppendFormatSafe("BarcodeSystem_Long: {0}, ", BarcodeSystem_Long);
                sb.AppendFormatSafe("PlacingAreas: {0}, ", PlacingAreas.Log());
                sb.AppendFormatSafe("WhisperDownTheMachine: {0}, ", WhisperDownTheMachine);
                sb.AppendFormatSafe("SlowConveyorMode: {0}, ", SlowConveyorMode);
                sb.AppendFormatSafe("StationConveyorSystemSetup: {0}, ", StationConveyorSystemSetup);
                sb.AppendFormatSafe("OmitStation: {0}, ", OmitStation);
                sb.AppendFormatSafe("HeavyBoardConveyorMode: {0}, ", HeavyBoardConveyorMode);
                sb.AppendFormatSafe("SoftwareVersion: {0}, ", SoftwareVersion);
                sb.AppendFormatSafe("ArbitrarySetupMode_Int: {0}, ", ArbitrarySetupMode_Int);
                sb.AppendFormatSafe("IsSupportPinModuleActive: {0}, ", IsSupportPinModuleActive);
                sb.AppendFormatSafe("PlacementDistributionMode_Int: {0}, ", PlacementDistributionMode_Int);
                sb.AppendFormatSafe("PrePickMode_Int: {0}, ", PrePickMode_Int);
                sb.AppendFormatSafe("ActivatePeriodicFiducialMeasurement: {0}, ", ActivatePeriodicFiducialMeasurement);
                sb.AppendFormatSafe("StationType: {0}, ", StationType);
                sb.AppendFormatSafe("StationTopologyConfiguration_Int: {0}, ", StationTopologyConfiguration_Int);
                sb.AppendFormatSafe("WhisperDownTheLineModeBarcode_Int: {0}, ", WhisperDownTheLineModeBarcode_Int);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}

#pragma warning restore 1591
