/*
 * Describes a board as a named data contract: outer dimensions, display color and transparency,
 * fiducials, and panel types and placed panels keyed by string. It also holds comments, external
 * links, height measurement points, vacuum tool settings and several integer codes. Nested
 * contracts such as GridPanelType, GridPanel and ExternalLink are serialized inside it. ToString
 * prints each declared property after the base class text and passes the List and Dictionary
 * members through the Log helper.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;
    
    /// <summary>
    /// The contract Name and Namespace match the other business objects, so a GridBoard and its
    /// nested GridPanel and GridPanelType contracts resolve in the same XML namespace.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "GridBoard", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GridBoard : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        /// <summary>
        /// Members without an Order value serialize first, alphabetically by name. The last four
        /// members carry Order 23 or 24 and follow them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Length
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Width
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double Height
        {
            get;
            set;
        }

        /// <summary>
        /// These are two independent flags, and the contract does not enforce that the barcode flag
        /// implies RequiresTraceInformation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean RequiresTraceInformation
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean RequiresPCBBarcodeForTraceability
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Color Color
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean Transparent
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a raw Int32 code, and neither this class nor the serializer checks it against
        /// any set of allowed values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 DefaultBoardOrientation_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList Fiducials
        {
            get;
            set;
        }

        /// <summary>
        /// Dictionary keys are unique, so two panel types cannot share a string key. The property
        /// is null until assigned or deserialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanelType> GridPanelTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Stored separately from the Transparent flag, and nothing here ties the two together, so
        /// a level may be set while Transparent is false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 TransparencyLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by string like GridPanelTypes, while each GridPanel carries an integer PanelType
        /// rather than a string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPanel> GridPanels
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 CorrectionMethod_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Maps an integer key to a pair of an integer and a string. The pair is a value type, so
        /// each entry stores its own copy of both parts.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.KeyValuePair<System.Int32, System.String>> Comments_CR
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetZeroPointX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OffsetZeroPointY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 EnforcedFiducialCount_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Boolean UseExtendedFiducialSet
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink> ExternalLinks
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 BoardWeightClass_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 FiducialMeasurementExpirationTime
        {
            get;
            set;
        }

        /// <summary>
        /// Order 23 puts this after all unordered members. Members that share Order 23 sort by name
        /// among themselves, so EnforceMeasureOfHeightMeasurementPoints, HeightMeasurementPoints
        /// and VacuumToolList are written in that sequence.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList HeightMeasurementPoints
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public System.Boolean EnforceMeasureOfHeightMeasurementPoints
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings> VacuumToolList
        {
            get;
            set;
        }

        /// <summary>
        /// Order 24 makes this the last element written. A payload without it still deserializes
        /// and leaves the value at 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public System.Int32 DualGantryAlignmentPositionCorrectionMode_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Lists members in declaration order, except that EnforceMeasureOfHeightMeasurementPoints
        /// is printed before HeightMeasurementPoints. The order of the text does not depend on the
        /// serialization order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // If any entry throws, the remaining entries are skipped and the partial text is
            // returned. A member that fails to format truncates the line rather than failing the
            // caller.
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("Length: {0}, ", this.Length);
                retVal.AppendFormatSafe("Width: {0}, ", this.Width);
                retVal.AppendFormatSafe("Height: {0}, ", this.Height);
                retVal.AppendFormatSafe("RequiresTraceInformation: {0}, ", this.RequiresTraceInformation);
                retVal.AppendFormatSafe("RequiresPCBBarcodeForTraceability: {0}, ", this.RequiresPCBBarcodeForTraceability);
                retVal.AppendFormatSafe("Color: {0}, ", this.Color);
                retVal.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
                retVal.AppendFormatSafe("DefaultBoardOrientation_Int: {0}, ", this.DefaultBoardOrientation_Int);
                retVal.AppendFormatSafe("Fiducials: {0}, ", this.Fiducials);
                retVal.AppendFormatSafe("GridPanelTypes: {0}, ", this.GridPanelTypes.Log());
                retVal.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
                retVal.AppendFormatSafe("GridPanels: {0}, ", this.GridPanels.Log());
                retVal.AppendFormatSafe("CorrectionMethod_Int: {0}, ", this.CorrectionMethod_Int);
                retVal.AppendFormatSafe("Comments_CR: {0}, ", this.Comments_CR.Log());
                retVal.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
                retVal.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
                retVal.AppendFormatSafe("EnforcedFiducialCount_Int: {0}, ", this.EnforcedFiducialCount_Int);
                retVal.AppendFormatSafe("UseExtendedFiducialSet: {0}, ", this.UseExtendedFiducialSet);
                retVal.AppendFormatSafe("ExternalLinks: {0}, ", this.ExternalLinks.Log());
                retVal.AppendFormatSafe("BoardWeightClass_Int: {0}, ", this.BoardWeightClass_Int);
                retVal.AppendFormatSafe("FiducialMeasurementExpirationTime: {0}, ", this.FiducialMeasurementExpirationTime);
                retVal.AppendFormatSafe("EnforceMeasureOfHeightMeasurementPoints: {0}, ", this.EnforceMeasureOfHeightMeasurementPoints);
                retVal.AppendFormatSafe("HeightMeasurementPoints: {0}, ", this.HeightMeasurementPoints.Log());
                retVal.AppendFormatSafe("VacuumToolList: {0}, ", this.VacuumToolList.Log());
                retVal.AppendFormatSafe("DualGantryAlignmentPositionCorrectionMode_Int: {0}, ", this.DualGantryAlignmentPositionCorrectionMode_Int);
            }
            catch { }

            return retVal.ToString();
        }
    }
}
