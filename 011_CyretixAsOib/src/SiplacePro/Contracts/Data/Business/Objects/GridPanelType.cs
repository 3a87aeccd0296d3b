/*
 * Defines a reusable panel layout as a data contract: row and column pitch, package size, outline
 * size and offset, fiducials and height measurement points, and display color and transparency. It
 * also holds a character-keyed set of package types with a package array and its offset. GridBoard
 * holds these by string key in GridPanelTypes. ToString prints each property after the base class
 * text and passes the dictionary and the height points through Log.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Collections.Generic;
    using System.Text;
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "GridPanelType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GridPanelType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {
        /// <summary>
        /// RowPitch and ColumnPitch are plain doubles with no range check, so zero or negative
        /// values pass through serialization unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double RowPitch
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double ColumnPitch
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
        public System.Double PackageSizeX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double PackageSizeY
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same field name as GridBoard's CorrectionMethod_Int, but the two are
        /// independent values on different objects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 CorrectionMethod_Int
        {
            get;
            set;
        }

        /// <summary>
        /// Fiducials has the same FiducialList type as HeightMeasurementPoints but is written under
        /// its own element, so the two lists are kept apart.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList Fiducials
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 TransparencyLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by char, so each character maps to at most one GridPackageType. The key is
        /// separate from that package type's own Name string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<System.Char, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageType> PackageTypes
        {
            get;
            set;
        }

        /// <summary>
        /// PackageArray is a GridPackageMap, which declares no members of its own. ToString passes
        /// it to the formatter directly rather than through Log.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridPackageMap PackageArray
        {
            get;
            set;
        }

        /// <summary>
        /// A raw Int32 like the other _Int members, and no check here limits its range.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Int32 Shape_Int
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OutlineSizeX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OutlineSizeY
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OutlineOffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double OutlineOffsetY
        {
            get;
            set;
        }

        /// <summary>
        /// PackageArrayOffsetX/Y and OutlineOffsetX/Y are separate pairs. Nothing here derives one
        /// pair from the other, so changing one leaves the other untouched.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double PackageArrayOffsetX
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Double PackageArrayOffsetY
        {
            get;
            set;
        }

        /// <summary>
        /// With Order 23 this is the last element written. It comes after the unordered members,
        /// which run in ordinal name order from Color to Transparent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialList HeightMeasurementPoints
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder retVal = new StringBuilder();
            // If formatting any entry throws, the later entries, ending with
            // HeightMeasurementPoints, are dropped and the partial line is returned.
            try
            {
                retVal.AppendFormatSafe("{0}, ", base.ToString());
                retVal.AppendFormatSafe("RowPitch: {0}, ", this.RowPitch);
                retVal.AppendFormatSafe("ColumnPitch: {0}, ", this.ColumnPitch);
                retVal.AppendFormatSafe("Color: {0}, ", this.Color);
                retVal.AppendFormatSafe("PackageSizeX: {0}, ", this.PackageSizeX);
                retVal.AppendFormatSafe("PackageSizeY: {0}, ", this.PackageSizeY);
                retVal.AppendFormatSafe("CorrectionMethod_Int: {0}, ", this.CorrectionMethod_Int);
                retVal.AppendFormatSafe("Fiducials: {0}, ", this.Fiducials);
                retVal.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
                retVal.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
                retVal.AppendFormatSafe("PackageTypes: {0}, ", this.PackageTypes.Log());
                retVal.AppendFormatSafe("PackageArray: {0}, ", this.PackageArray);
                retVal.AppendFormatSafe("Shape_Int: {0}, ", this.Shape_Int);
                retVal.AppendFormatSafe("OutlineSizeX: {0}, ", this.OutlineSizeX);
                retVal.AppendFormatSafe("OutlineSizeY: {0}, ", this.OutlineSizeY);
                retVal.AppendFormatSafe("OutlineOffsetX: {0}, ", this.OutlineOffsetX);
                retVal.AppendFormatSafe("OutlineOffsetY: {0}, ", this.OutlineOffsetY);
                retVal.AppendFormatSafe("PackageArrayOffsetX: {0}, ", this.PackageArrayOffsetX);
                retVal.AppendFormatSafe("PackageArrayOffsetY: {0}, ", this.PackageArrayOffsetY);
                retVal.AppendFormatSafe("HeightMeasurementPoints: {0}, ", this.HeightMeasurementPoints.Log());
            }
            catch { }

            return retVal.ToString();
        }
    }
}
