using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. Members with an Order value are serialized after
	/// the unordered ones, in ascending order: 9, then 12, 14 and 16.
	/// </summary>
	[DataContract(Name = "ConveyorSystemType", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorSystemType : Architecture.BaseClasses.StaticObjectBase
	{
		/// <summary>
		/// Holds the FlexibleFixedRail property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public bool FlexibleFixedRail { get; set; }

		/// <summary>
		/// Holds the BoardClampDirection property of the entity Conveyor System Type.		/// </summary>
		[DataMember][Obsolete] public Types.BoardClampDirection BoardClampDirection { get; set; }

		/// <summary>
		/// Holds the SectionCount property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public int SectionCount { get; set; }

		/// <summary>
		/// Holds the LenghtOfShortestSection property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double LenghtOfShortestSection { get; set; }

		/// <summary>
		/// Holds the AllowedConveyorModes property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public int AllowedConveyorModes { get; set; }

		/// <summary>
		/// Holds the BoardOffsetZ property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double BoardOffsetZ { get; set; }

		/// <summary>
		/// Holds the MaxBoardSizeZ property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double MaxBoardSizeZ { get; set; }

		/// <summary>
		/// Holds the MinimumLaneDistance property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double MinimumLaneDistance { get; set; }

		/// <summary>
		/// Holds the BodyDimension property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public SpatialCube BodyDimension { get; set; }

		[DataMember] public List<StaticConveyorLaneType> Lanes { get; set; }

		/// <summary>
		/// Holds the MinBoardSizeY property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double MinBoardSizeY { get; set; }

		/// <summary>
		/// Holds the RailWidth property of the entity Conveyor System Type.		/// </summary>
		[DataMember] public double RailWidth { get; set; }

		/// <summary>
		/// Holds the SupportsSharedBuffers property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 9)] public bool SupportsSharedBuffers { get; set; }

		/// <summary>
		/// Holds the InputBufferLength property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 9)] public double InputBufferLength { get; set; }

		/// <summary>
		/// Holds the OutputBufferLength property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 9)] public double OutputBufferLength { get; set; }

		/// <summary>
		/// Holds the SecurityDistanceForClamping property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 12)] public double SecurityDistanceForClamping { get; set; }

		/// <summary>
		/// Holds the SupportsAutomaticWidthAdjustment property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 14)] public bool SupportsAutomaticWidthAdjustment { get; set; }

		/// <summary>
		/// Holds the BoardClampDirection_Int property of the entity Conveyor System Type.		/// </summary>
		[DataMember(Order= 16)] public int BoardClampDirection_Int { get; set; }

		/// <summary>
		/// Prints BoardClampDirection_Int in second place, where the obsolete enum sits in the
		/// declaration. All other members follow declaration order.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "FlexibleFixedRail",FlexibleFixedRail);
				sb.AppendFormatSafe("{0}: {1}, ", "BoardClampDirection_Int",BoardClampDirection_Int);
				sb.AppendFormatSafe("{0}: {1}, ", "SectionCount",SectionCount);
				sb.AppendFormatSafe("{0}: {1}, ", "LenghtOfShortestSection",LenghtOfShortestSection);
				sb.AppendFormatSafe("{0}: {1}, ", "AllowedConveyorModes",AllowedConveyorModes);
				sb.AppendFormatSafe("{0}: {1}, ", "BoardOffsetZ",BoardOffsetZ);
				sb.AppendFormatSafe("{0}: {1}, ", "MaxBoardSizeZ",MaxBoardSizeZ);
				sb.AppendFormatSafe("{0}: {1}, ", "MinimumLaneDistance",MinimumLaneDistance);
				sb.AppendFormatSafe("{0}: {1}, ", "BodyDimension",BodyDimension);
				// A failure while logging the lanes drops every pair after this one, because the
				// catch returns the partial text.
				sb.AppendFormatSafe("{0}: {1}, ", "Lanes",Lanes.Log());
				sb.AppendFormatSafe("{0}: {1}, ", "MinBoardSizeY",MinBoardSizeY);
				sb.AppendFormatSafe("{0}: {1}, ", "RailWidth",RailWidth);
				sb.AppendFormatSafe("{0}: {1}, ", "SupportsSharedBuffers",SupportsSharedBuffers);
				sb.AppendFormatSafe("{0}: {1}, ", "InputBufferLength",InputBufferLength);
				sb.AppendFormatSafe("{0}: {1}, ", "OutputBufferLength",OutputBufferLength);
				sb.AppendFormatSafe("{0}: {1}, ", "SecurityDistanceForClamping",SecurityDistanceForClamping);
				sb.AppendFormatSafe("{0}: {1}, ", "SupportsAutomaticWidthAdjustment",SupportsAutomaticWidthAdjustment);
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
