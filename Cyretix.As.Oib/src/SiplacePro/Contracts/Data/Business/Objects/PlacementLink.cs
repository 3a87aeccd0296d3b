//==========================================================================================
//
//		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementLink
//
//		Description: Link of a component pack with setup data or PCB position
//
//==========================================================================================

using System;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Text;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Link of a component pack with setup data or PCB position
	/// </summary>
	
	[DataContractAttribute(Name="PlacementLink", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class PlacementLink : Architecture.BaseClasses.NonServerObjectBase
	{
		#region Members










		#endregion
		
		#region Properties


		#region Int

		/// <summary>
		/// Gets or sets the index.
		/// </summary>
		/// <value>
		/// The index.
		/// </value>
		[DataMemberAttribute()]
		public int Index { get; set; }
		/// <summary>
		/// Gets or sets the offset x.
		/// </summary>
		/// <value>
		/// The offset x.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetX { get; set; }
		/// <summary>
		/// Gets or sets the offset y.
		/// </summary>
		/// <value>
		/// The offset y.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetY { get; set; }
		/// <summary>
		/// Gets or sets the offset z.
		/// </summary>
		/// <value>
		/// The offset z.
		/// </value>
		[DataMemberAttribute()]
		public double OffsetZ { get; set; }
		/// <summary>
		/// Gets or sets the local fiducials.
		/// </summary>
		/// <value>
		/// The local fiducials.
		/// </value>
		[DataMemberAttribute()]
		public List<int> LocalFiducials { get; set; }
		/// <summary>
		/// Gets or sets the component placement.
		/// </summary>
		/// <value>
		/// The component placement.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete("Please use the new ComponentPlacement_Long property instead.")]
		public int ComponentPlacement { get { return (int)ComponentPlacement_Long; }  set { ComponentPlacement_Long = value; } }
		/// <summary>
		/// Gets or sets the angle.
		/// </summary>
		/// <value>
		/// The angle.
		/// </value>
		[DataMemberAttribute()]
		public double Angle { get; set; }
		/// <summary>
		/// Gets or sets the flags.
		/// </summary>
		/// <value>
		/// The flags.
		/// </value>
		[DataMemberAttribute()]
		[Obsolete]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PlacementLinkFlags Flags { get; set; }
		/// <summary>
		/// Gets or sets the index of the panel.
		/// </summary>
		/// <value>
		/// The index of the panel.
		/// </value>
		[DataMemberAttribute()]
		public int PanelIndex { get; set; }
		/// <summary>
		/// Gets or sets the index of the pickup link.
		/// </summary>
		/// <value>
		/// The index of the pickup link.
		/// </value>
		[DataMemberAttribute()]
		public int PickupLinkIndex { get; set; }


		/// <summary>
		/// Gets or sets the nozzle on segment sequence order.
		/// </summary>
		/// <value>
		/// The nozzle on segment sequence order.
		/// </value>
		[DataMember(Order = 1)]
		public int NozzleOnSegmentSequenceOrder { get; set; }


		/// <summary>
		/// Gets or sets the location PCB cycle sequence order.
		/// </summary>
		/// <value>
		/// The location PCB cycle sequence order.
		/// </value>
		[DataMember(Order = 1)]
		public int LocationPcbCycleSequenceOrder { get; set; }


		/// <summary>
		/// Gets or sets the flags as integer value.
		/// </summary>
		[DataMember(Order = 16)]
		public int Flags_Int { get; set; }




		#endregion


		#region Long

		/// <summary>
		/// ComponentPlacement Backing field
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 ComponentPlacement_Long { get; set; }




		#endregion


		#region Enum




		#endregion


		#endregion
		#region Methods

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The local fiducials are appended last, because if the list is null its Log call may
			// throw. Only that final entry would then be lost, and the rest of the dump is still
			// returned.
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				// The base dump comes first, then the identifying indexes, then the geometry, then
				// the flags.
				stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
				stringBuilder.AppendFormatSafe("Index: {0}, ", Index);
				// The 64-bit component placement value is logged rather than the obsolete int
				// view, which narrows it with a cast. In an unchecked build, a value outside the
				// int range wraps in that view.
				stringBuilder.AppendFormatSafe("ComponentPlacement_Long: {0}, ", ComponentPlacement_Long);
				stringBuilder.AppendFormatSafe("PanelIndex: {0}, ", PanelIndex);
				stringBuilder.AppendFormatSafe("NozzleOnSegmentSequenceOrder: {0}, ", NozzleOnSegmentSequenceOrder);
				stringBuilder.AppendFormatSafe("PickupLinkIndex: {0}, ", PickupLinkIndex);
				stringBuilder.AppendFormatSafe("LocationPcbCycleSequenceOrder: {0}, ", LocationPcbCycleSequenceOrder);
				stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
				stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
				stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
				stringBuilder.AppendFormatSafe("Angle: {0}, ", Angle);
				// The flags are logged as their integer member rather than the obsolete enum-typed
				// Flags property.
				stringBuilder.AppendFormatSafe("Flags_Int: {0}, ", Flags_Int);
				// Unlike the other entries, this one has no space after the colon and no trailing
				// separator.
				stringBuilder.AppendFormatSafe("LocalFiducials:{0}", LocalFiducials.Log());
			}
			catch
			{
			}

			// This returns a partial or complete dump and never throws from here.
			return stringBuilder.ToString();
		}

		#endregion
		#region Constructors

		#endregion
	}
}
