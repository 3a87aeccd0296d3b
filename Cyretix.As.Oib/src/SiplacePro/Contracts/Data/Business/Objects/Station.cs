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
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;

    /// <summary>
    /// Representation of a Station object
    /// </summary>
    [DataContract(Name = "Station", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class Station : NamedObjectBase, IRestrictionTargetBase
    {
        #region //Data
        /// <summary>
        /// Information if it can scan part barcode
        /// </summary>
        [DataMember]
        public bool CanScanComponentBarcodes { get; set; }

        /// <summary>
        /// Flag carried as sent. No check ties it to CanScanComponentBarcodes.
        /// </summary>
        [DataMember]
        public bool HasPCBBarcodeReadingSystem { get; set; }

        /// <summary>
        /// station offset to program when it is setup [mm]
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }

        /// <summary>
        /// station offset to program when it is setup [mm]
        /// </summary>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// station offset to program when it is setup [mm]
        /// </summary>
        [DataMember]
        public double OffsetZ { get; set; }

        /// <summary>
        /// Gets or sets at which the Siplace will skip board if unknown barcode was found
        /// </summary>
        [DataMember]
        [Obsolete]
        public SkipBoardWithUnknownBarcode SkipPCB { get; set; }

        /// <summary>
        /// Carried alongside IPAddress. Nothing here keeps the two consistent.
        /// </summary>
        [DataMember]
        public string IPName { get; set; }

        /// <summary>
        /// Decimal representation of the station IP-Address (in 4-byte format)
        /// </summary>
        [DataMember]
        public int IPAddress { get; set; }

        /// <summary>
        /// controls the Default offset to use as compensation for any offset of PCB in Y transport direction when fixed rail is used
        /// </summary>
        [DataMember]
        public double FixedConveyorRailDefaultDistanceOffset { get; set; }

        /// <summary>
        /// Control for permitting 407 SOKO Barcodes
        /// </summary>
        [DataMember]
        public bool Allow407TraceSOKO { get; set; }

        /// <summary>
        /// Assigns a reason code number to an explanatory text for comments that can be entered by the operator.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        /// <summary>
        /// Maximum number of placements that can be carried out with one jump of the head-motion system.
        /// </summary>
        [DataMember]
        public int MaxNumberOfPlacementsPerGantry { get; set; }

        /// <summary>
        /// Is at least one Traceability is active
        /// </summary>
        [DataMember]
        public bool TraceabilitySystem { get; set; }

        /// <summary>
        /// Station Hardware Configuration
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new HardwareConfiguration_Long property instead.")]
        public int HardwareConfiguration
        {
            // This cast is unchecked and keeps only the low 32 bits of HardwareConfiguration_Long.
            // Values above int.MaxValue come back wrapped, and they can come back negative.
            get { return (int)this.HardwareConfiguration_Long; }
            // Setting this writes HardwareConfiguration_Long. That member has Order 26 and is
            // deserialized later, so a payload that carries both keeps the long value.
            set { this.HardwareConfiguration_Long = value; }
        }

        /// <summary>
        /// Station type
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        /// <summary>
        /// Default StationTopologyConfiguration for this station
        /// </summary>
        [DataMember(Order = 3)]
        [Obsolete]
        public StationTopologyConfiguration DefaultStationTopologyConfiguration { get; set; }

        /// <summary>
        /// data indicating version of resource software running in this objects station
        /// </summary>
        [DataMember(Order = 4)]
        public string SoftwareVersion { get; set; }

        /// <summary>
        /// Indicates if WhisperDownTheLine optimization is to be used on this station.
        /// </summary>
        [DataMember(Order = 4)]
        public bool WhisperDownTheLine { get; set; }

        /// <summary>
        /// the platform on which this station is running on
        /// </summary>
        [DataMember(Order = 5)]
        [Obsolete]
        public SWPlatform SoftwarePlatform { get; set; }

        /// <summary>
        /// Legacy int view of StaticVisionSystem_Long. It shares storage with that member and is
        /// not a separate field.
        /// </summary>
        [DataMember(Order = 5)]
        [Obsolete("Please use the new StaticVisionSystem_Long property instead.")]
        public int StaticVisionSystem
        {
            // Unchecked narrowing: for example, 4294967298 reads as 2.
            get { return (int)this.StaticVisionSystem_Long; }
            // Writes through to StaticVisionSystem_Long. That member has a later Order, so a
            // payload that carries both keeps the long value.
            set { this.StaticVisionSystem_Long = value; }
        }

        /// <summary>
        /// Station is allowed to do Alternative Component substitute PP rules
        /// </summary>
        [DataMember(Order = 7)]
        public bool EnableAlternativeComponents { get; set; }

        /// <summary>
        /// Assigns a reason code number to an custom reason codes that can be entered by the operator.
        /// Deprecated and replaced by Comments_CR_Long
        /// </summary>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// External links to be displayed within ECM
        /// </summary>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>
        /// Gets or sets at which the Siplace will skip board if unknown barcode was found
        /// </summary>
        [DataMember(Order = 16)]
        public int SkipPCB_Int { get; set; }

        /// <summary>
        /// the platform on which this station is running on (int version)
        /// </summary>
        [DataMember(Order = 16)]
        public int SoftwarePlatform_Int { get; set; }

        /// <summary>
        /// Default StationTopologyConfiguration for this station (int version)
        /// </summary>
        [DataMember(Order = 16)]
        public int DefaultStationTopologyConfiguration_Int { get; set; }

        /// <summary>
        /// Enables the odd shaped component mode on this Station
        /// </summary>
        [DataMember(Order = 22)]
        public bool OddShapedComponentOption { get; set; }

        /// <summary>
        /// Assigns a reason code number to an custom reason codes that can be entered by the operator.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Authoritative vision system value for the station. Keep Order 26 so it is read after the
        /// Order 5 int wrapper.
        /// </summary>
        [DataMember(Order = 26)]
        public long StaticVisionSystem_Long { get; set; }

        /// <summary>
        /// Authoritative hardware configuration. The int HardwareConfiguration member only wraps
        /// this one.
        /// </summary>
        [DataMember(Order = 26)]
        public long HardwareConfiguration_Long { get; set; }

        /// <summary>
        /// Flag for bypassing the verification process for services launched from SetupCenter on this station.
        /// </summary>
        [DataMember(Order = 31)]
        public bool SetupCenterServicesWithoutVerification { get; set; }

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            // Only the newer _Int and _Long members are logged. Obsolete members such as Comments,
            // Comments_CR and SkipPCB are left out.
            StringBuilder allProps = new StringBuilder();
            // Errors while formatting a member are swallowed, and the text built so far is
            // returned.
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("CanScanComponentBarcodes: {0}, ", this.CanScanComponentBarcodes);
                allProps.AppendFormatSafe("HasPCBBarcodeReadingSystem: {0}, ", this.HasPCBBarcodeReadingSystem);
                allProps.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                allProps.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                allProps.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                allProps.AppendFormatSafe("SkipPCB_Int: {0}, ", this.SkipPCB_Int);
                allProps.AppendFormatSafe("IPName: {0}, ", this.IPName);
                allProps.AppendFormatSafe("IPAddress: {0}, ", this.IPAddress);
                allProps.AppendFormatSafe("FixedConveyorRailDefaultDistanceOffset: {0}, ", this.FixedConveyorRailDefaultDistanceOffset);
                allProps.AppendFormatSafe("Allow407TraceSOKO: {0}, ", this.Allow407TraceSOKO);
                allProps.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                allProps.AppendFormatSafe("MaxNumberOfPlacementsPerGantry: {0}, ", this.MaxNumberOfPlacementsPerGantry);
                allProps.AppendFormatSafe("TraceabilitySystem: {0}, ", this.TraceabilitySystem);
                allProps.AppendFormatSafe("HardwareConfiguration_Long: {0}, ", this.HardwareConfiguration_Long);
                allProps.AppendFormatSafe("EnableAlternativeComponents: {0}, ", this.EnableAlternativeComponents);
                allProps.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                allProps.AppendFormatSafe("SoftwareVersion: {0}, ", this.SoftwareVersion);
                allProps.AppendFormatSafe("DefaultStationTopologyConfiguration_Int: {0}, ", this.DefaultStationTopologyConfiguration_Int);
                allProps.AppendFormatSafe("WhisperDownTheLine: {0}, ", this.WhisperDownTheLine);
                allProps.AppendFormatSafe("Type: {0}, ", this.Type);
                allProps.AppendFormatSafe("StaticVisionSystem_Long: {0}, ", this.StaticVisionSystem_Long);
                allProps.AppendFormatSafe("SetupCenterServicesWithoutVerification: {0}, ", this.SetupCenterServicesWithoutVerification);
            }
            catch
            {
            }

            return allProps.ToString();
        }
        #endregion
        #endregion

        [DataMember]
        public bool ProvideVisionDumps { get; set; }
    }
}
