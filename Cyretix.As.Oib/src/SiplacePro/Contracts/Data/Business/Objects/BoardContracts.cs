/*
 * Holds the board-related data contracts that the DataContractSerializer writes and reads: boards
 * and their sides, board images, board elements, board families and their assignments, board holes
 * with a circular hole shape, and board input and output interlocking. The classes carry no logic
 * beyond plain properties and a ToString override. Each ToString puts the base text first, then a
 * fixed list of "Name: value, " pairs, and returns whatever was built if a step throws. Several
 * older int or enum members sit beside _Int or _Long members. In BoardDIB and BoardElement, the
 * int property reads and writes the long one. Elsewhere the two members are separate values.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// A board with its two sides, size, trace flags, comments and fiducial settings. Members with
    /// no Order are serialized first, in alphabetical order. After them come members with an Order,
    /// lowest value first, and members that share an Order are sorted by name. Changing an Order
    /// therefore changes the element sequence that existing payloads must follow.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Board", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class Board : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {
        
        /// <summary>
        /// TopSide and BottomSide are two independent references, and nothing here makes them
        /// different objects or requires either to be set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide TopSide {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide BottomSide {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Length {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Width {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Height {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWorkHoldingDevice {
            get;
            set;
        }

        /// <summary>
        /// Comments is a separate member from Comments_CR and Comments_CR_Long. Nothing here copies
        /// between these three dictionaries.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsePanelOffsetForInkspots {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresTraceInformation {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresPCBBarcodeForTraceability {
            get;
            set;
        }

        /// <summary>
        /// Comments_CR is an independent auto-property, not a view of Comments_CR_Long. A value
        /// stored here is never copied to the long variant, and ToString logs only the long
        /// variant.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool AllowReducedFiducialMeasurementSteps {
            get;
            set;
        }

        /// <summary>
        /// EnforcedFiducialCount and ExternalLinks share Order 14, so EnforcedFiducialCount is
        /// written first by name. This enum member and EnforcedFiducialCount_Int are independent,
        /// and setting one leaves the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.EnforcedFiducialCount EnforcedFiducialCount {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks {
            get;
            set;
        }

        /// <summary>
        /// EnforcedFiducialCount_Int is the integer member that ToString reports. It is not kept in
        /// step with the obsolete enum property above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int EnforcedFiducialCount_Int {
            get;
            set;
        }
        
        /// <summary>
        /// Comments_CR_Long maps each int key to a pair of a long and a string. It shares Order 26
        /// with UsePlacementsAsFiducials, so it comes before it on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public bool UsePlacementsAsFiducials {
            get;
            set;
        }
        
        /// <summary>
        /// ExplicitProductTypeId and UseExplicitProductTypeId share Order 32 and are serialized in
        /// that name order. Nothing here checks the flag against the id, so either can be set
        /// without the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public string ExplicitProductTypeId {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=32)]
        public bool UseExplicitProductTypeId {
            get;
            set;
        }

        /// <summary>
        /// Builds a one-line description for logs. Only the properties listed below appear.
        /// Comments, Comments_CR, AllowReducedFiducialMeasurementSteps, EnforcedFiducialCount and
        /// UsePlacementsAsFiducials are never written.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            // Any exception from a formatting call ends the appends, and the empty catch discards
            // it. The caller then gets only the pairs added before the failure, and ToString does
            // not throw.
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("TopSide: {0}, ", this.TopSide);
                builder1.AppendFormatSafe("BottomSide: {0}, ", this.BottomSide);
                builder1.AppendFormatSafe("Length: {0}, ", this.Length);
                builder1.AppendFormatSafe("Width: {0}, ", this.Width);
                builder1.AppendFormatSafe("Height: {0}, ", this.Height);
                builder1.AppendFormatSafe("IsWorkHoldingDevice: {0}, ", this.IsWorkHoldingDevice);
                // Collection members are first cast to object and passed through the Log extension
                // from Common.Utilities. Scalar members and nested objects go straight to
                // AppendFormatSafe.
                builder1.AppendFormatSafe("Comments_CR_Long: {0}, ", ((object)this.Comments_CR_Long).Log());
                builder1.AppendFormatSafe("UsePanelOffsetForInkspots: {0}, ", this.UsePanelOffsetForInkspots);
                builder1.AppendFormatSafe("RequiresTraceInformation: {0}, ", this.RequiresTraceInformation);
                builder1.AppendFormatSafe("RequiresPCBBarcodeForTraceability: {0}, ", this.RequiresPCBBarcodeForTraceability);
                builder1.AppendFormatSafe("EnforcedFiducialCount_Int: {0}, ", this.EnforcedFiducialCount_Int);
                builder1.AppendFormatSafe("ExplicitProductTypeId: {0}, ", this.ExplicitProductTypeId);
                builder1.AppendFormatSafe("UseExplicitProductTypeId: {0}, ", this.UseExplicitProductTypeId);
                builder1.AppendFormatSafe("ExternalLinks: {0}, ", ((object)this.ExternalLinks).Log());
            }
            catch {
            }
            // Every appended pair ends in ", ", so the returned text always ends with that
            // separator unless nothing was appended.
            return builder1.ToString();
        }
    }
    
    /// <summary>
    /// Image settings for a board: a blob reference, a wrapped parameter stream, shear, scale,
    /// rotation and image offset values, and the source file name. None of these values is
    /// validated or range-checked here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardDIB", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardDIB : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// Blob has no storage of its own and forwards to Blob_Long. Both are data members, so both
        /// are serialized. Blob has no Order and is read before Blob_Long (Order 26), so on
        /// deserialization the Blob_Long element overwrites whatever the Blob setter stored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new Blob_Long property instead.")]
        public int Blob {
            // In the default unchecked context, the cast keeps only the low 32 bits. For example,
            // if Blob_Long is 5000000000, this returns 705032704. A round trip still restores
            // 5000000000, because Blob_Long is read after Blob.
            get {
                return ((int)(this.Blob_Long));
            }
            set {
                this.Blob_Long = value;
            }
        }
        
        /// <summary>
        /// XMLBoardDIBParams holds the parameters as a StreamWrapper and is serialized with the
        /// other members. ToString formats it directly, without the Log extension.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StreamWrapper XMLBoardDIBParams {
            get;
            set;
        }

        /// <summary>
        /// ShearX, ShearY, ScaleX, ScaleY, Rotate and the two image offsets are plain doubles.
        /// Zero, negative and non-finite values are all accepted as stored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ShearX {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ShearY {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ScaleX {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ScaleY {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Rotate {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ImageOffsetX {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ImageOffsetY {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalFileName {
            get;
            set;
        }

        /// <summary>
        /// Blob_Long is the only storage behind both Blob and Blob_Long. ToString reports this long
        /// value, not the truncated int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long Blob_Long {
            get;
            set;
        }

        /// <summary>
        /// Logs Blob_Long instead of the obsolete Blob, and follows the same
        /// partial-result-on-exception pattern as Board.ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("Blob_Long: {0}, ", this.Blob_Long);
                builder1.AppendFormatSafe("XMLBoardDIBParams: {0}, ", this.XMLBoardDIBParams);
                builder1.AppendFormatSafe("ShearX: {0}, ", this.ShearX);
                builder1.AppendFormatSafe("ShearY: {0}, ", this.ShearY);
                builder1.AppendFormatSafe("ScaleX: {0}, ", this.ScaleX);
                builder1.AppendFormatSafe("ScaleY: {0}, ", this.ScaleY);
                builder1.AppendFormatSafe("Rotate: {0}, ", this.Rotate);
                builder1.AppendFormatSafe("ImageOffsetX: {0}, ", this.ImageOffsetX);
                builder1.AppendFormatSafe("ImageOffsetY: {0}, ", this.ImageOffsetY);
                builder1.AppendFormatSafe("OriginalFileName: {0}, ", this.OriginalFileName);
            }
            catch {
            }
            return builder1.ToString();
        }
    }
    
    /// <summary>
    /// Places a board within a larger layout through explicit X, Y and Z offsets, per-placing-area
    /// support pin settings, and integer side, orientation, offset-mode and sub-lane codes. Each
    /// code also has an obsolete typed member. As in Board, Order groups decide the serialized
    /// element sequence.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardElement", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardElement : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// Board forwards to Board_Long the same way Blob does in BoardDIB. Reading truncates to
        /// the low 32 bits. The Board_Long element (Order 26) is read after this one, so it decides
        /// the final value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete("Please use the new Board_Long property instead.")]
        public int Board {
            get {
                return ((int)(this.Board_Long));
            }
            set {
                this.Board_Long = value;
            }
        }
        
        /// <summary>
        /// BoardSideProduced, BoardOrientation, BoardElementOffsetMode and SubLaneId are
        /// independent obsolete auto-properties. Their _Int counterparts at Order 16 are separate
        /// fields, and setting one side leaves the other unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide BoardSideProduced {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardOrientation BoardOrientation {
            get;
            set;
        }

        /// <summary>
        /// ExplicitOffsetX, ExplicitOffsetY and ExplicitOffsetZ are stored as given. Nothing here
        /// applies BoardElementOffsetMode_Int to them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ExplicitOffsetX {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ExplicitOffsetY {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double ExplicitOffsetZ {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardElementOffsetMode BoardElementOffsetMode {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        [System.Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorSubLaneType SubLaneId {
            get;
            set;
        }

        /// <summary>
        /// Holds one support pin configuration per station and placing-area pair. Adding a pair
        /// that is already present throws, as Dictionary.Add does for duplicate keys. Key matching
        /// uses the default struct equality of KeyValuePair over its two members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<Station, PlacingArea>, PlacingAreaSpecificSupportPinPositionConfig> PlacingAreaSpecificConfigurations {
            get;
            set;
        }
        
        /// <summary>
        /// The four _Int members share Order 16 and are serialized in name order. They are the
        /// values ToString reports in place of the obsolete typed members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BoardSideProduced_Int {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BoardOrientation_Int {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int BoardElementOffsetMode_Int {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int SubLaneId_Int {
            get;
            set;
        }

        /// <summary>
        /// Board_Long is the storage behind both Board and Board_Long.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public long Board_Long {
            get;
            set;
        }

        /// <summary>
        /// Logs the long and integer members but none of the obsolete typed ones. The order of the
        /// pairs differs from the declaration order, which does not affect serialization.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("Board_Long: {0}, ", this.Board_Long);
                builder1.AppendFormatSafe("BoardSideProduced_Int: {0}, ", this.BoardSideProduced_Int);
                builder1.AppendFormatSafe("BoardOrientation_Int: {0}, ", this.BoardOrientation_Int);
                builder1.AppendFormatSafe("ExplicitOffsetX: {0}, ", this.ExplicitOffsetX);
                builder1.AppendFormatSafe("ExplicitOffsetY: {0}, ", this.ExplicitOffsetY);
                builder1.AppendFormatSafe("ExplicitOffsetZ: {0}, ", this.ExplicitOffsetZ);
                builder1.AppendFormatSafe("PlacingAreaSpecificConfigurations: {0}, ", ((object)this.PlacingAreaSpecificConfigurations).Log());
                builder1.AppendFormatSafe("BoardElementOffsetMode_Int: {0}, ", this.BoardElementOffsetMode_Int);
                builder1.AppendFormatSafe("SubLaneId_Int: {0}, ", this.SubLaneId_Int);
            }
            catch {
            }
            return builder1.ToString();
        }
    }
    
    /// <summary>
    /// Groups boards and grid boards under one family, each mapped to a BoardFamilyAssignment. It
    /// also carries a printer board id, comments and external links.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardFamily", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardFamily : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PrinterBoard_Long {
            get;
            set;
        }
        
        /// <summary>
        /// Boards and GridBoards are keyed by the board objects themselves. Lookups therefore
        /// depend on whatever equality Board and GridBoard provide, and adding the same key twice
        /// throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> Boards {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long {
            get;
            set;
        }
        
        /// <summary>
        /// Comments_CR here is not marked obsolete, unlike on Board. It is still an independent
        /// dictionary, and ToString does not log it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> GridBoards {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks {
            get;
            set;
        }

        /// <summary>
        /// Logs PrinterBoard_Long and the collections through the Log extension. Comments_CR is
        /// never written.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("PrinterBoard_Long: {0}, ", this.PrinterBoard_Long);
                builder1.AppendFormatSafe("Boards: {0}, ", ((object)this.Boards).Log());
                builder1.AppendFormatSafe("Comments_CR_Long: {0}, ", ((object)this.Comments_CR_Long).Log());
                builder1.AppendFormatSafe("GridBoards: {0}, ", ((object)this.GridBoards).Log());
                builder1.AppendFormatSafe("ExternalLinks: {0}, ", ((object)this.ExternalLinks).Log());
            }
            catch {
            }
            return builder1.ToString();
        }
    }
    
    /// <summary>
    /// The value stored for each board or grid board in a BoardFamily. Master is its only member of
    /// its own.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardFamilyAssignment", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardFamilyAssignment : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Master {
            get;
            set;
        }

        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("Master: {0}, ", this.Master);
            }
            catch {
            }
            return builder1.ToString();
        }
    }

    /// <summary>
    /// A hole on the board, with an offset, an integer shape type code, a shape object and an
    /// integer usage code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardHole", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardHole : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetX {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OffsetY {
            get;
            set;
        }
        
        /// <summary>
        /// ShapeType_Int and Shape are set independently. Nothing here checks that the code matches
        /// the concrete shape object.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShapeType_Int {
            get;
            set;
        }
        
        /// <summary>
        /// Shape is declared as IBoardHoleShape. For a concrete instance such as
        /// BoardHoleShapeCircular to serialize, the DataContractSerializer must know that type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IBoardHoleShape Shape {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Usage {
            get;
            set;
        }

        /// <summary>
        /// Shape is formatted directly rather than through Log, so its own ToString supplies that
        /// part of the text.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                builder1.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                builder1.AppendFormatSafe("ShapeType_Int: {0}, ", this.ShapeType_Int);
                builder1.AppendFormatSafe("Shape: {0}, ", this.Shape);
                builder1.AppendFormatSafe("Usage: {0}, ", this.Usage);
            }
            catch {
            }
            return builder1.ToString();
        }
    
    }

    /// <summary>
    /// A circular hole shape described only by its Diameter, which is stored without any range
    /// check.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardHoleShapeCircular", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardHoleShapeCircular : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IBoardHoleShape {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Diameter {
            get;
            set;
        }

        /// <summary>
        /// Puts the base ToString text before Diameter, matching the format of the other classes in
        /// this namespace.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("Diameter: {0}, ", this.Diameter);
            }
            catch {
            }
            return builder1.ToString();
        }
    }

    /// <summary>
    /// Settings for board input interlocking: an integer position code and an optional
    /// BarcodeVerification object, which ToString formats directly.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardInputInterlocking", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardInputInterlocking : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Position_Int {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeVerification BarcodeVerification {
            get;
            set;
        }

        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("Position_Int: {0}, ", this.Position_Int);
                builder1.AppendFormatSafe("BarcodeVerification: {0}, ", this.BarcodeVerification);
            }
            catch {
            }
            return builder1.ToString();
        }
    }

    /// <summary>
    /// Settings for board output interlocking, made up of the single RemoteVerification flag and
    /// the members inherited from the base class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardOutputInterlocking", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/" +
        "")]
    public class BoardOutputInterlocking : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoteVerification {
            get;
            set;
        }

        public override string ToString() {
            System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
            try {
                builder1.AppendFormatSafe("{0}, ", base.ToString());
                builder1.AppendFormatSafe("RemoteVerification: {0}, ", this.RemoteVerification);
            }
            catch {
            }
            return builder1.ToString();
        }
    }
}
