/*
 * Describes the static properties of a conveyor system type as a WCF data contract. These include
 * rail and section geometry, board size limits, lane definitions, buffer lengths and capability
 * flags. The clamp direction exists twice: as an obsolete enum member and as an Int32 member.
 * ToString reports only the Int32 one. The members with explicit Order values are serialized after
 * the unordered ones.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.Generic;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "ConveyorSystemType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSystemType : StaticObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public Boolean FlexibleFixedRail { get; set; }

		/// <summary>
		/// This obsolete enum member is still a DataMember, so it is serialized. It has no link to
		/// BoardClampDirection_Int, and each holds its own value.
		/// </summary>
		[DataMember]
		[Obsolete]
		public BoardClampDirection BoardClampDirection { get; set; }

		[DataMember]
		public Int32 SectionCount { get; set; }

		[DataMember]
		public Double LenghtOfShortestSection { get; set; }

		/// <summary>
		/// AllowedConveyorModes is a plain Int32; this class gives its values no meaning and does
		/// not check them.
		/// </summary>
		[DataMember]
		public Int32 AllowedConveyorModes { get; set; }

		[DataMember]
		public Double BoardOffsetZ { get; set; }

		[DataMember]
		public Double MaxBoardSizeZ { get; set; }

		[DataMember]
		public Double MinimumLaneDistance { get; set; }

		[DataMember]
		public SpatialCube BodyDimension { get; set; }

		/// <summary>
		/// Lanes holds one StaticConveyorLaneType per lane. ToString renders the list through the
		/// Log extension.
		/// </summary>
		[DataMember]
		public List<StaticConveyorLaneType> Lanes { get; set; }

		[DataMember]
		public Double MinBoardSizeY { get; set; }

		[DataMember]
		public Double RailWidth { get; set; }

		/// <summary>
		/// Ordered members follow the unordered ones in ascending Order, with ties sorted
		/// alphabetically. That gives InputBufferLength, OutputBufferLength and
		/// SupportsSharedBuffers at Order 9. Then come SecurityDistanceForClamping at 12,
		/// SupportsAutomaticWidthAdjustment at 14 and BoardClampDirection_Int at 16.
		/// </summary>
		[DataMember(Order = 9)]
		public Boolean SupportsSharedBuffers { get; set; }

		[DataMember(Order = 9)]
		public Double InputBufferLength { get; set; }

		[DataMember(Order = 9)]
		public Double OutputBufferLength { get; set; }

		[DataMember(Order = 12)]
		public Double SecurityDistanceForClamping { get; set; }

		[DataMember(Order = 14)]
		public Boolean SupportsAutomaticWidthAdjustment { get; set; }

		/// <summary>
		/// The Int32 counterpart of the obsolete enum member. It is serialized last of all members
		/// of this class because Order 16 is the highest here.
		/// </summary>
		[DataMember(Order = 16)]
		public Int32 BoardClampDirection_Int { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Fields are written in declaration order, except that BoardClampDirection_Int takes
			// the obsolete enum's place right after FlexibleFixedRail. An exception from any step
			// is swallowed and the partial text is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("FlexibleFixedRail: {0}, ", this.FlexibleFixedRail);
				sb.AppendFormatSafe("BoardClampDirection_Int: {0}, ", this.BoardClampDirection_Int);
				sb.AppendFormatSafe("SectionCount: {0}, ", this.SectionCount);
				sb.AppendFormatSafe("LenghtOfShortestSection: {0}, ", this.LenghtOfShortestSection);
				sb.AppendFormatSafe("AllowedConveyorModes: {0}, ", this.AllowedConveyorModes);
				sb.AppendFormatSafe("BoardOffsetZ: {0}, ", this.BoardOffsetZ);
				sb.AppendFormatSafe("MaxBoardSizeZ: {0}, ", this.MaxBoardSizeZ);
				sb.AppendFormatSafe("MinimumLaneDistance: {0}, ", this.MinimumLaneDistance);
				sb.AppendFormatSafe("BodyDimension: {0}, ", this.BodyDimension);
				sb.AppendFormatSafe("Lanes: {0}, ", this.Lanes.Log());
				sb.AppendFormatSafe("MinBoardSizeY: {0}, ", this.MinBoardSizeY);
				sb.AppendFormatSafe("RailWidth: {0}, ", this.RailWidth);
				sb.AppendFormatSafe("SupportsSharedBuffers: {0}, ", this.SupportsSharedBuffers);
				sb.AppendFormatSafe("InputBufferLength: {0}, ", this.InputBufferLength);
				sb.AppendFormatSafe("OutputBufferLength: {0}, ", this.OutputBufferLength);
				sb.AppendFormatSafe("SecurityDistanceForClamping: {0}, ", this.SecurityDistanceForClamping);
				sb.AppendFormatSafe("SupportsAutomaticWidthAdjustment: {0}, ", this.SupportsAutomaticWidthAdjustment);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
