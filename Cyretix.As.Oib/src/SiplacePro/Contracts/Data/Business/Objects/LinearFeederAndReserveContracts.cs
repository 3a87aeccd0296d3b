namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// LinearFeeder Data Object
    /// </summary>
    [DataContractAttribute(Name="LinearFeeder", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LinearFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder {
        
        /// <summary>
        /// LinearReserves Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<LinearFixedReserve, LinearReserve> LinearReserves { get; set; }
        
        /// <summary>
        /// Type Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete("Please use the new Type_Long property instead.")]
        public int Type {
            // Narrows Type_Long to int. In the default unchecked context, high bits are dropped:
            // Type_Long = 4294967297 (2^32 + 1) reads back as 1.
            get {
                return ((int)(this.Type_Long));
            }
            set {
                // Widening int to long is lossless, so -5 is stored as -5.
                this.Type_Long = value;
            }
        }
        
        /// <summary>
        /// Type Attribute
        /// </summary>
        [DataMemberAttribute(Order=26)]
        public long Type_Long { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // LinearFeeder only implements an interface, so base.ToString is object.ToString and
            // yields the type name.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Exceptions while formatting are swallowed, and the text built so far is returned.
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                // The obsolete Type is not logged, only Type_Long, so values above int range
                // appear correctly.
                result.AppendFormatSafe("LinearReserves: {0}, ", LinearReserves.Log());
                // Type_Long keeps the full 64-bit value that Type may truncate.
                result.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            }
            catch {
            }
            // Possibly partial, never null.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LinearFeederType Data Object
    /// </summary>
    [DataContractAttribute(Name="LinearFeederType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LinearFeederType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeederType {
        
        /// <summary>
        /// ReserveResources Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int ReserveResources { get; set; }
        
        /// <summary>
        /// OffsetTrayTeachingToolY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetTrayTeachingToolY { get; set; }
        
        /// <summary>
        /// ValidReserveWidth Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double ValidReserveWidth { get; set; }
        
        /// <summary>
        /// ReserveLocations Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Point3d> ReserveLocations { get; set; }
        
        /// <summary>
        /// AllowedLinearReserveTypes Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<LinearReserveType> AllowedLinearReserveTypes { get; set; }
        
        /// <summary>
        /// LinearFixedReserves Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<LinearFixedReserve> LinearFixedReserves { get; set; }
        
        /// <summary>
        /// BaseTypeID Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID { get; set; }
        
        /// <summary>
        /// BaseTypeID Attribute
        /// </summary>
        [DataMemberAttribute(Order=16)]
        public int BaseTypeID_Int { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // Logs only current members. The obsolete BaseTypeID enum is replaced by
            // BaseTypeID_Int.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // A failing append ends the summary early instead of throwing to the logger.
            try {
                // The base here is object, so this prints the type name.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ReserveResources: {0}, ", ReserveResources);
                result.AppendFormatSafe("OffsetTrayTeachingToolY: {0}, ", OffsetTrayTeachingToolY);
                result.AppendFormatSafe("ValidReserveWidth: {0}, ", ValidReserveWidth);
                // Point lists go through Log, so their formatting is decided by that extension.
                result.AppendFormatSafe("ReserveLocations: {0}, ", ReserveLocations.Log());
                result.AppendFormatSafe("AllowedLinearReserveTypes: {0}, ", AllowedLinearReserveTypes.Log());
                result.AppendFormatSafe("LinearFixedReserves: {0}, ", LinearFixedReserves.Log());
                // The integer form prints even when no enum member matches it.
                result.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
            }
            catch {
            }
            // Returns the text collected before any failure.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LinearFixedReserve Data Object
    /// </summary>
    [DataContractAttribute(Name="LinearFixedReserve", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LinearFixedReserve : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// ID Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int ID { get; set; }
        
        /// <summary>
        /// ComponentIsFixed Attribute
        /// </summary>
        [DataMemberAttribute()]
        public bool ComponentIsFixed { get; set; }
        
        /// <summary>
        /// CycleTime Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int CycleTime { get; set; }
        
        /// <summary>
        /// HeadWaitTime Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int HeadWaitTime { get; set; }
        
        /// <summary>
        /// TypeRef Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete("Please use the new TypeRef_Long property instead.")]
        public int TypeRef {
            // Narrows TypeRef_Long to int, unchecked by default. 2^32 + 7 reads back as 7, so
            // readers of the obsolete TypeRef can see a different reference.
            get {
                return ((int)(this.TypeRef_Long));
            }
            set {
                // The int is widened into TypeRef_Long without loss, so both properties share one
                // store.
                this.TypeRef_Long = value;
            }
        }
        
        /// <summary>
        /// OffsetX Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetX { get; set; }
        
        /// <summary>
        /// OffsetY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetY { get; set; }
        
        /// <summary>
        /// OffsetZ Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetZ { get; set; }
        
        /// <summary>
        /// Fiducials Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Fiducial> Fiducials { get; set; }
        
        /// <summary>
        /// DefaultPickupOffset Attribute
        /// </summary>
        [DataMemberAttribute()]
        public PickupOffset DefaultPickupOffset { get; set; }
        
        /// <summary>
        /// Color Attribute
        /// </summary>
        [DataMemberAttribute(Order=17)]
        public System.Drawing.Color Color { get; set; }
        
        /// <summary>
        /// TypeRef Attribute
        /// </summary>
        [DataMemberAttribute(Order=26)]
        public long TypeRef_Long { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // The summary uses TypeRef_Long rather than the obsolete TypeRef, so large references
            // are not truncated in logs.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Exceptions are swallowed, so callers always get a string.
            try {
                // The base summary is written first, then ID and the timing fields.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ID: {0}, ", ID);
                result.AppendFormatSafe("ComponentIsFixed: {0}, ", ComponentIsFixed);
                result.AppendFormatSafe("CycleTime: {0}, ", CycleTime);
                result.AppendFormatSafe("HeadWaitTime: {0}, ", HeadWaitTime);
                result.AppendFormatSafe("TypeRef_Long: {0}, ", TypeRef_Long);
                result.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                result.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                // Fiducials go through Log, while DefaultPickupOffset uses its own ToString.
                result.AppendFormatSafe("Fiducials: {0}, ", Fiducials.Log());
                result.AppendFormatSafe("DefaultPickupOffset: {0}, ", DefaultPickupOffset);
                result.AppendFormatSafe("Color: {0}, ", Color);
            }
            catch {
            }
            // May stop early if one field failed to format.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LinearReserve Data Object
    /// </summary>
    [DataContractAttribute(Name="LinearReserve", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LinearReserve : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserve {
        
        /// <summary>
        /// ID Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int ID { get; set; }
        
        /// <summary>
        /// OffsetX Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetX { get; set; }
        
        /// <summary>
        /// OffsetY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double OffsetY { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // LinearReserve only implements an interface, so the base part is object.ToString, the
            // type name.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // A formatting failure is swallowed, and the partial text is returned.
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ID: {0}, ", ID);
                result.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                result.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
            }
            catch {
            }
            // Returns the ID and offsets appended before any failure.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LinearReserveType Data Object
    /// </summary>
    [DataContractAttribute(Name="LinearReserveType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LinearReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType {
        
        /// <summary>
        /// ReceptacleLocations Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<Point3d> ReceptacleLocations { get; set; }
        
        /// <summary>
        /// ReserveWidth Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int ReserveWidth { get; set; }
        
        /// <summary>
        /// Receptacle Attribute
        /// </summary>
        [DataMemberAttribute()]
        public Receptacle Receptacle { get; set; }
        
        /// <summary>
        /// BaseTypeID Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID { get; set; }
        
        /// <summary>
        /// BaseTypeID Attribute
        /// </summary>
        [DataMemberAttribute(Order=16)]
        public int BaseTypeID_Int { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // The obsolete BaseTypeID is left out, and BaseTypeID_Int is logged in its place.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Exceptions while formatting do not reach the caller.
            try {
                // The base is object here, so this prints the type name.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ReceptacleLocations: {0}, ", ReceptacleLocations.Log());
                result.AppendFormatSafe("ReserveWidth: {0}, ", ReserveWidth);
                // Receptacle formats through its own ToString, and null prints empty.
                result.AppendFormatSafe("Receptacle: {0}, ", Receptacle);
                result.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
            }
            catch {
            }
            // Possibly partial text.
            return result.ToString();
        }
    }
}
