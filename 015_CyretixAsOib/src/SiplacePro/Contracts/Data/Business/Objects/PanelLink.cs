/*
 * Defines the PanelLink data contract, one serializable record for a linked panel: index, offsets,
 * angle, size, integer lists, and matrix, grid and board references. Four legacy Int32 properties
 * wrap Int64 properties, and both forms go on the wire, so older and newer peers read the same
 * numbers. ToString joins the base text and most members into one comma-separated line and stops
 * without error if anything throws.
 */
using System;
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContractAttribute(Name = "PanelLink", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PanelLink : NonServerObjectBase
    {
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public Double OffsetX { get; set; }

        [DataMember]
        public Double OffsetY { get; set; }

        [DataMember]
        public Double OffsetZ { get; set; }

        [DataMember]
        public Double FluxThickness { get; set; }

        /// <summary>
        /// This list has no initializer, so it can be null both after construction and after
        /// deserialization.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<Int32> PCBFiducials { get; set; }

        [DataMember]
        public Double Angle { get; set; }

        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// This is separate from Flags_Int; nothing here keeps the two in step, and ToString logs
        /// only Flags_Int.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PanelLinkFlags Flags { get; set; }

        [DataMember]
        public Int32 InkSpot { get; set; }

        [DataMember]
        public Int32 PanelMatrixRow { get; set; }

        [DataMember]
        public Int32 PanelMatrixColumn { get; set; }

        /// <summary>
        /// Having no Order puts this before PanelMatrix_Long (Order 26) on read, so when both are
        /// sent the Long value overwrites the one written through this setter.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new PanelMatrix_Long property instead.")]
        public Int32 PanelMatrix
		{
			// The narrowing is unchecked, so values beyond the Int32 range wrap: PanelMatrix_Long
			// = 2147483648 reads back as -2147483648.
			get { return (int)this.PanelMatrix_Long; }
			set { this.PanelMatrix_Long = (long)value; }
		}

        [DataMember]
		[Obsolete("Please use the new BoardSide_Long property instead.")]
        public Int32 BoardSide		
        {
			get { return (int)this.BoardSide_Long; }
			set { this.BoardSide_Long = (long)value; }
		}

        [DataMember]
        public Double PanelLength { get; set; }

        [DataMember]
        public Double PanelWidth { get; set; }

        [DataMember]
        public bool IsBoard2Collection { get; set; }

        [DataMember]
        public Int32 BoardElementIndex { get; set; }

        [DataMember]
        public Int32 ParentIndex { get; set; }

        [DataMember]
        public Int32 DetectionInkSpot { get; set; }

        [DataMember(Order = 16)]
        public Int32 Flags_Int { get; set; }

		/// <summary>
		/// Order 22 is still below 26, so GridPanel_Long and GridBoard_Long are read after these
		/// wrappers and take precedence.
		/// </summary>
		[DataMember(Order = 22)]
		[Obsolete("Please use the new GridPanel_Long property instead.")]
		public Int32 GridPanel				
        {
			get { return (int)this.GridPanel_Long; }
			set { this.GridPanel_Long  = (long)value; }
		}

		[DataMember(Order = 22)]
		[Obsolete("Please use the new GridBoard_Long property instead.")]
        public Int32 GridBoard				
        {
			get { return (int)this.GridBoard_Long; }
			set { this.GridBoard_Long = (long)value; }
		}

        /// <summary>
        /// The initializer runs only through the constructor. DataContractSerializer creates
        /// instances without running it, so a message that lacks this member yields null, not an
        /// empty list.
        /// </summary>
        [DataMember(Order = 23)]
        public System.Collections.Generic.List<Int32> HeightMeasurementPoints { get; set; } = new System.Collections.Generic.List<Int32>();

        /// <summary>
        /// All four _Long members share Order 26, so they are written alphabetically:
        /// BoardSide_Long, GridBoard_Long, GridPanel_Long, then PanelMatrix_Long.
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 PanelMatrix_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 BoardSide_Long { get; set; }

        [DataMember(Order = 26)]
        public Int64 GridPanel_Long { get; set; }

		[DataMember(Order = 26)]
		public Int64 GridBoard_Long { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();
			// An exception anywhere in this block ends the appending, and the text built so far is
			// returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Index: {0}, ", this.Index);
				sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
				sb.AppendFormatSafe("Name: {0}, ", this.Name);
				sb.AppendFormatSafe("InkSpot: {0}, ", this.InkSpot);
				sb.AppendFormatSafe("PanelMatrixRow: {0}, ", this.PanelMatrixRow);
				sb.AppendFormatSafe("PanelMatrixColumn: {0}, ", this.PanelMatrixColumn);
				sb.AppendFormatSafe("PanelMatrix_Long: {0}, ", this.PanelMatrix_Long);
				sb.AppendFormatSafe("BoardSide_Long: {0}, ", this.BoardSide_Long);
				sb.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				sb.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);	
				sb.AppendFormatSafe("Angle: {0}, ", this.Angle);
				sb.AppendFormatSafe("PanelLength: {0}, ", this.PanelLength);
				sb.AppendFormatSafe("PanelWidth: {0}, ", this.PanelWidth);
				sb.AppendFormatSafe("IsBoard2Collection: {0}, ", this.IsBoard2Collection);	
				sb.AppendFormatSafe("BoardElementIndex: {0}, ", this.BoardElementIndex);
				sb.AppendFormatSafe("ParentIndex: {0}, ", this.ParentIndex);
				sb.AppendFormatSafe("DetectionInkSpot: {0}, ", this.DetectionInkSpot);
				sb.AppendFormatSafe("Flags_Int: {0}, ", this.Flags_Int);
				sb.AppendFormatSafe("GridPanel_Long: {0}, ", this.GridPanel_Long);
				sb.AppendFormatSafe("GridBoard_Long: {0}, ", this.GridBoard_Long);
				sb.AppendFormatSafe("PCBFiducials: {0}, ", this.PCBFiducials.Log());
				// The final entry has no trailing separator, unlike every earlier one.
				sb.AppendFormatSafe("HeightMeasurementPoints: {0}", this.HeightMeasurementPoints.Log());	
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
