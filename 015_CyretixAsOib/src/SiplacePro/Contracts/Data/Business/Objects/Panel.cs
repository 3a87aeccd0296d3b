/*
 * Defines the Panel data contract: serializable geometry, display and setting values, plus child
 * matrices, fiducial lists and polygon points. Each ChildPanels value is a PanelMatrix that holds
 * a Panel again, so panels nest as a tree. Legacy Int32 properties wrap Int64 properties and both
 * forms are serialized, so older and newer peers read one value. ToString flattens the members
 * into one comma-separated line and returns partial text if anything throws.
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
	/// <summary>
	/// The contract name and namespace, not the CLR names, identify this type on the wire, so
	/// changing either breaks exchange with peers that still use the old contract.
	/// </summary>
	[DataContractAttribute(Name = "Panel", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Panel : NonServerObjectBase
    {
        /// <summary>
        /// A Dictionary holds each string key once, and its PanelMatrix values can carry panels
        /// that have their own ChildPanels.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<string, PanelMatrix> ChildPanels { get; set; }

        /// <summary>
        /// Members with no Order are serialized and read back before those with an Order. This
        /// value is therefore read before PlacementList_Long (Order 26), and when both arrive the
        /// later Long value overwrites what this setter stored.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new PlacementList_Long property instead.")]
        public int PlacementList 
        {
            // In an unchecked context the narrowing cast keeps only the low 32 bits, so a stored
            // 4294967301 (2^32 + 5) reads back as 5.
            get { return (int)this.PlacementList_Long; }
            set { this.PlacementList_Long = (long)value; }
        }

        [DataMember]
        public System.Drawing.Color Color { get; set; }

        /// <summary>
        /// This is independent of CoordSys_Int, and setting one never updates the other.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys CoordSys { get; set; }

        [DataMember]
        public Double OffsetZeroPointX { get; set; }

        [DataMember]
        public Double OffsetZeroPointY { get; set; }

        [DataMember]
        public FiducialList FiducialList { get; set; }

        [DataMember]
        public System.Collections.Generic.List<PolygonPoint> PolygonPoints { get; set; }

        [DataMember]
        public Double Height { get; set; }

        [DataMember]
        public System.Boolean Transparent { get; set; }

        [DataMember]
        public System.Boolean Trace { get; set; }

        [DataMember]
        public System.Int32 TransparencyLevel { get; set; }

        [DataMember]
        public Double Angle { get; set; }

        [DataMember]
        public Double OffsetX { get; set; }

        [DataMember]
        public Double OffsetY { get; set; }

        [DataMember]
        public Int32 InkSpot { get; set; }

		/// <summary>
		/// Order 7 still comes before BarcodeFiducial_Long at Order 26, so the Long value wins on
		/// read here too.
		/// </summary>
		[DataMember(Order = 7)]
		[Obsolete("Please use the new BarcodeFiducial_Long property instead.")]
        public int BarcodeFiducial
        {
            get { return (int)this.BarcodeFiducial_Long; }
            set { this.BarcodeFiducial_Long = (long)value; }
        }

		[DataMember(Order = 12)]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PositionCorrectionMethod CorrectionMethod { get; set; }

        [DataMember(Order = 12)]
        public System.Boolean CountAsAssembledPCB { get; set; }

		[DataMember(Order = 16)]
		public Int32 CoordSys_Int { get; set; }

		[DataMember(Order = 16)]
		public Int32 CorrectionMethod_Int { get; set; }

        [DataMember(Order = 23)]
        public FiducialList HeightMeasurementPoints { get; set; }

        [DataMember(Order = 26)]
        public Int64 PlacementList_Long { get; set; }

		[DataMember(Order = 26)]
		public Int64 BarcodeFiducial_Long { get; set; }


        public override string ToString()
        {
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("ChildPanels: {0}, ", this.ChildPanels.Log());
				sb.AppendFormatSafe("Color: {0}, ", this.Color);
				sb.AppendFormatSafe("CoordSys_Int: {0}, ", this.CoordSys_Int);
				sb.AppendFormatSafe("OffsetZeroPointX: {0}, ", this.OffsetZeroPointX);
				sb.AppendFormatSafe("OffsetZeroPointY: {0}, ", this.OffsetZeroPointY);
				sb.AppendFormatSafe("FiducialList: {0}, ", this.FiducialList);
				sb.AppendFormatSafe("PolygonPoints: {0}, ", this.PolygonPoints.Log());	
				sb.AppendFormatSafe("Height: {0}, ", this.Height);
				sb.AppendFormatSafe("Transparent: {0}, ", this.Transparent);
				sb.AppendFormatSafe("TransparencyLevel: {0}, ", this.TransparencyLevel);
				sb.AppendFormatSafe("CorrectionMethod_Int: {0}, ", this.CorrectionMethod_Int);
				sb.AppendFormatSafe("CountAsAssembledPCB: {0}, ", this.CountAsAssembledPCB);
				sb.AppendFormatSafe("Angle: {0}, ", this.Angle);
				sb.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
				sb.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
				sb.AppendFormatSafe("InkSpot: {0}, ", this.InkSpot);
				sb.AppendFormatSafe("BarcodeFiducial_Long: {0}, ", this.BarcodeFiducial_Long);
				sb.AppendFormatSafe("PlacementList_Long: {0}, ", this.PlacementList_Long);
				sb.AppendFormatSafe("HeightMeasurementPoints: {0}, ", this.HeightMeasurementPoints.Log());
			}
			catch
			{ /* Eat all exceptions inside Log() methods */ }

			return sb.ToString();
        }
    }
}
