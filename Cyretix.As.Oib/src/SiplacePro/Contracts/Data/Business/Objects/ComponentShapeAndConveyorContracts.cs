/*
 * Defines three DataContractSerializer contracts that carry plain property bags: ComponentShape, a
 * large set of handling, force, vision and travel settings for one package shape, and two small
 * conveyor records, ConveyorExtension and ConveyorLaneAssignment. All state lives in independent
 * auto-properties except BarcodeFiducialType, which reads and writes through
 * BarcodeFiducialType_Long, so no other pair of members is kept in step by this code. Each type's
 * ToString builds a comma-separated "Name: value" line through the AppendFormatSafe and Log
 * extensions from Common.Utilities, and it swallows any exception, returning the text built so
 * far. Wire element order comes from the DataMember Order values, with unordered members first,
 * not from declaration order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System.Runtime.Serialization;
    using System;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Represents the shape of a specific package type in the component library.This
    /// entity has information about the component dimensions plus information about the
    /// standard handling conditions like vacuum leackage time , placements per second
    /// limitaions depending on the Load, etc..
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ComponentShape", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class ComponentShape : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionObjectBase {
        
        /// <summary>
        /// Members with no Order value, like this one, are written before every ordered member and
        /// sorted alphabetically among themselves, so moving them within the class changes nothing
        /// on the wire. No Name is given, so the property name itself is the element name, and
        /// renaming it breaks compatibility with existing senders and receivers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Force {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HandlingInfo {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF DIPF {
            get;
            set;
        }
        
        /// <summary>
        /// A dictionary of feeder slot positions and their respective reserve type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> ReserveTypes {
            // Keys are interface-typed, so lookups use the Equals and GetHashCode of whichever
            // concrete reserve-type class is stored. The serializer must be able to resolve that
            // runtime type as a known type. The dictionary is null until a caller assigns one,
            // because nothing in this class creates it.
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel NozzleCameraRel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerticalNozzle {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Pitch {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ComponentsPerReel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration MTCAccel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BlastAirPlacement {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BlastAirPutdown {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PickupWaitingTime {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlaceWaitingTime {
            get;
            set;
        }
        
        /// <summary>
        /// These four plain int travel profiles are separate from the obsolete TravelProfileType*
        /// enums and their _Int twins declared further down. Nothing in the class copies values
        /// among the three groups, and none of these four is written by ToString.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TravelProfilePickupLower {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TravelProfilePickupRaise {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TravelProfilePlaceLower {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TravelProfilePlaceRaise {
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated. Please use the new PickupMode_Int property instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickupMode PickupMode {
            // The obsolete enum and PickupMode_Int are independent auto-properties. Assigning one
            // leaves the other at whatever it held, so a caller must set the one the receiving
            // side reads. Both remain data members and both travel on the wire. The same holds for
            // every obsolete enum here and its _Int counterpart.
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated. Please use the new VACSwitchMode_Int property instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VacuumSwitchMode VACSwitchMode {
            // As with PickupMode, only the _Int counterpart of this value is reported by ToString.
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Thickness {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ThicknessTolerance {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PickupForce {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RejectFeeder {
            get;
            set;
        }
        
        /// <summary>
        /// Reference-typed sub-objects such as this one are null until assigned. ToString hands
        /// them straight to AppendFormatSafe, so how they show up in the log depends on that
        /// extension and on their own ToString.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo DipHandlingInfo {
            get;
            set;
        }

        /// <summary>
        /// The feeder type to use when location feeders of this type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType DefaultFeederType {
            // DefaultFeederType and DefaultFeederTypeObject are distinct auto-properties of the
            // same interface type, and no code here links them. ToString prints both. Because the
            // declared type is an interface, the concrete runtime type must be known to the
            // serializer for either one to round-trip.
            get;
            set;
        }
        
        /// <summary>
        /// The reserve type to use when location feeders of this type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType DefaultReserveType {
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated. Component presence check before position is described by
        /// OIBPlacementRecipe.HeightCheckBeforePlacement,Deprecated. If the HeightCheckBeforePlacement
        /// is set for the recipe this check takes effect.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentPresenceCheckMode TestModeBeforePlacement {
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated. Component presence check after pick up is described by PickupType2_CR and
        /// PickupViewInspectionType,Please use the TestModeAfterPickup_Int instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickupComponentPresenceCheckMode TestModeAfterPickup {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopAfterPickupError {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoInspection {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoFaceDownRecognition {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Weight {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double VacuumLeackage {
            get;
            set;
        }
        
        /// <summary>
        /// (Deprecated) A dictionary of Comment strings referencing the CommentID. The Comment strings are
        /// stored in Comments_CR_Long. Please use the new Comments_CR_Long property instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments {
            // Comments, Comments_CR and Comments_CR_Long hold comment text in three separate
            // dictionaries, with a string, an int/string pair and a long/string pair as values.
            // Setting one does not fill the others. Unlike Comments_CR, this one has no Obsolete
            // attribute, so using it raises no compiler warning, and ToString does not log it.
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuppressLimitCheck {
            get;
            set;
        }
        
        /// <summary>
        /// (Deprecated) Enables both, SP and XP modules. Any future reference will remain.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VisionSystemType VisionCompatibility {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CoplanarityTolerance {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoNotReject3DCoplanarity {
            get;
            set;
        }
        
        /// <summary>
        /// The feeder type to use when location feeders of this type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType DefaultFeederTypeObject {
            get;
            set;
        }
        
        /// <summary>
        /// The reserve type to use when location feeders of this type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType DefaultReserveTypeObject {
            get;
            set;
        }
        
        /// <summary>
        /// Custom mass for dynamical effects calculation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public double CustomMass {
            get;
            set;
        }
        
        /// <summary>
        /// From here on, members carry explicit Order values. Within one Order value elements are
        /// sorted alphabetically, so of the five Order 2 members CheckColinearity, CheckLeadLength
        /// and CheckLeadWidth are written before CustomMass and UseCustomMassDefinition.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool UseCustomMassDefinition {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool CheckColinearity {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool CheckLeadLength {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool CheckLeadWidth {
            get;
            set;
        }
        
        /// <summary>
        /// No member is marked IsRequired, so a message that omits an element leaves that property
        /// at its CLR default. For example, a message without the Order 4 element deserializes with
        /// LRUNumber at 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int LRUNumber {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SpecialPlacementProcess SpecialPlacementProcess {
            get;
            set;
        }
        
        /// <summary>
        /// (Deprecated) A dictionary of Comment strings referencing the CommentID . The Comment strings are
        /// stored in Comments_CR_Long. Please use the new Comments_CR_Long property instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR {
            // The Obsolete message appears as a compiler warning at every use, but the property
            // still serializes under Order 8 and is not logged by ToString.
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo GlueHandlingInfo {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double CreepDistanceZ {
            get;
            set;
        }
        
        /// <summary>
        /// Configures whether the standard, statically configured feeder jaw closing force during place work step can be used or if the jaw impulses should be avoided
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool UseStandardForcePlace {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool CheckForUprightPickedComponents {
            get;
            set;
        }
        
        /// <summary>
        /// Its placement counterpart UseStandardForcePlace appears in ToString, but this pickup
        /// flag does not.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool UseStandardForcePickUp {
            get;
            set;
        }
        
        /// <summary>
        /// Each of these four obsolete enums has an _Int twin at Order 16. As with PickupMode, the
        /// pairs are independent, and neither side of these four pairs appears in ToString.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TravelProfileTypePlacementMoveUp TravelProfileTypePlaceRaise {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool PickupWithLowForce {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrecisionClass RequiredPrecisionClass {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Orientation90Degrees NozzleOrientation {
            get;
            set;
        }
        
        /// <summary>
        /// The list is null unless assigned. ToString passes it to Log without checking first, so a
        /// null list is handled, or not, by that extension, and any exception there ends the logged
        /// text at that point.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks {
            get;
            set;
        }
        
        /// <summary>
        /// The distance (axial) of the component to retract while moving during the place operation in Z direction during the touchless placement with force-feedback.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public double CompressionDistance {
            get;
            set;
        }
        
        /// <summary>
        /// All _Int members share Order 16 and so serialize alphabetically among themselves, after
        /// every member of a lower Order. Nothing here checks that a value matches a defined member
        /// of the corresponding enum, so any int, including a negative one, round-trips unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int PickupMode_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int VACSwitchMode_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TestModeBeforePlacement_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TestModeAfterPickup_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int VisionCompatibility_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int SpecialPlacementProcess_Int {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TravelProfileTypePickupLower_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TravelProfileTypePickupRaise_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TravelProfileTypePlaceLower_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TravelProfileTypePlaceRaise_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int RequiredPrecisionClass_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int NozzleOrientation_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public bool RequiresPin1Check {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public double OffsetBarcodeFiducialX {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public double OffsetBarcodeFiducialY {
            get;
            set;
        }
        
        /// <summary>
        /// Deprecated. Please use the new BarcodeFiducialType_Long property instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        [System.Obsolete("Please use the new BarcodeFiducialType_Long property instead.")]
        public int BarcodeFiducialType {
            // The cast keeps only the low 32 bits in an unchecked context. A stored _Long of
            // 4294967301 (2^32 + 5) reads back as 5, and values above int.MaxValue can come out
            // negative. If the project compiles with overflow checking, such values throw
            // OverflowException instead.
            get {
                return ((int)(this.BarcodeFiducialType_Long));
            }
            // On deserialization this element (Order 21) comes before BarcodeFiducialType_Long
            // (Order 26). When both are present, the later _Long element overwrites what this
            // setter stored. A message carrying only this element still fills _Long through the
            // setter.
            set {
                // Widening int to long loses nothing, so a value written here reads back unchanged
                // from BarcodeFiducialType_Long.
                this.BarcodeFiducialType_Long = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public double BarcodeFiducialAngle {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public int PlacementAccuracyStandardDeviation_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public int PlacementAccuracy {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool EnableOddShapedHandling {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool CheckBoardLockSnapIn {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public double SnapInCheckZThreshold {
            get;
            set;
        }
        
        /// <summary>
        /// The distance in Z direction below the board's conveyor rail top surface, to place the component to while doing a touchless placement.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public double TouchlessPlacementZDistance {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public int PlacementForceSetting_Int {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public int PickupForceSetting_Int {
            get;
            set;
        }
        
        /// <summary>
        /// Keyed by int, with a long/string pair as the value. It is the only comment dictionary
        /// that ToString logs, and it is logged through Log.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long {
            get;
            set;
        }
        
        /// <summary>
        /// This is the only storage behind BarcodeFiducialType, so the same number goes out under
        /// two element names. ToString logs only this long form.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long BarcodeFiducialType_Long {
            get;
            set;
        }
        
        /// <summary>
        /// Checks for potential pin presence related to a height threshold during pasting 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public bool UsePinInPasteComponentHeightCheck {
            get;
            set;
        }
        
        /// <summary>
        /// The height threshold to check for a pin presence on components using pins to be present during pasting of a component if the UsePinInPasteComponentHeightCheck is set to true
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public double PinInPasteComponentHeightCheckZThreshold {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent FiducialOnTop {
            get;
            set;
        }
        
        /// <summary>
        /// Configures whether the collision detection rises during place and pickup.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public bool UseChippingDetection {
            get;
            set;
        }
        
        /// <summary>
        /// Configures whether Z height monitoring should be done using custom Z height monitoring threshold.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public bool UseCustomZHeightMonitoring {
            get;
            set;
        }
        
        /// <summary>
        /// Defines the user Z height monitoring threshold used if UseCustomZHeightMonitoring
        /// is set to true.Defines the standard Z height monitoring threshold used if UseCustomZHeightMonitoring
        /// is set to false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=29)]
        public double CustomZHeightMonitoringThreshold {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public double CustomDpMomentOfInertia {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=30)]
        public bool UseCustomDpMomentOfInertia {
            get;
            set;
        }
        
        /// <summary>
        /// Appends one "Name: value, " segment per property, starting with the inherited ToString
        /// text, in a fixed order that follows neither declaration nor wire order. It covers only
        /// some of the properties. Obsolete enums appear only through their _Int twins.
        /// VerticalNozzle, UseStandardForcePickUp, Comments, the four TravelProfile ints, the four
        /// TravelProfileType*_Int values, the moment-of-inertia pair,
        /// AlternativePlacementProcessParameters and TravelProfileTypePlaceHeightMeasurement_Int
        /// are not written. A new property appears in the log only if a line is added here.
        /// </summary>
        public override string ToString() {
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            // The empty catch takes every exception thrown inside the block, so the method returns
            // the text appended before the failure. Arguments are evaluated before each call, so
            // if ReserveTypes.Log() throws, the result holds only what the first three calls
            // appended.
            try {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("HandlingInfo: {0}, ", this.HandlingInfo);
                sb.AppendFormatSafe("DIPF: {0}, ", this.DIPF);
                // Collections go through the Log extension because passing a Dictionary directly
                // to the format would print only its type name.
                sb.AppendFormatSafe("ReserveTypes: {0}, ", this.ReserveTypes.Log());
                sb.AppendFormatSafe("NozzleCameraRel: {0}, ", this.NozzleCameraRel);
                sb.AppendFormatSafe("ComponentsPerReel: {0}, ", this.ComponentsPerReel);
                sb.AppendFormatSafe("MTCAccel: {0}, ", this.MTCAccel);
                sb.AppendFormatSafe("BlastAirPlacement: {0}, ", this.BlastAirPlacement);
                sb.AppendFormatSafe("PickupWaitingTime: {0}, ", this.PickupWaitingTime);
                sb.AppendFormatSafe("BlastAirPutdown: {0}, ", this.BlastAirPutdown);
                sb.AppendFormatSafe("PlaceWaitingTime: {0}, ", this.PlaceWaitingTime);
                sb.AppendFormatSafe("PickupMode_Int: {0}, ", this.PickupMode_Int);
                sb.AppendFormatSafe("VACSwitchMode_Int: {0}, ", this.VACSwitchMode_Int);
                sb.AppendFormatSafe("Thickness: {0}, ", this.Thickness);
                sb.AppendFormatSafe("ThicknessTolerance: {0}, ", this.ThicknessTolerance);
                sb.AppendFormatSafe("RejectFeeder: {0}, ", this.RejectFeeder);
                sb.AppendFormatSafe("DipHandlingInfo: {0}, ", this.DipHandlingInfo);
                sb.AppendFormatSafe("DefaultFeederType: {0}, ", this.DefaultFeederType);
                sb.AppendFormatSafe("DefaultReserveType: {0}, ", this.DefaultReserveType);
                sb.AppendFormatSafe("TestModeBeforePlacement_Int: {0}, ", this.TestModeBeforePlacement_Int);
                sb.AppendFormatSafe("TestModeAfterPickup_Int: {0}, ", this.TestModeAfterPickup_Int);
                sb.AppendFormatSafe("StopAfterPickupError: {0}, ", this.StopAfterPickupError);
                sb.AppendFormatSafe("DoInspection: {0}, ", this.DoInspection);
                sb.AppendFormatSafe("DoFaceDownRecognition: {0}, ", this.DoFaceDownRecognition);
                sb.AppendFormatSafe("Weight: {0}, ", this.Weight);
                sb.AppendFormatSafe("VacuumLeackage: {0}, ", this.VacuumLeackage);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", this.Comments_CR_Long.Log());
                sb.AppendFormatSafe("SuppressLimitCheck: {0}, ", this.SuppressLimitCheck);
                sb.AppendFormatSafe("VisionCompatibility_Int: {0}, ", this.VisionCompatibility_Int);
                sb.AppendFormatSafe("SpecialPlacementProcess_Int: {0}, ", this.SpecialPlacementProcess_Int);
                sb.AppendFormatSafe("CoplanarityTolerance: {0}, ", this.CoplanarityTolerance);
                sb.AppendFormatSafe("DoNotReject3DCoplanarity: {0}, ", this.DoNotReject3DCoplanarity);
                sb.AppendFormatSafe("CustomMass: {0}, ", this.CustomMass);
                sb.AppendFormatSafe("UseCustomMassDefinition: {0}, ", this.UseCustomMassDefinition);
                sb.AppendFormatSafe("CheckColinearity: {0}, ", this.CheckColinearity);
                sb.AppendFormatSafe("CheckLeadLength: {0}, ", this.CheckLeadLength);
                sb.AppendFormatSafe("CheckLeadWidth: {0}, ", this.CheckLeadWidth);
                sb.AppendFormatSafe("Pitch: {0}, ", this.Pitch);
                sb.AppendFormatSafe("GlueHandlingInfo: {0}, ", this.GlueHandlingInfo);
                sb.AppendFormatSafe("CreepDistanceZ: {0}, ", this.CreepDistanceZ);
                sb.AppendFormatSafe("UseStandardForcePlace: {0}, ", this.UseStandardForcePlace);
                sb.AppendFormatSafe("CheckForUprightPickedComponents: {0}, ", this.CheckForUprightPickedComponents);
                sb.AppendFormatSafe("PickupWithLowForce: {0}, ", this.PickupWithLowForce);
                sb.AppendFormatSafe("RequiredPrecisionClass_Int: {0}, ", this.RequiredPrecisionClass_Int);
                sb.AppendFormatSafe("NozzleOrientation_Int: {0}, ", this.NozzleOrientation_Int);
                sb.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                sb.AppendFormatSafe("CompressionDistance: {0}, ", this.CompressionDistance);
                sb.AppendFormatSafe("RequiresPin1Check: {0}, ", this.RequiresPin1Check);
                sb.AppendFormatSafe("OffsetBarcodeFiducialX: {0}, ", this.OffsetBarcodeFiducialX);
                sb.AppendFormatSafe("OffsetBarcodeFiducialY: {0}, ", this.OffsetBarcodeFiducialY);
                sb.AppendFormatSafe("BarcodeFiducialType_Long: {0}, ", this.BarcodeFiducialType_Long);
                sb.AppendFormatSafe("BarcodeFiducialAngle: {0}, ", this.BarcodeFiducialAngle);
                sb.AppendFormatSafe("PlacementAccuracyStandardDeviation_Int: {0}, ", this.PlacementAccuracyStandardDeviation_Int);
                sb.AppendFormatSafe("PlacementAccuracy: {0}, ", this.PlacementAccuracy);
                sb.AppendFormatSafe("EnableOddShapedHandling: {0}, ", this.EnableOddShapedHandling);
                sb.AppendFormatSafe("CheckBoardLockSnapIn: {0}, ", this.CheckBoardLockSnapIn);
                sb.AppendFormatSafe("SnapInCheckZThreshold: {0}, ", this.SnapInCheckZThreshold);
                sb.AppendFormatSafe("DefaultFeederTypeObject: {0}, ", this.DefaultFeederTypeObject);
                sb.AppendFormatSafe("DefaultReserveTypeObject: {0}, ", this.DefaultReserveTypeObject);
                sb.AppendFormatSafe("LRUNumber: {0}, ", this.LRUNumber);
                sb.AppendFormatSafe("PickupForce: {0}, ", this.PickupForce);
                // Force is the first property declared but is logged near the end. This sequence
                // shapes only the log text, not serialization.
                sb.AppendFormatSafe("Force: {0}, ", this.Force);
                sb.AppendFormatSafe("UsePinInPasteComponentHeightCheck: {0}, ", this.UsePinInPasteComponentHeightCheck);
                sb.AppendFormatSafe("PinInPasteComponentHeightCheckZThreshold: {0}, ", this.PinInPasteComponentHeightCheckZThreshold);
                sb.AppendFormatSafe("FiducialOnTop: {0}, ", this.FiducialOnTop);
                sb.AppendFormatSafe("TouchlessPlacementZDistance: {0}, ", this.TouchlessPlacementZDistance);
                sb.AppendFormatSafe("PlacementForceSetting_Int: {0}, ", this.PlacementForceSetting_Int);
                sb.AppendFormatSafe("PickupForceSetting_Int: {0}, ", this.PickupForceSetting_Int);
                sb.AppendFormatSafe("UseChippingDetection: {0}, ", this.UseChippingDetection);
                sb.AppendFormatSafe("UseCustomZHeightMonitoring: {0}, ", this.UseCustomZHeightMonitoring);
                sb.AppendFormatSafe("CustomZHeightMonitoringThreshold: {0}, ", this.CustomZHeightMonitoringThreshold);
            } catch {
            }
            
            // Returns whatever was appended, which is an empty string if the very first call
            // threw.
            return sb.ToString();
        }

        /// <summary>
        /// This list has no Order value, so it serializes among the unordered members at the front,
        /// alphabetically, even though it is declared last. It is null unless assigned and is not
        /// part of ToString.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PlacementProcessParameters> AlternativePlacementProcessParameters { get; set; }

        /// <summary>
        /// Also unordered, so it is written among the first elements. Unlike the other
        /// TravelProfileType*_Int members, it has no obsolete enum twin in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TravelProfileTypePlaceHeightMeasurement_Int { get; set; }
    }
    
    /// <summary>
    /// The component transport system extensions.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConveyorExtension", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class ConveyorExtension : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// A data contract writes base-class members before derived ones, so NonServerObjectBase's
        /// members come first. SubID and ExtensionLength have no Order and follow alphabetically,
        /// ExtensionLength before SubID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubID {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ExtensionLength {
            get;
            set;
        }
        
        /// <summary>
        /// Leads with the inherited text, then the two fields, using the same catch-all pattern as
        /// ComponentShape.ToString, so a failure yields a partial line.
        /// </summary>
        public override string ToString() {
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            try {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SubID: {0}, ", this.SubID);
                sb.AppendFormatSafe("ExtensionLength: {0}, ", this.ExtensionLength);
            } catch {
            }
            
            return sb.ToString();
        }
    }
    
    /// <summary>
    /// Assigns a section lane to a device lane.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConveyorLaneAssignment", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class ConveyorLaneAssignment : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// Both ids are plain ints with no check in this type. Zero, negatives and repeated lane
        /// numbers are all stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeviceLaneId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SectionLaneId {
            get;
            set;
        }
        
        /// <summary>
        /// Unlike the other two ToString methods, this one omits base.ToString(), so the text
        /// carries only the two lane ids.
        /// </summary>
        public override string ToString() {
            
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            try {
                sb.AppendFormatSafe("DeviceLaneId: {0}, ", this.DeviceLaneId);
                sb.AppendFormatSafe("SectionLaneId: {0}, ", this.SectionLaneId);
            } catch {
            }
            
            return sb.ToString();
        }
    }
}
