/*
 * Carries one panel's description across a WCF data contract: its shape, fiducial lists, offsets,
 * display settings and a map of child panel matrices. The obsolete int properties PlacementList
 * and BarcodeFiducial store nothing themselves; they read and write the long properties
 * PlacementList_Long and BarcodeFiducial_Long, so either name sets one value. ToString writes a
 * single log line of the members. If anything throws while it is built, the text appended before
 * the failure is still returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Concurrent;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "Panel", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class Panel : NonServerObjectBase
	{
		/// <summary>
		/// String-keyed child matrices; a key can appear only once. Each PanelMatrix in turn holds
		/// a Panel, so panels nest through this map.
		/// </summary>
		[DataMember]
		public Dictionary<string, PanelMatrix> ChildPanels { get; set; }

		/// <summary>
		/// Serialized alongside PlacementList_Long. Reading casts the long down to int, so a stored
		/// value outside the int range does not come back unchanged; writing widens the int back to
		/// long.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new PlacementList_Long property instead.")]
		public int PlacementList
		{
			get { return (int)this.PlacementList_Long; }
			set { this.PlacementList_Long = (int)value; }
		}

		[DataMember]
		public System.Drawing.Color Color { get; set; }

		/// <summary>
		/// Obsolete enum form. CoordSys_Int is a separate auto-property, and nothing in this class
		/// keeps the two in step.
		/// </summary>
		[DataMember]
		[Obsolete()]
		public CoordSys CoordSys { get; set; }

		[DataMember]
		public double OffsetZeroPointX { get; set; }

		[DataMember]
		public double OffsetZeroPointY { get; set; }

		[DataMember]
		public FiducialList FiducialList { get; set; }

		[DataMember]
		public List<PolygonPoint> PolygonPoints { get; set; }

		[DataMember]
		public double Height { get; set; }

		[DataMember]
		public bool Transparent { get; set; }

		[DataMember]
		public bool Trace { get; set; }

		[DataMember]
		public int TransparencyLevel { get; set; }

		[DataMember]
		public double Angle { get; set; }

		[DataMember]
		public double OffsetX { get; set; }

		[DataMember]
		public double OffsetY { get; set; }

		[DataMember]
		public int InkSpot { get; set; }

		/// <summary>
		/// DataContractSerializer writes members without an Order first, then by ascending Order,
		/// alphabetically within equal Order values. Changing these numbers changes the element
		/// sequence on the wire.
		/// </summary>
		[DataMember(Order = 7)]
		[Obsolete("Please use the new BarcodeFiducial_Long property instead.")]
		public int BarcodeFiducial
		{
			get { return (int)this.BarcodeFiducial_Long; }
			set { this.BarcodeFiducial_Long = (int)value; }
		}

		/// <summary>
		/// Stands apart from CorrectionMethod_Int; setting one does not change the other.
		/// </summary>
		[DataMember(Order = 12)]
		[Obsolete()]
		public PositionCorrectionMethod CorrectionMethod { get; set; }

		[DataMember(Order = 12)]
		public bool CountAsAssembledPCB { get; set; }

		/// <summary>
		/// The integer forms are the ones ToString logs, rather than the obsolete enum properties.
		/// </summary>
		[DataMember(Order = 16)]
		public int CoordSys_Int { get; set; }

		[DataMember(Order = 16)]
		public int CorrectionMethod_Int { get; set; }

		[DataMember(Order = 23)]
		public FiducialList HeightMeasurementPoints { get; set; }

		[DataMember(Order = 26)]
		public long PlacementList_Long { get; set; }

		[DataMember(Order = 26)]
		public long BarcodeFiducial_Long { get; set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// The Log extension and the formatting calls run inside this block. A throw from any
			// of them skips the remaining members but keeps the prefix already built.
			try
			{
				builder.AppendFormatSafe("{0}, ", base.ToString());
				builder.AppendFormatSafe("ChildPanels: {0}, ", this.ChildPanels.Log());
				builder.AppendFormatSafe("Color: {0}, ", this.Color);
				builder.AppendFormatSafe("CoordSys_Int: {0}, ", this.CoordSys_Int);
				builder.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
				builder.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
				builder.AppendFormatSafe("FiducialList: {0}, ", this.FiducialList);
				builder.AppendFormatSafe("PolygonPoints: {0}, ", this.PolygonPoints.Log());
				builder.AppendFormatSafe("Height: {0}, ", this.Height);
				builder.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
				builder.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
				builder.AppendFormatSafe("CorrectionMethod_Int: {0}, ", this.CorrectionMethod_Int);
				builder.AppendFormatSafe("CountAsAssembledPCB: {0}, ", this.CountAsAssembledPCB);
				builder.AppendFormatSafe("Angle: {0}, ", this.Angle);
				builder.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				builder.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				builder.AppendFormatSafe("InkSpot: {0}, ", this.InkSpot);
				// Only the long-backed values are logged, because the obsolete int wrappers would
				// show the same number cast down.
				builder.AppendFormatSafe("BarcodeFiducial_Long: {0}, ", this.BarcodeFiducial_Long);
				builder.AppendFormatSafe("PlacementList_Long: {0}, ", PlacementList_Long);
				builder.AppendFormatSafe("HeightMeasurementPoints: {0}, ", this.HeightMeasurementPoints.Log());
			}
			catch { /* Nothing can be done */  }
			return builder.ToString();
		}
	}
}
