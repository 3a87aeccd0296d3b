/*
 * Defines data contracts for DataContractSerializer, all under one XML namespace: stencils,
 * stencil images and their definitions, stop edges with their stoppers, stream wrappers, support
 * pin lists, positions and types, tables and table inserts. The classes only store values and nest
 * by reference: a Stencil holds a StencilImageDefinition, a StopEdge a list of StopperInfo, a
 * SupportPinList a string-keyed dictionary of SupportPinPosition, and a Table int-keyed track
 * dictionaries. Each class overrides ToString for logging, starting from the base text and
 * swallowing any exception. Obsolete members stay serialized beside their replacements, and
 * DataMember Order values fix where newer members fall in the XML.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// This is the stencil for the ProJet soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Stencil", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class Stencil : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {

        /// <summary>
        /// This property states the version of Dora in which for the last time the data
        /// of this Stencil were uploaded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateInDoraVersion
        {
            get;
            set;
        }

        /// <summary>
        /// A plain long with no validation, so zero, negative or any other value is stored and
        /// serialized exactly as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FrameType_Long
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the nested StencilImageDefinition by reference and is null until assigned.
        /// ToString hands this object straight to AppendFormatSafe instead of running it through
        /// the Log extension used for the collections.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StencilImageDefinition ImageDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// Only a flag. Nothing in this class keeps it unique across stencils, so several Stencil
        /// objects can carry true at the same time.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultStencil
        {
            get;
            set;
        }

        /// <summary>
        /// Independent of PossibleImageOrientation180. Both, either or neither may be true, because
        /// nothing here checks the combination.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PossibleImageOrientation0
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PossibleImageOrientation180
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrinterBarcodePlacement CameraBarcodeReading
        {
            get;
            set;
        }

        /// <summary>
        /// Int keys map to a long/string pair. The dictionary is null unless assigned, and ToString
        /// renders it through the Log extension rather than formatting it directly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
        {
            get;
            set;
        }

        /// <summary>
        /// This class has no constructor or initializer that creates the list, so a caller adding
        /// links to a new Stencil must assign a list first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks
        {
            get;
            set;
        }
        /// <summary>
        /// Appends base.ToString(), then each member as a "Label: value, " segment, with the
        /// collections passed through Log. If any step throws, appending stops and the text built
        /// so far is returned. For example, a throw while formatting ImageDefinition leaves only
        /// the base text, LastUpdateInDoraVersion and FrameType_Long.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The try also covers base.ToString(), so the bare catch below turns a failure
            // anywhere into a shorter string instead of an exception escaping from logging code.
            try
            {
                // The base text goes first so the inherited members lead the description, ahead of
                // this class's own members.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                sb.AppendFormatSafe("FrameType_Long: {0}, ", FrameType_Long);
                sb.AppendFormatSafe("ImageDefinition: {0}, ", ImageDefinition);
                sb.AppendFormatSafe("DefaultStencil: {0}, ", DefaultStencil);
                sb.AppendFormatSafe("PossibleImageOrientation0: {0}, ", PossibleImageOrientation0);
                sb.AppendFormatSafe("PossibleImageOrientation180: {0}, ", PossibleImageOrientation180);
                sb.AppendFormatSafe("CameraBarcodeReading: {0}, ", CameraBarcodeReading);
                sb.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the image for the stencil.  The image here sets the lengths of the image and stencil.  The 
    /// Stencil structure adds some additional parameters to the stencil
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StencilImage", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class StencilImage : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {

        /// <summary>
        /// This property states the version of Dora in which for the last time the data
        /// of this StencilImage were uploaded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateInDoraVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Length and Width are stored as given. No range check rejects zero or negative sizes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Length
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Width
        {
            get;
            set;
        }

        /// <summary>
        /// The property shares its name with its type VerificationRules, which is why ToString
        /// writes this.VerificationRules to name the member explicitly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VerificationRules VerificationRules
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks
        {
            get;
            set;
        }
        /// <summary>
        /// Follows the same pattern as Stencil.ToString: base text, then every member of this class
        /// in declaration order, with collections through Log and any exception leaving the partial
        /// text.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("LastUpdateInDoraVersion: {0}, ", LastUpdateInDoraVersion);
                sb.AppendFormatSafe("Length: {0}, ", Length);
                sb.AppendFormatSafe("Width: {0}, ", Width);
                sb.AppendFormatSafe("VerificationRules: {0}, ", this.VerificationRules);
                sb.AppendFormatSafe("Comments_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the stencil image definition for the ProJet soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StencilImageDefinition", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class StencilImageDefinition : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        /// <summary>
        /// A long value, not a StencilImage object, and nothing here resolves it to one. Its
        /// default of 0 cannot be told apart from an explicitly stored 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long StencilImage_Long
        {
            get;
            set;
        }

        /// <summary>
        /// Only a flag. Changing it does not clear or check any of the offset or rough-align values
        /// below.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProFlowCapable
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DistanceToImage
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as a raw int with no enum conversion or range check, so any int round-trips
        /// unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Justification_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Kept separate from ReverseOffsets. Nothing here derives one from the other, so a caller
        /// must set both.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XYTheta ForwardOffsets
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XYTheta ReverseOffsets
        {
            get;
            set;
        }

        /// <summary>
        /// RoughAlignV9XFront, RoughAlignV9XRear and RoughAlignV9Y are independent doubles that
        /// default to 0 and have no range check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RoughAlignV9XFront
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RoughAlignV9XRear
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RoughAlignV9Y
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XYTheta RoughAlignV01
        {
            get;
            set;
        }
        /// <summary>
        /// Logs all ten members of this class after the base text, in declaration order. A failure
        /// in one step, such as formatting ReverseOffsets, drops that value and every later one.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("StencilImage_Long: {0}, ", StencilImage_Long);
                sb.AppendFormatSafe("ProFlowCapable: {0}, ", ProFlowCapable);
                sb.AppendFormatSafe("DistanceToImage: {0}, ", DistanceToImage);
                sb.AppendFormatSafe("Justification_Int: {0}, ", Justification_Int);
                sb.AppendFormatSafe("ForwardOffsets: {0}, ", ForwardOffsets);
                sb.AppendFormatSafe("ReverseOffsets: {0}, ", ReverseOffsets);
                sb.AppendFormatSafe("RoughAlignV9XFront: {0}, ", RoughAlignV9XFront);
                sb.AppendFormatSafe("RoughAlignV9XRear: {0}, ", RoughAlignV9XRear);
                sb.AppendFormatSafe("RoughAlignV9Y: {0}, ", RoughAlignV9Y);
                sb.AppendFormatSafe("RoughAlignV01: {0}, ", RoughAlignV01);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the stop edge for the ProFlow soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StopEdge", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class StopEdge : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// A plain int. Nothing here checks it for uniqueness among stop edges.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubID
        {
            get;
            set;
        }

        /// <summary>
        /// List order is kept as serialized, with no sorting by PositionX here. The list is null
        /// unless assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<StopperInfo> StopperInfos
        {
            get;
            set;
        }
        /// <summary>
        /// Logs the base text, SubID and the stopper list. The list goes through Log, so how each
        /// StopperInfo appears depends on that extension.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SubID: {0}, ", SubID);
                sb.AppendFormatSafe("StopperInfos: {0}, ", StopperInfos.Log());
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the single stopper info for the stop edge for the ProFlow soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StopperInfo", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class StopperInfo : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        /// <summary>
        /// Only an X position is stored; this contract carries no Y value for a stopper.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PositionX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// DataContractSerializer writes members without an Order first, so Order=7 places
        /// ReverseStopper after PositionX and IsActive in the XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool ReverseStopper
        {
            get;
            set;
        }
        /// <summary>
        /// Covers all three members of this class after the base text, in declaration order.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("PositionX: {0}, ", PositionX);
                sb.AppendFormatSafe("IsActive: {0}, ", IsActive);
                sb.AppendFormatSafe("ReverseStopper: {0}, ", ReverseStopper);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the stream for the ProFlow soldering paste printer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StreamWrapper", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class StreamWrapper : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// Still a DataMember, so it is written beside Type_Int. The two are separate
        /// auto-properties and nothing here copies one into the other, so a sender must set
        /// whichever one the receiver reads.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StreamType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Order=16 places it after the unordered Type in the XML. It is the only member of this
        /// class that ToString logs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int Type_Int
        {
            get;
            set;
        }
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Type_Int: {0}, ", Type_Int);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the SupportPinType management class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportPinList", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class SupportPinList : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        /// <summary>
        /// This obsolete int-pair form is still serialized. It is not kept in step with
        /// Comments_CR_Long, so writing one leaves the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR
        {
            get;
            set;
        }

        /// <summary>
        /// A simpler int-to-string comment map, separate from both Comments_CR dictionaries and not
        /// included in the ToString text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Collections.Generic.Dictionary<int, string> Comments
        {
            get;
            set;
        }

        /// <summary>
        /// The designation is being used as a key for the SupportPinPosition Dictionary
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Collections.Generic.Dictionary<string, SupportPinPosition> SupportPinPositions
        {
            get;
            set;
        }

        /// <summary>
        /// Order=14 puts the links after the Order=9 members and before Comments_CR_Long in the
        /// XML.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks
        {
            get;
            set;
        }

        /// <summary>
        /// Order=26 is the highest value in this class, so this dictionary is written last, after
        /// the obsolete Comments_CR that carries no Order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
        {
            get;
            set;
        }
        /// <summary>
        /// Logs only the base text, Comments_CR_Long, the pin position dictionary and the links.
        /// Comments and the obsolete Comments_CR are left out.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("SupportPinPositions: {0}, ", SupportPinPositions.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the support pin position for the ProJet soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportPinPosition", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class SupportPinPosition : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        /// <summary>
        /// OffsetX and OffsetY are stored as given, with no range check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetY
        {
            get;
            set;
        }

        /// <summary>
        /// Set for each position. Nothing here falls back to SupportPinType.DefaultRadiusTolerance
        /// when this value is 0, so callers must apply any such default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RadiusTolerance
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from PinType and PinType_Long, and no code here ties the three together.
        /// ToString logs neither PinTypeRef nor Priority.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PinTypeRef
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Priority
        {
            get;
            set;
        }

        /// <summary>
        /// Has no storage of its own and still serializes. Unordered members are read before
        /// PinType_Long (Order=26), so PinType is applied first and PinType_Long then overwrites
        /// the shared value. An older payload that carries only PinType still fills PinType_Long
        /// through the setter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new PinType_Long property instead.")]
        public int PinType
        {
            get
            {
                // Narrows the long with an int cast. In an unchecked context only the low 32 bits
                // survive, so 4294967297 reads back as 1; with overflow checking enabled the cast
                // throws instead.
                return ((int)(this.PinType_Long));
            }
            set
            {
                // Implicit widening from int to long, so every int is stored exactly, negative
                // values included; for example, 7 becomes 7L.
                this.PinType_Long = value;
            }
        }

        /// <summary>
        /// Order=9 places Required after the unordered members and before PinType_Long.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool Required
        {
            get;
            set;
        }

        /// <summary>
        /// The only storage for the pin type. The obsolete PinType reads and writes through this
        /// property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long PinType_Long
        {
            get;
            set;
        }
        /// <summary>
        /// Logs the offsets, tolerance, Required and PinType_Long. The obsolete PinType is skipped,
        /// so the narrowing cast never runs here.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                sb.AppendFormatSafe("RadiusTolerance: {0}, ", RadiusTolerance);
                sb.AppendFormatSafe("Required: {0}, ", Required);
                sb.AppendFormatSafe("PinType_Long: {0}, ", PinType_Long);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the SupportPinType for the ProJet soldering paste printer
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportPinType", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class SupportPinType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        /// <summary>
        /// System.Drawing.Color is a struct, so this is never null and its default is Color.Empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR
        {
            get;
            set;
        }

        /// <summary>
        /// DefaultRadiusTolerance and MinimumRadiusAccuracy are independent doubles. Nothing here
        /// checks that either is positive or that one respects the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double DefaultRadiusTolerance
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public double MinimumRadiusAccuracy
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public int StationDeviceId
        {
            get;
            set;
        }

        /// <summary>
        /// This obsolete enum is still serialized. BaseTypeID_Int is a separate auto-property with
        /// no conversion between the two, and only BaseTypeID_Int is logged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Collections.Generic.Dictionary<int, string> Comments
        {
            get;
            set;
        }

        /// <summary>
        /// The XML element takes the property name RotationSymetricalOutline, not its type name
        /// RotationSymetricOutline, so renaming the property would change the wire format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public RotationSymetricOutline RotationSymetricalOutline
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks
        {
            get;
            set;
        }

        /// <summary>
        /// Order=16 places it after the Order=9 and Order=14 members and before Comments_CR_Long.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BaseTypeID_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
        {
            get;
            set;
        }
        /// <summary>
        /// Logs the members in alphabetical order from BaseTypeID_Int to StationDeviceId, then
        /// ExternalLinks. Comments and the obsolete members are not included.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
                sb.AppendFormatSafe("Color: {0}, ", Color);
                sb.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("DefaultRadiusTolerance: {0}, ", DefaultRadiusTolerance);
                sb.AppendFormatSafe("MinimumRadiusAccuracy: {0}, ", MinimumRadiusAccuracy);
                sb.AppendFormatSafe("RotationSymetricalOutline: {0}, ", RotationSymetricalOutline);
                sb.AppendFormatSafe("StationDeviceId: {0}, ", StationDeviceId);
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// This is the information for the Table citizen
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Table", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class Table : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {

        /// <summary>
        /// Int keys are chosen by the caller. They are not checked against TrackInformations, which
        /// is a separate dictionary.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, TrackArea> TrackAreas
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetZ
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments
        {
            get;
            set;
        }

        /// <summary>
        /// Only a flag. No setter in this class refuses changes while it is true.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Frozen
        {
            get;
            set;
        }

        /// <summary>
        /// Works like SupportPinPosition.PinType. Reading narrows Type_Long with an int cast, and
        /// since Type has no Order it is read before Type_Long, so Type_Long wins when both are
        /// present.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            get
            {
                return ((int)(this.Type_Long));
            }
            set
            {
                this.Type_Long = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Collections.Generic.Dictionary<int, TrackInformation> TrackInformations
        {
            get;
            set;
        }

        /// <summary>
        /// When members share an Order, the serializer writes them alphabetically, so the Order=5
        /// group appears as AllowRandomSetupDuringOnlinePreparation, IsInSplitMode, SplitLevel.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool AllowRandomSetupDuringOnlinePreparation
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies in how many parts the table is divided into, starting with level 0 (=not split)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int SplitLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Stored apart from SplitLevel. Nothing here keeps IsInSplitMode false when SplitLevel is
        /// 0, so the two values can disagree.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool IsInSplitMode
        {
            get;
            set;
        }

        /// <summary>
        /// This obsolete int-pair form is still written at Order=8. It is not synchronised with
        /// Comments_CR_Long.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long Type_Long
        {
            get;
            set;
        }
        /// <summary>
        /// The comment segment prints Comments_CR_Long, and Type_Long is the last segment.
        /// Comments, AllowRandomSetupDuringOnlinePreparation, IsInSplitMode and the obsolete
        /// members are not included.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("TrackAreas: {0}, ", TrackAreas.Log());
                sb.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                sb.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                sb.AppendFormatSafe("Comments_CR: {0}, ", Comments_CR_Long.Log());
                sb.AppendFormatSafe("Frozen: {0}, ", Frozen);
                sb.AppendFormatSafe("TrackInformations: {0}, ", TrackInformations.Log());
                sb.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                sb.AppendFormatSafe("SplitLevel: {0}, ", SplitLevel);
                sb.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }

    /// <summary>
    /// Insert record that refers to a table through the int member Table rather than holding a
    /// Table object. Its type travels twice, as the obsolete enum and as TableInsertType_Int.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TableInsert", Namespace="http://www.placement-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects" +
        "/")]
    public class TableInsert : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// This obsolete enum is still serialized. TableInsertType_Int is independent of it, and
        /// nothing here converts between the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId TableInsertType
        {
            get;
            set;
        }

        /// <summary>
        /// An int that shares its name with the Table class, which is why ToString writes
        /// this.Table to name the member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Table
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int TableInsertType_Int
        {
            get;
            set;
        }
        /// <summary>
        /// Logs the base text, Table and TableInsertType_Int; the obsolete enum is left out.
        /// </summary>
        public override string ToString()
        {
            // Build the return value
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Table: {0}, ", this.Table);
                sb.AppendFormatSafe("TableInsertType_Int: {0}, ", TableInsertType_Int);
            }
            catch
            {
                // Swallow this exception since we are only logging
            }

            // Return the object description
            return sb.ToString();
        }
    }
}
