namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Line Data Object
    /// </summary>
    [DataContractAttribute(Name="Line", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Line : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IRestrictionTargetBase {
        
        /// <summary>
        /// StationInLines Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StationInLine> StationInLines { get; set; }
        
        /// <summary>
        /// StationInLineOptions Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationInLineOptions StationInLineOptions { get; set; }
        
        /// <summary>
        /// LineHandlingOptions Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LineHandlingOptions LineHandlingOptions { get; set; }
        
        /// <summary>
        /// Comments Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> Comments { get; set; }
        
        /// <summary>
        /// Comments_CR Attribute
        /// Use this additional comments-setting for generating CRs
        /// </summary>
        [DataMemberAttribute(Order=8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<int, string>> Comments_CR { get; set; }
        
        /// <summary>
        /// ExternalLinks Attribute
        /// links to external systems
        /// </summary>
        [DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ExternalLink> ExternalLinks { get; set; }
        
        /// <summary>
        /// ProcessAttributes Attribute
        /// </summary>
        [DataMemberAttribute(Order=14)]
        public System.Collections.Generic.List<ProcessAttribute> ProcessAttributes { get; set; }
        
        /// <summary>
        /// BoardWidthRestriction Attribute
        /// </summary>
        [DataMemberAttribute(Order=14)]
        public BoardWidthRestriction BoardWidthRestriction { get; set; }
        
        /// <summary>
        /// StationInLineOptions Attribute
        /// </summary>
        [DataMemberAttribute(Order=16)]
        public int StationInLineOptions_Int { get; set; }
        
        /// <summary>
        /// LineHandlingOptions Attribute
        /// </summary>
        [DataMemberAttribute(Order=16)]
        public int LineHandlingOptions_Int { get; set; }
        
        /// <summary>
        /// PrintersInLine Attribute
        /// printers in line
        /// </summary>
        [DataMemberAttribute(Order=20)]
        public System.Collections.Generic.List<PrinterInLine> PrintersInLine { get; set; }
        
        /// <summary>
        /// GenericDevicesInLine Attribute
        /// generic devices in line
        /// </summary>
        [DataMemberAttribute(Order=20)]
        public System.Collections.Generic.List<GenericDeviceInLine> GenericDevicesInLine { get; set; }
        
        /// <summary>
        /// Topology Attribute
        /// </summary>
        [DataMemberAttribute(Order=20)]
        public LineTopology Topology { get; set; }
        
        /// <summary>
        /// InspectionSystemsInLine Attribute
        /// inspection devices in line
        /// </summary>
        [DataMemberAttribute(Order=24)]
        public System.Collections.Generic.List<InspectionSystemInLine> InspectionSystemsInLine { get; set; }
        
        /// <summary>
        /// Comments_CR_Long Attribute
        /// Use this additional comments-setting for generating CRs
        /// </summary>
        [DataMemberAttribute(Order=26)]
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // Logs only the current members. The obsolete enum-typed options, Comments_CR and the
            // plain Comments dictionary are left out of the summary.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // A failure part way through, for example inside a collection's Log, leaves the rest
            // of the fields unlogged rather than throwing.
            try {
                // The named base summary leads, ahead of the line composition.
                result.AppendFormatSafe("{0}, ", base.ToString());
                // Collections go through the Log extension, while single objects such as
                // BoardWidthRestriction and Topology rely on their own ToString.
                result.AppendFormatSafe("StationInLines: {0}, ", StationInLines.Log());
                // The integer forms replace the obsolete enum properties. A value with no enum
                // member still prints as a number.
                result.AppendFormatSafe("StationInLineOptions_Int: {0}, ", StationInLineOptions_Int);
                result.AppendFormatSafe("LineHandlingOptions_Int: {0}, ", LineHandlingOptions_Int);
                // Only the long-keyed CR comments are logged, not the obsolete int variant.
                result.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                result.AppendFormatSafe("ProcessAttributes: {0}, ", ProcessAttributes.Log());
                // A null reference here formats as an empty value through the composite format.
                result.AppendFormatSafe("BoardWidthRestriction: {0}, ", BoardWidthRestriction);
                result.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                result.AppendFormatSafe("PrintersInLine: {0}, ", PrintersInLine.Log());
                result.AppendFormatSafe("GenericDevicesInLine: {0}, ", GenericDevicesInLine.Log());
                result.AppendFormatSafe("Topology: {0}, ", Topology);
                result.AppendFormatSafe("InspectionSystemsInLine: {0}, ", InspectionSystemsInLine.Log());
            }
            catch {
            }
            // May be partial if a later field failed to format.
            return result.ToString();
        }
    }
}
