/*
 * Describes one link entry in a panel layout: an index, offsets in X, Y and Z, an angle, a size,
 * fiducial index lists, and matrix, grid and parent indices, all exchanged as a WCF data contract.
 * As in Panel, every obsolete int property forwards to a long-backed property through casts, so
 * old and new member names share one stored value. ToString produces a log line and swallows any
 * exception, returning whatever was appended before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "PanelLink", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PanelLink : NonServerObjectBase
	{
		[DataMember]
		public int Index { get; set; }

		[DataMember]
		public double OffsetX { get; set; }

		[DataMember]
		public double OffsetY { get; set; }

		[DataMember]
		public double OffsetZ { get; set; }

		[DataMember]
		public double FluxThickness { get; set; }

		/// <summary>
		/// No initializer, so this is null on a newly constructed link until it is assigned, unlike
		/// HeightMeasurementPoints.
		/// </summary>
		[DataMember]
		public List<int> PCBFiducials { get; set; }

		[DataMember]
		public double Angle { get; set; }

		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Obsolete enum form. Flags_Int is an independent auto-property, and neither updates the
		/// other.
		/// </summary>
		[DataMember]
		[Obsolete()]
		public PanelLinkFlags Flags { get; set; }

		[DataMember]
		public int InkSpot { get; set; }

		[DataMember]
		public int PanelMatrixRow { get; set; }

		[DataMember]
		public int PanelMatrixColumn { get; set; }

		/// <summary>
		/// Reads PanelMatrix_Long narrowed to int, so a stored value outside the int range does not
		/// come back unchanged. Writes widen the value back to long.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new PanelMatrix_Long property instead.")]
		public int PanelMatrix
		{
			get { return (int)this.PanelMatrix_Long; }
			set { this.PanelMatrix_Long = (int)value; }
		}

		/// <summary>
		/// Same forwarding as PanelMatrix, backed by BoardSide_Long.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new BoardSide_Long property instead.")]
		public int BoardSide
		{
			get { return (int)this.BoardSide_Long; }
			set { this.BoardSide_Long = (int)value; }
		}

		[DataMember]
		public double PanelLength { get; set; }

		[DataMember]
		public double PanelWidth { get; set; }

		[DataMember]
		public bool IsBoard2Collection { get; set; }

		[DataMember]
		public int BoardElementIndex { get; set; }

		[DataMember]
		public int ParentIndex { get; set; }

		[DataMember]
		public int DetectionInkSpot { get; set; }

		[DataMember(Order = 16)]
		public int Flags_Int { get; set; }

		/// <summary>
		/// The Order value decides where these serialize relative to the other members. Both
		/// wrappers forward to their _Long counterparts at Order 26.
		/// </summary>
		[DataMember(Order = 22)]
		[Obsolete("Please use the new GridPanel_Long property instead.")]
		public int GridPanel
		{
			get { return (int)this.GridPanel_Long; }
			set { this.GridPanel_Long = (int)value; }
		}

		[DataMember(Order = 22)]
		[Obsolete("Please use the new GridBoard_Long property instead.")]
		public int GridBoard
		{
			get { return (int)this.GridBoard_Long; }
			set { this.GridBoard_Long = (int)value; }
		}

		/// <summary>
		/// The initializer runs only when the object is constructed. DataContractSerializer creates
		/// deserialized objects without running constructors or initializers, so after
		/// deserialization this is null if the member was not present in the message.
		/// </summary>
		[DataMember(Order = 23)]
		public List<int> HeightMeasurementPoints { get; set; } = new List<int>();

		/// <summary>
		/// These long properties hold the values behind the obsolete int wrappers above. Code that
		/// needs values beyond the int range must use these properties directly.
		/// </summary>
		[DataMember(Order = 26)]
		public long PanelMatrix_Long { get; set; }

		[DataMember(Order = 26)]
		public long BoardSide_Long { get; set; }

		[DataMember(Order = 26)]
		public long GridPanel_Long { get; set; }

		[DataMember(Order = 26)]
		public long GridBoard_Long { get; set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				// The base class text comes first, followed by the members in a fixed order.
				// Obsolete wrappers are left out because they duplicate the _Long values.
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("Index: {0}, ", this.Index);
				builder.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
				builder.AppendFormatSafe("Name: {0}, ", this.Name);
				builder.AppendFormatSafe("InkSpot: {0}, ", InkSpot);
				builder.AppendFormatSafe("PanelMatrixRow: {0}, ", PanelMatrixRow);
				builder.AppendFormatSafe("PanelMatrixColumn: {0}, ", PanelMatrixColumn);
				builder.AppendFormatSafe("PanelMatrix_Long: {0}, ", PanelMatrix_Long);
				builder.AppendFormatSafe("BoardSide_Long: {0}, ", BoardSide_Long);
				builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				builder.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
				builder.AppendFormatSafe("Angle: {0}, ", this.Angle);
				builder.AppendFormatSafe("PanelLength: {0}, ", this.PanelLength);
				builder.AppendFormatSafe("PanelWidth: {0}, ", this.PanelWidth);
				builder.AppendFormatSafe("IsBoard2Collection: {0}, ", this.IsBoard2Collection);
				builder.AppendFormatSafe("BoardElementIndex: {0}, ", BoardElementIndex);
				builder.AppendFormatSafe("ParentIndex: {0}, ", ParentIndex);
				builder.AppendFormatSafe("DetectionInkSpot: {0}, ", DetectionInkSpot);
				builder.AppendFormatSafe("Flags_Int: {0}, ", Flags_Int);
				builder.AppendFormatSafe("GridPanel_Long: {0}, ", GridPanel_Long);
				builder.AppendFormatSafe("GridBoard_Long: {0}, ", GridBoard_Long);
				// PCBFiducials may still be null here. An exception from Log ends the try block,
				// leaving HeightMeasurementPoints unlogged.
				builder.AppendFormatSafe("PCBFiducials: {0}", PCBFiducials.Log());
				builder.AppendFormatSafe("HeightMeasurementPoints: {0}", this.HeightMeasurementPoints.Log());
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}

}
