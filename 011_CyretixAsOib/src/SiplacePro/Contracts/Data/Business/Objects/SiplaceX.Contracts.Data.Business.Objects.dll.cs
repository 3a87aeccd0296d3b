/*
 * Defines serializable data contracts for station configuration: conveyor clearance and operation
 * settings, the station conveyor system and its setup, a station's place in a line, per-location
 * hardware and the overall station setup. Each class derives from NonServerObjectBase and keeps
 * every value in a private field behind a plain get/set property with no validation, so whatever a
 * caller or the serializer supplies is kept as given. The classes nest: StationInLine holds a
 * StationConveyorSystem, while StationSetup holds StationLocation entries keyed by Location and a
 * StationConveyorSystemSetup. Each class overrides ToString to build a comma-separated log line,
 * swallowing any exception raised on the way.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Utilities;


    /// <summary>
    /// The Name here, together with the namespace URI, is what the data-contract serializer writes
    /// and matches against. The C# class can therefore be renamed without breaking exchanged data
    /// only while this Name stays unchanged, and the same holds for every class below.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationConveyorClearanceSetting", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationConveyorClearanceSetting : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// Holds any int assigned and is zero by default; nothing in this class checks its range or
        /// relates it to the other settings.
        /// </summary>
        private int SubIdField;
        
        /// <summary>
        /// Defaults to false after construction. A message that omits this element leaves it false
        /// on deserialization, since no member in this file sets IsRequired.
        /// </summary>
        private bool IsDiscreteSettingField;
        
        /// <summary>
        /// The two clearance doubles are stored exactly as given, so negative, NaN or infinite
        /// values pass through. No check ties ClearanceZSetting to ClearanceZRange.
        /// </summary>
        private double ClearanceZSettingField;
        
        private double ClearanceZRangeField;
        
        /// <summary>
        /// None of these four members has an Order. They are therefore written after any
        /// base-contract members and sorted ordinally by name as ClearanceZRange,
        /// ClearanceZSetting, IsDiscreteSetting, SubId, whatever their declaration order here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubId {
            get {
                return this.SubIdField;
            }
            set {
                this.SubIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDiscreteSetting {
            get {
                return this.IsDiscreteSettingField;
            }
            set {
                this.IsDiscreteSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ClearanceZSetting {
            get {
                return this.ClearanceZSettingField;
            }
            set {
                this.ClearanceZSettingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ClearanceZRange {
            get {
                return this.ClearanceZRangeField;
            }
            set {
                this.ClearanceZRangeField = value;
            }
        }
        
        /// <summary>
        /// Builds a one-line description for logs. The base object's text comes first, then each
        /// property as a label followed by its value, in declaration order. Every fragment ends
        /// with a comma and space, so the result carries a trailing separator.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder ();
            // Wrapping the appends lets a failure in base.ToString or any format call be
            // discarded, while whatever was appended before it is still returned. For example, if
            // the third append throws, the text holds only the base text and the SubId fragment.
            try {
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("SubId: {0}, ", this.SubId);
                s.AppendFormatSafe ("IsDiscreteSetting: {0}, ", this.IsDiscreteSetting);
                s.AppendFormatSafe ("ClearanceZSetting: {0}, ", this.ClearanceZSetting);
                s.AppendFormatSafe ("ClearanceZRange: {0}, ", this.ClearanceZRange);
            }
            catch {
            }
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Holds conveyor operation settings together with a SubId. Four obsolete enum properties each
    /// have an int twin with its own backing field. Writing one never updates the other, so both
    /// forms are serialized independently and can disagree, and nothing here chooses between them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationConveyorOperationSetting", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationConveyorOperationSetting : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        private int SubIdField;

        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation FixedRailOrientationField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness ConveyorWidenessField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode PlacementModeField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode ConveyorModeField;
        
        private int FixedRailOrientation_IntField;
        
        /// <summary>
        /// Backs ConveyorWideness_Int, not ConveyorWideness. As a plain int it reads zero both when
        /// unset and when zero was assigned.
        /// </summary>
        private int ConveyorWidenessNullableField;
        
        private int PlacementMode_IntField;
        
        /// <summary>
        /// Backs ConveyorMode_Int. Like the other twin fields it starts at zero, so a message
        /// without this element deserializes to zero.
        /// </summary>
        private int ConveyorModeNullableField;

        /// <summary>
        /// The unordered members are written first, after any base-contract members, in ordinal
        /// name order: ConveyorMode, ConveyorWideness, FixedRailOrientation, PlacementMode, SubId.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubId {
            get {
                return this.SubIdField;
            }
            set {
                this.SubIdField = value;
            }
        }
        
        /// <summary>
        /// Marked obsolete, so code that reads or writes it compiles with a warning. It keeps its
        /// DataMember attribute, however, and is still serialized next to FixedRailOrientation_Int.
        /// The same applies to the other three obsolete properties in this class.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation FixedRailOrientation {
            get {
                return this.FixedRailOrientationField;
            }
            set {
                this.FixedRailOrientationField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness ConveyorWideness {
            get {
                return this.ConveyorWidenessField;
            }
            set {
                this.ConveyorWidenessField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode PlacementMode {
            get {
                return this.PlacementModeField;
            }
            set {
                this.PlacementModeField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode ConveyorMode {
            get {
                return this.ConveyorModeField;
            }
            set {
                this.ConveyorModeField = value;
            }
        }
        
        /// <summary>
        /// All four int twins share Order 16, so they follow the unordered members. Among
        /// themselves they sort by name: ConveyorMode_Int, ConveyorWideness_Int,
        /// FixedRailOrientation_Int, PlacementMode_Int. A member added with a lower Order would be
        /// placed before this group.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int FixedRailOrientation_Int {
            get {
                return this.FixedRailOrientation_IntField;
            }
            set {
                this.FixedRailOrientation_IntField = value;
            }
        }
        
        /// <summary>
        /// Reads and writes ConveyorWidenessNullableField. Renaming either the property or the
        /// field must keep this pairing, and the wire name comes from the property, not the field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ConveyorWideness_Int {
            get {
                return this.ConveyorWidenessNullableField;
            }
            set {
                this.ConveyorWidenessNullableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int PlacementMode_Int {
            get {
                return this.PlacementMode_IntField;
            }
            set {
                this.PlacementMode_IntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ConveyorMode_Int {
            get {
                return this.ConveyorModeNullableField;
            }
            set {
                this.ConveyorModeNullableField = value;
            }
        }
        
        /// <summary>
        /// Writes SubId and the four int twins only, in the listed order rather than declaration
        /// order. Neither the base object's text nor the obsolete enum properties are part of this
        /// output.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder ();
            // As in the other overrides, an exception from any append is swallowed and the
            // fragments already appended are returned.
            try {
                s.AppendFormatSafe ("SubId: {0}, ", this.SubId);
                s.AppendFormatSafe ("PlacementMode_Int: {0}, ", this.PlacementMode_Int);
                s.AppendFormatSafe ("FixedRailOrientation_Int: {0}, ", this.FixedRailOrientation_Int);
                s.AppendFormatSafe ("ConveyorWideness_Int: {0}, ", this.ConveyorWideness_Int);
                s.AppendFormatSafe ("ConveyorMode_Int: {0}, ", this.ConveyorMode_Int);
            }
            catch {
            }
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Describes a station's conveyor system: three obsolete enum properties with separate int
    /// twins, input and output extensions and speeds, and the StaticStationConveyorSystem value.
    /// StationInLine holds one instance, so this object is serialized inside that contract whenever
    /// the reference is set.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationConveyorSystem", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationConveyorSystem : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// An int stored as given. It is zero by default, and also after deserialization when the
        /// element is absent.
        /// </summary>
        private int StaticStationConveyorSystemField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation FixedRailOrientationField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness ConveyorWidenessField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode ConveyorModeField;
        
        /// <summary>
        /// Extensions are ints and speeds are doubles. Neither is range-checked, so a negative
        /// speed, for instance, is kept as assigned.
        /// </summary>
        private int InputConveyorExtensionField;
        
        private int OutputConveyorExtensionField;
        
        private double InputConveyorSpeedField;
        
        private double OutputConveyorSpeedField;
        
        private int FixedRailOrientation_IntField;
        
        private int ConveyorWidenessNullableField;
        
        private int ConveyorModeNullableField;
        
        /// <summary>
        /// Unordered members are written first in ordinal name order: ConveyorMode,
        /// ConveyorWideness, FixedRailOrientation, StaticStationConveyorSystem.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StaticStationConveyorSystem {
            get {
                return this.StaticStationConveyorSystemField;
            }
            set {
                this.StaticStationConveyorSystemField = value;
            }
        }
        
        /// <summary>
        /// Obsolete, so direct use draws a compiler warning, yet it is still serialized. Its int
        /// twin FixedRailOrientation_Int uses a separate field and is not kept in step with it.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation FixedRailOrientation {
            get {
                return this.FixedRailOrientationField;
            }
            set {
                this.FixedRailOrientationField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness ConveyorWideness {
            get {
                return this.ConveyorWidenessField;
            }
            set {
                this.ConveyorWidenessField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorMode ConveyorMode {
            get {
                return this.ConveyorModeField;
            }
            set {
                this.ConveyorModeField = value;
            }
        }
        
        /// <summary>
        /// Order 9 puts the extension and speed members after the unordered group and before the
        /// Order 16 twins. By name they come out as InputConveyorExtension, InputConveyorSpeed,
        /// OutputConveyorExtension, OutputConveyorSpeed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int InputConveyorExtension {
            get {
                return this.InputConveyorExtensionField;
            }
            set {
                this.InputConveyorExtensionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int OutputConveyorExtension {
            get {
                return this.OutputConveyorExtensionField;
            }
            set {
                this.OutputConveyorExtensionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double InputConveyorSpeed {
            get {
                return this.InputConveyorSpeedField;
            }
            set {
                this.InputConveyorSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double OutputConveyorSpeed {
            get {
                return this.OutputConveyorSpeedField;
            }
            set {
                this.OutputConveyorSpeedField = value;
            }
        }
        
        /// <summary>
        /// The three int twins share Order 16 and are written last, as ConveyorMode_Int,
        /// ConveyorWideness_Int, FixedRailOrientation_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int FixedRailOrientation_Int {
            get {
                return this.FixedRailOrientation_IntField;
            }
            set {
                this.FixedRailOrientation_IntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ConveyorWideness_Int {
            get {
                return this.ConveyorWidenessNullableField;
            }
            set {
                this.ConveyorWidenessNullableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ConveyorMode_Int {
            get {
                return this.ConveyorModeNullableField;
            }
            set {
                this.ConveyorModeNullableField = value;
            }
        }
        
        /// <summary>
        /// Logs the base text, the three int twins, the extensions and speeds, and
        /// StaticStationConveyorSystem last. The obsolete enum properties are left out.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder ();
            try{
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("FixedRailOrientation_Int: {0}, ", this.FixedRailOrientation_Int);
                s.AppendFormatSafe ("ConveyorWideness_Int: {0}, ", this.ConveyorWideness_Int);
                s.AppendFormatSafe ("ConveyorMode_Int: {0}, ", this.ConveyorMode_Int);
                s.AppendFormatSafe ("InputConveyorExtension: {0}, ", this.InputConveyorExtension);
                s.AppendFormatSafe ("OutputConveyorExtension: {0}, ", this.OutputConveyorExtension);
                s.AppendFormatSafe ("InputConveyorSpeed: {0}, ", this.InputConveyorSpeed);
                s.AppendFormatSafe ("OutputConveyorSpeed: {0}, ", this.OutputConveyorSpeed);
                s.AppendFormatSafe ("StaticStationConveyorSystem: {0}, ", this.StaticStationConveyorSystem);
            }
            catch{
            }
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Setup data for a station conveyor system: the obsolete placement mode and its int twin, two
    /// separate rail-position dictionaries, and the clearance under the board. StationSetup holds
    /// one instance of this class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationConveyorSystemSetup", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationConveyorSystemSetup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode PlacementModeField;
        
        /// <summary>
        /// The setter stores the caller's dictionary reference as is, so later changes made through
        /// either reference are visible in both. It is null until set, and stays null after
        /// deserialization when the element is missing.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, double> FixedRailPositionsField;
        
        private double ConveyorClearanceUnderBoardField;
        
        /// <summary>
        /// Kept apart from FixedRailPositions. Each int key maps to a pair of an int and a double,
        /// and nothing here copies entries between the two dictionaries or checks that their keys
        /// match.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, double>> FixedRailPositions_CRField;
        
        private int PlacementMode_IntField;
        
        /// <summary>
        /// Obsolete but still serialized; PlacementMode_Int holds its own value in a separate
        /// field.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationPlacementMode PlacementMode {
            get {
                return this.PlacementModeField;
            }
            set {
                this.PlacementModeField = value;
            }
        }
        
        /// <summary>
        /// Unordered members come first by name: ConveyorClearanceUnderBoard, FixedRailPositions,
        /// PlacementMode. FixedRailPositions_CR follows at Order 8 and PlacementMode_Int at Order
        /// 16.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, double> FixedRailPositions {
            get {
                return this.FixedRailPositionsField;
            }
            set {
                this.FixedRailPositionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ConveyorClearanceUnderBoard {
            get {
                return this.ConveyorClearanceUnderBoardField;
            }
            set {
                this.ConveyorClearanceUnderBoardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, double>> FixedRailPositions_CR {
            get {
                return this.FixedRailPositions_CRField;
            }
            set {
                this.FixedRailPositions_CRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int PlacementMode_Int {
            get {
                return this.PlacementMode_IntField;
            }
            set {
                this.PlacementMode_IntField = value;
            }
        }
        
        /// <summary>
        /// Logs FixedRailPositions_CR through the Log extension, then the clearance and
        /// PlacementMode_Int. FixedRailPositions and the obsolete PlacementMode are not written.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder ();
            // If Log or any other call throws, the catch keeps what was appended so far. For
            // instance, only the base text remains when the dictionary step fails.
            try{
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("FixedRailPositions_CR: {0}, ", this.FixedRailPositions_CR.Log ());
                s.AppendFormatSafe ("ConveyorClearanceUnderBoard: {0}, ", this.ConveyorClearanceUnderBoard);
                s.AppendFormatSafe ("PlacementMode_Int: {0}, ", this.PlacementMode_Int);
            }
            catch{
            }
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Describes a station's place in a line: Options, conveyor mode, barcode reader positions with
    /// int twins, SMEMA synchronization flags, orientation, shuttle options, the nested
    /// StationConveyorSystem and the whispering configuration. Reference members start null and are
    /// stored as given.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationInLine", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationInLine : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// An int stored as given; this class does not interpret its values.
        /// </summary>
        private int OptionsField;
        
        private bool IsConveyorModeField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition LeftBarcodeReaderPositionField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition RightBarcodeReaderPositionField;
        
        private bool DisableManualPCBBarcodeInputField;
        
        /// <summary>
        /// The nested conveyor system. It is null unless assigned or present in the message, and
        /// when set it is serialized inside this contract.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem StationConveyorSystemField;
        
        private int StationField;
        
        private bool EndOfSMEMASynchronizationField;

        private bool SupportsSMEMASynchronizationField;
        
        private int LeftBarcodeReaderPosition_IntField;
        
        private int RightBarcodeReaderPosition_IntField;
        
        private bool InvertedOrientationInLineField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption InputShuttleField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption OutputShuttleField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfigurationField;
        
        /// <summary>
        /// Unordered members are written first in ordinal name order: DisableManualPCBBarcodeInput,
        /// IsConveyorMode, LeftBarcodeReaderPosition, Options, RightBarcodeReaderPosition, Station,
        /// StationConveyorSystem.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Options {
            get {
                return this.OptionsField;
            }
            set {
                this.OptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConveyorMode {
            get {
                return this.IsConveyorModeField;
            }
            set {
                this.IsConveyorModeField = value;
            }
        }
        
        /// <summary>
        /// Obsolete. LeftBarcodeReaderPosition_Int has its own field, so setting this enum leaves
        /// the int unchanged, and both are serialized.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition LeftBarcodeReaderPosition {
            get {
                return this.LeftBarcodeReaderPositionField;
            }
            set {
                this.LeftBarcodeReaderPositionField = value;
            }
        }
        
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BarcodeReaderPosition RightBarcodeReaderPosition {
            get {
                return this.RightBarcodeReaderPositionField;
            }
            set {
                this.RightBarcodeReaderPositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisableManualPCBBarcodeInput {
            get {
                return this.DisableManualPCBBarcodeInputField;
            }
            set {
                this.DisableManualPCBBarcodeInputField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystem StationConveyorSystem {
            get {
                return this.StationConveyorSystemField;
            }
            set {
                this.StationConveyorSystemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Station {
            get {
                return this.StationField;
            }
            set {
                this.StationField = value;
            }
        }
        
        /// <summary>
        /// Order 5 places the two synchronization flags after the unordered group, as
        /// EndOfSMEMASynchronization then SupportsSMEMASynchronization. Later groups follow at
        /// Orders 16, 20, 22 and 24.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool EndOfSMEMASynchronization {
            get {
                return this.EndOfSMEMASynchronizationField;
            }
            set {
                this.EndOfSMEMASynchronizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool SupportsSMEMASynchronization {
            get {
                return this.SupportsSMEMASynchronizationField;
            }
            set {
                this.SupportsSMEMASynchronizationField = value;
            }
        }
        
        /// <summary>
        /// Twin of the obsolete LeftBarcodeReaderPosition; it is zero by default and independent of
        /// the enum field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int LeftBarcodeReaderPosition_Int {
            get {
                return this.LeftBarcodeReaderPosition_IntField;
            }
            set {
                this.LeftBarcodeReaderPosition_IntField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int RightBarcodeReaderPosition_Int {
            get {
                return this.RightBarcodeReaderPosition_IntField;
            }
            set {
                this.RightBarcodeReaderPosition_IntField = value;
            }
        }
        
        /// <summary>
        /// Defaults to false, and a message without this element leaves it false because it is not
        /// required.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public bool InvertedOrientationInLine {
            get {
                return this.InvertedOrientationInLineField;
            }
            set {
                this.InvertedOrientationInLineField = value;
            }
        }
        
        /// <summary>
        /// The input and output shuttle options share Order 22 and are written as InputShuttle then
        /// OutputShuttle. Each is null until assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption InputShuttle {
            get {
                return this.InputShuttleField;
            }
            set {
                this.InputShuttleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption OutputShuttle {
            get {
                return this.OutputShuttleField;
            }
            set {
                this.OutputShuttleField = value;
            }
        }
        
        /// <summary>
        /// This is the highest Order in the class, so it is written last; it is null unless set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration {
            get {
                return this.TheHermesStandardWhisperingConfigurationField;
            }
            set {
                this.TheHermesStandardWhisperingConfigurationField = value;
            }
        }
        
        /// <summary>
        /// Logs most members in the listed order, passing nested objects directly rather than
        /// through Log. SupportsSMEMASynchronization and the obsolete enum properties do not
        /// appear.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // An exception from any append ends the text at that point. The catch discards it and
            // the partial string is returned.
            try {
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("Options: {0}, ", this.Options);
                s.AppendFormatSafe ("IsConveyorMode: {0}, ", this.IsConveyorMode);
                s.AppendFormatSafe ("LeftBarcodeReaderPosition_Int: {0}, ", this.LeftBarcodeReaderPosition_Int);
                s.AppendFormatSafe ("InputShuttle: {0}, ", this.InputShuttle);
                s.AppendFormatSafe ("OutputShuttle: {0}, ", this.OutputShuttle);
                s.AppendFormatSafe ("RightBarcodeReaderPosition_Int: {0}, ", this.RightBarcodeReaderPosition_Int);
                s.AppendFormatSafe ("DisableManualPCBBarcodeInput: {0}, ", this.DisableManualPCBBarcodeInput);
                s.AppendFormatSafe ("StationConveyorSystem: {0}, ", this.StationConveyorSystem);
                s.AppendFormatSafe ("EndOfSMEMASynchronization: {0}, ", this.EndOfSMEMASynchronization);
                s.AppendFormatSafe ("InvertedOrientationInLine: {0}, ", this.InvertedOrientationInLine);
                s.AppendFormatSafe ("Station: {0}, ", this.Station);
                s.AppendFormatSafe ("TheHermesStandardWhisperingConfiguration: {0}, ", this.TheHermesStandardWhisperingConfiguration);
            } catch {}
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Groups the hardware at one location of a station: attachable head, nozzle changers, several
    /// cameras, the table number and the table insert. StationSetup keys instances of this class by
    /// Location.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationLocation", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationLocation : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead AttachableHeadField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger NozzleChangerField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera ComponentCameraField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera FlipChipCameraField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera CoplanCameraField;
        
        /// <summary>
        /// Typed as Camera like the other camera fields, and null until assigned.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera ComponentSensorField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger NozzleChanger2Field;

        /// <summary>
        /// The table as an int, zero by default.
        /// </summary>
        private int TableField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera StationaryComponentCameraField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera HeadMountedComponentCameraField;
        
        /// <summary>
        /// Maps an int key to a NozzleChanger. It exists alongside the single NozzleChanger and
        /// NozzleChanger2 references, and nothing here keeps them consistent.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger> NozzleChangersField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert TableInsertField;
        
        /// <summary>
        /// Unordered members are written first in ordinal name order: AttachableHead,
        /// ComponentCamera, ComponentSensor, CoplanCamera, FlipChipCamera, NozzleChanger,
        /// NozzleChanger2, Table.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead AttachableHead {
            get {
                return this.AttachableHeadField;
            }
            set {
                this.AttachableHeadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger NozzleChanger {
            get {
                return this.NozzleChangerField;
            }
            set {
                this.NozzleChangerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera ComponentCamera {
            get {
                return this.ComponentCameraField;
            }
            set {
                this.ComponentCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera FlipChipCamera {
            get {
                return this.FlipChipCameraField;
            }
            set {
                this.FlipChipCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera CoplanCamera {
            get {
                return this.CoplanCameraField;
            }
            set {
                this.CoplanCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera ComponentSensor {
            get {
                return this.ComponentSensorField;
            }
            set {
                this.ComponentSensorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger NozzleChanger2 {
            get {
                return this.NozzleChanger2Field;
            }
            set {
                this.NozzleChanger2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Table {
            get {
                return this.TableField;
            }
            set {
                this.TableField = value;
            }
        }
        
        /// <summary>
        /// Order 2 adds HeadMountedComponentCamera then StationaryComponentCamera, and Order 3 then
        /// adds NozzleChangers and TableInsert.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera StationaryComponentCamera {
            get {
                return this.StationaryComponentCameraField;
            }
            set {
                this.StationaryComponentCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera HeadMountedComponentCamera {
            get {
                return this.HeadMountedComponentCameraField;
            }
            set {
                this.HeadMountedComponentCameraField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Collections.Generic.Dictionary<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChanger> NozzleChangers {
            get {
                return this.NozzleChangersField;
            }
            set {
                this.NozzleChangersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert TableInsert {
            get {
                return this.TableInsertField;
            }
            set {
                this.TableInsertField = value;
            }
        }
        
        /// <summary>
        /// Logs the base text, most cameras, the nozzle-changer dictionary through Log, the table
        /// insert and Table. NozzleChanger, NozzleChanger2 and ComponentCamera are not written.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // If NozzleChangers.Log() or any other call throws, the text built up to that point is
            // returned. For example, it may run from the base text only through
            // HeadMountedComponentCamera.
            try {
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("AttachableHead: {0}, ", this.AttachableHead);
                s.AppendFormatSafe ("FlipChipCamera: {0}, ", this.FlipChipCamera);
                s.AppendFormatSafe ("CoplanCamera: {0}, ", this.CoplanCamera);
                s.AppendFormatSafe ("ComponentSensor: {0}, ", this.ComponentSensor);
                s.AppendFormatSafe ("StationaryComponentCamera: {0}, ", this.StationaryComponentCamera);
                s.AppendFormatSafe ("HeadMountedComponentCamera: {0}, ", this.HeadMountedComponentCamera);
                s.AppendFormatSafe ("NozzleChangers: {0}, ", this.NozzleChangers.Log());
                s.AppendFormatSafe ("TableInsert: {0}, ", this.TableInsert);
                s.AppendFormatSafe ("Table: {0}, ", this.Table);
            } catch {}
            return s.ToString ();
        }
    }
    
    /// <summary>
    /// Aggregates a station's setup: per-location hardware, placing areas, vision and barcode
    /// settings, conveyor setup, flags, the software version, and several modes kept both as
    /// obsolete enums and as int twins. Dictionaries and nested objects are stored by reference and
    /// may be null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationSetup", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationSetup : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {

        /// <summary>
        /// Keyed by Location, so lookups and duplicate detection use Location's Equals and
        /// GetHashCode. Adding a key that compares equal to an existing one throws from
        /// Dictionary.Add, while the indexer overwrites the existing entry.
        /// </summary>
        private System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation> StationLocationsField;

        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem VisionSystemField;

        private int PCBCameraField;

        private int CycleTimeField;

        private bool EndOfClusterField;

        private int BarcodeSystemField;

        /// <summary>
        /// Maps each PlacingArea to an SPIPlacingArea. Key matching follows PlacingArea's equality
        /// in the same way as StationLocations.
        /// </summary>
        private System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea> PlacingAreasField;

        private bool WhisperDownTheMachineField;

        private bool SlowConveyorModeField;

        private int VisionAnalysisTypeField;

        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup StationConveyorSystemSetupField;

        /// <summary>
        /// An int stored as given; no mapping to a type is done here.
        /// </summary>
        private int StationTypeField;

        private bool OmitStationField;

        private bool HeavyBoardConveyorModeField;
        
        /// <summary>
        /// Accepts any string, including null, and nothing here parses or validates it.
        /// </summary>
        private string SoftwareVersionField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration StationTopologyConfigurationField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ArbitrarySetupMode ArbitrarySetupModeField;
        
        private bool StopperInfo2OfArea1IsReverseStopperField;
        
        private bool IsSupportPinModuleActiveField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType SupportPinModuleTypeField;
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPlacementDistributionMode PlacementDistributionModeField;
        
        private int ArbitrarySetupMode_IntField;
        
        private int PlacementDistributionMode_IntField;
        
        private int StationTopologyConfiguration_IntField;
        
        private int SupportPinModuleType_IntField;
        
        private int PrePickMode_IntField;
        
        private bool ActivatePeriodicFiducialMeasurementField;
        
        private int WhisperDownTheLineModeBarcode_IntField;

        /// <summary>
        /// Unordered members are written first in ordinal name order: BarcodeSystem, CycleTime,
        /// EndOfCluster, PCBCamera, PlacingAreas, SlowConveyorMode, StationConveyorSystemSetup,
        /// StationLocations, StationType, VisionAnalysisType, VisionSystem, WhisperDownTheMachine.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation> StationLocations {
            get {
                return this.StationLocationsField;
            }
            set {
                this.StationLocationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem VisionSystem {
            get {
                return this.VisionSystemField;
            }
            set {
                this.VisionSystemField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PCBCamera {
            get {
                return this.PCBCameraField;
            }
            set {
                this.PCBCameraField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CycleTime {
            get {
                return this.CycleTimeField;
            }
            set {
                this.CycleTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EndOfCluster {
            get {
                return this.EndOfClusterField;
            }
            set {
                this.EndOfClusterField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BarcodeSystem {
            get {
                return this.BarcodeSystemField;
            }
            set {
                this.BarcodeSystemField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea> PlacingAreas {
            get {
                return this.PlacingAreasField;
            }
            set {
                this.PlacingAreasField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WhisperDownTheMachine {
            get {
                return this.WhisperDownTheMachineField;
            }
            set {
                this.WhisperDownTheMachineField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SlowConveyorMode {
            get {
                return this.SlowConveyorModeField;
            }
            set {
                this.SlowConveyorModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VisionAnalysisType {
            get {
                return this.VisionAnalysisTypeField;
            }
            set {
                this.VisionAnalysisTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup StationConveyorSystemSetup {
            get {
                return this.StationConveyorSystemSetupField;
            }
            set {
                this.StationConveyorSystemSetupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StationType {
            get {
                return this.StationTypeField;
            }
            set {
                this.StationTypeField = value;
            }
        }
        
        /// <summary>
        /// Order 3 adds HeavyBoardConveyorMode, OmitStation, SoftwareVersion and
        /// StationTopologyConfiguration. Orders 7, 9, 12, 16, 19, 20 and 24 follow in that
        /// sequence.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool OmitStation {
            get {
                return this.OmitStationField;
            }
            set {
                this.OmitStationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public bool HeavyBoardConveyorMode {
            get {
                return this.HeavyBoardConveyorModeField;
            }
            set {
                this.HeavyBoardConveyorModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string SoftwareVersion {
            get {
                return this.SoftwareVersionField;
            }
            set {
                this.SoftwareVersionField = value;
            }
        }

        /// <summary>
        /// Obsolete, so direct use warns at compile time, yet it is still serialized.
        /// StationTopologyConfiguration_Int keeps a separate value, and the same split applies to
        /// ArbitrarySetupMode, SupportPinModuleType and PlacementDistributionMode.
        /// </summary>
        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration StationTopologyConfiguration {
            get {
                return this.StationTopologyConfigurationField;
            }
            set {
                this.StationTopologyConfigurationField = value;
            }
        }

        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ArbitrarySetupMode ArbitrarySetupMode {
            get {
                return this.ArbitrarySetupModeField;
            }
            set {
                this.ArbitrarySetupModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool StopperInfo2OfArea1IsReverseStopper {
            get {
                return this.StopperInfo2OfArea1IsReverseStopperField;
            }
            set {
                this.StopperInfo2OfArea1IsReverseStopperField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool IsSupportPinModuleActive {
            get {
                return this.IsSupportPinModuleActiveField;
            }
            set {
                this.IsSupportPinModuleActiveField = value;
            }
        }

        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType SupportPinModuleType {
            get {
                return this.SupportPinModuleTypeField;
            }
            set {
                this.SupportPinModuleTypeField = value;
            }
        }

        [System.ObsoleteAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPlacementDistributionMode PlacementDistributionMode {
            get {
                return this.PlacementDistributionModeField;
            }
            set {
                this.PlacementDistributionModeField = value;
            }
        }

        /// <summary>
        /// The four int twins share Order 16 and are written by name: ArbitrarySetupMode_Int,
        /// PlacementDistributionMode_Int, StationTopologyConfiguration_Int,
        /// SupportPinModuleType_Int. Each reads zero when absent from a message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ArbitrarySetupMode_Int {
            get {
                return this.ArbitrarySetupMode_IntField;
            }
            set {
                this.ArbitrarySetupMode_IntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int PlacementDistributionMode_Int {
            get {
                return this.PlacementDistributionMode_IntField;
            }
            set {
                this.PlacementDistributionMode_IntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int StationTopologyConfiguration_Int {
            get {
                return this.StationTopologyConfiguration_IntField;
            }
            set {
                this.StationTopologyConfiguration_IntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int SupportPinModuleType_Int {
            get {
                return this.SupportPinModuleType_IntField;
            }
            set {
                this.SupportPinModuleType_IntField = value;
            }
        }
        
        /// <summary>
        /// Unlike the Order 16 members, this int has no enum counterpart in this class; it is zero
        /// by default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int PrePickMode_Int {
            get {
                return this.PrePickMode_IntField;
            }
            set {
                this.PrePickMode_IntField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public bool ActivatePeriodicFiducialMeasurement {
            get {
                return this.ActivatePeriodicFiducialMeasurementField;
            }
            set {
                this.ActivatePeriodicFiducialMeasurementField = value;
            }
        }

        /// <summary>
        /// This is the highest Order here, so this int is the final member written. Like
        /// PrePickMode_Int, it has no enum counterpart in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public int WhisperDownTheLineModeBarcode_Int {
            get {
                return this.WhisperDownTheLineModeBarcode_IntField;
            }
            set {
                this.WhisperDownTheLineModeBarcode_IntField = value;
            }
        }

        /// <summary>
        /// Logs the base text, both dictionaries through Log, nested objects, and most flags and
        /// ints in the listed order. CycleTime, VisionAnalysisType,
        /// StopperInfo2OfArea1IsReverseStopper, SupportPinModuleType_Int and the obsolete enums are
        /// not written.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // When StationLocations.Log() or a later call throws, the catch discards the exception
            // and returns only the fragments built so far, possibly just the base text.
            try {
                s.AppendFormatSafe ("{0}, ", base.ToString ());
                s.AppendFormatSafe ("StationLocations: {0}, ", this.StationLocations.Log());
                s.AppendFormatSafe ("VisionSystem: {0}, ", this.VisionSystem);
                s.AppendFormatSafe ("PCBCamera: {0}, ", this.PCBCamera);
                s.AppendFormatSafe ("EndOfCluster: {0}, ", this.EndOfCluster);
                s.AppendFormatSafe ("BarcodeSystem: {0}, ", this.BarcodeSystem);
                s.AppendFormatSafe ("PlacingAreas: {0}, ", this.PlacingAreas.Log());
                s.AppendFormatSafe ("WhisperDownTheMachine: {0}, ", this.WhisperDownTheMachine);
                s.AppendFormatSafe ("SlowConveyorMode: {0}, ", this.SlowConveyorMode);
                s.AppendFormatSafe ("StationConveyorSystemSetup: {0}, ", this.StationConveyorSystemSetup);
                s.AppendFormatSafe ("OmitStation: {0}, ", this.OmitStation);
                s.AppendFormatSafe ("HeavyBoardConveyorMode: {0}, ", this.HeavyBoardConveyorMode);
                s.AppendFormatSafe ("SoftwareVersion: {0}, ", this.SoftwareVersion);
                s.AppendFormatSafe ("ArbitrarySetupMode_Int: {0}, ", this.ArbitrarySetupMode_Int);
                s.AppendFormatSafe ("IsSupportPinModuleActive: {0}, ", this.IsSupportPinModuleActive);
                s.AppendFormatSafe ("PlacementDistributionMode_Int: {0}, ", this.PlacementDistributionMode_Int);
                s.AppendFormatSafe ("PrePickMode_Int: {0}, ", this.PrePickMode_Int);
                s.AppendFormatSafe ("ActivatePeriodicFiducialMeasurement: {0}, ", this.ActivatePeriodicFiducialMeasurement);
                s.AppendFormatSafe ("StationType: {0}, ", this.StationType);
                s.AppendFormatSafe ("StationTopologyConfiguration_Int: {0}, ", this.StationTopologyConfiguration_Int);
                s.AppendFormatSafe ("WhisperDownTheLineModeBarcode_Int: {0}, ", this.WhisperDownTheLineModeBarcode_Int);
            }
            catch {}
            return s.ToString ();
        }
    }
}
