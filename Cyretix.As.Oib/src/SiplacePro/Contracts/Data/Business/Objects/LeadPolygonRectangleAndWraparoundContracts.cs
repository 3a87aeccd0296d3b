namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// LeadPolygonCircle Data Object
    /// </summary>
    [DataContractAttribute(Name="LeadPolygonCircle", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadPolygonCircle : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// FeatureIsBright Attribute
        /// True: the component side features are bright on the package photo(component side faced cameras),
        /// False: the component side features are dark on the package photo.
        /// </summary>
        [DataMemberAttribute()]
        public bool FeatureIsBright { get; set; }
        
        /// <summary>
        /// Diameter Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double Diameter { get; set; }
        
        /// <summary>
        /// DiameterTol Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double DiameterTol { get; set; }
        
        /// <summary>
        /// Color Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Drawing.Color Color { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // Builds the summary as "Name: value, " pairs, each ending in ", ", including the last
            // one.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Any exception thrown while appending is swallowed. The caller gets the text built so
            // far, so logging never fails because of this method.
            try {
                // The base summary comes first, so shared fields lead every line in the log.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                result.AppendFormatSafe("Diameter: {0}, ", Diameter);
                result.AppendFormatSafe("DiameterTol: {0}, ", DiameterTol);
                // System.Drawing.Color formats through its own ToString, giving a known name or
                // the ARGB components.
                result.AppendFormatSafe("Color: {0}, ", Color);
            }
            catch {
            }
            // On an early failure this can be partial or empty, never null.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LeadRectangle Data Object
    /// </summary>
    [DataContractAttribute(Name="LeadRectangle", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadRectangle : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// FeatureIsBright Attribute
        /// True: the component side features are bright on the package photo(component side faced cameras),
        /// False: the component side features are dark on the package photo.
        /// </summary>
        [DataMemberAttribute()]
        public bool FeatureIsBright { get; set; }
        
        /// <summary>
        /// SizeX Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeX { get; set; }
        
        /// <summary>
        /// SizeY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeY { get; set; }
        
        /// <summary>
        /// SizeTolX Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeTolX { get; set; }
        
        /// <summary>
        /// SizeTolY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeTolY { get; set; }
        
        /// <summary>
        /// Color Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Drawing.Color Color { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // Same "Name: value, " layout as the other lead shapes. Every pair keeps its trailing
            // ", ".
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Exceptions are swallowed so that a diagnostic summary never breaks the caller.
            try {
                // The base summary leads, ahead of this shape's own fields.
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
                result.AppendFormatSafe("SizeX: {0}, ", SizeX);
                result.AppendFormatSafe("SizeY: {0}, ", SizeY);
                // Tolerances are logged after both sizes, not interleaved with them. Log parsers
                // that rely on the order should expect SizeX, SizeY, SizeTolX, SizeTolY.
                result.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                result.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                result.AppendFormatSafe("Color: {0}, ", Color);
            }
            catch {
            }
            // Returns whatever was appended before a failure, possibly only the base part.
            return result.ToString();
        }
    }
    
    /// <summary>
    /// LeadWraparound Data Object
    /// </summary>
    [DataContractAttribute(Name="LeadWraparound", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class LeadWraparound : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// Color Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Drawing.Color Color { get; set; }
        
        /// <summary>
        /// Reflectivity Attribute
        /// This is the value the manufacturer notes as the reflectivity of the part. This value is to optimize lighting control.
        /// </summary>
        [DataMemberAttribute()]
        public int Reflectivity { get; set; }
        
        /// <summary>
        /// SizeTolX Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeTolX { get; set; }
        
        /// <summary>
        /// SizeTolY Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double SizeTolY { get; set; }
        
        /// <summary>
        /// Width Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double Width { get; set; }
        
        /// <summary>
        /// Length Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double Length { get; set; }
        
        /// <summary>
        /// NotchWidth Attribute
        /// </summary>
        [DataMemberAttribute()]
        public double NotchWidth { get; set; }
        
        /// <summary>
        /// FeatureIsBright Attribute
        /// True: the component side features are bright on the package photo(component side faced cameras),
        /// False: the component side features are dark on the package photo.
        /// </summary>
        [DataMemberAttribute()]
        public bool FeatureIsBright { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // The output follows declaration order here, so Color comes first, unlike the other
            // lead shapes.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // A failure in any append ends the summary early instead of propagating.
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("Color: {0}, ", Color);
                // Reflectivity is an int and prints without decimals, unlike the double sizes that
                // follow.
                result.AppendFormatSafe("Reflectivity: {0}, ", Reflectivity);
                result.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                result.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                result.AppendFormatSafe("Width: {0}, ", Width);
                result.AppendFormatSafe("Length: {0}, ", Length);
                result.AppendFormatSafe("NotchWidth: {0}, ", NotchWidth);
                // FeatureIsBright is logged last here, while the other shapes log it first.
                result.AppendFormatSafe("FeatureIsBright: {0}, ", FeatureIsBright);
            }
            catch {
            }
            // Partial text is returned if an append threw.
            return result.ToString();
        }
    }
}
