/*
 * Describes a placing area for WCF data-contract exchange: a stop edge, a range limit, an integer
 * placement mode and per-lane tool setups. The Order values fix where each member sits in the
 * serialized form: members without Order come first, then ascending Order, with base-class members
 * ahead of all of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "SPIPlacingArea", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class SPIPlacingArea : NonServerObjectBase
	{
		#region Properties
		[DataMember]
		public StopEdge StopEdge { get; set; }
		/// <summary>
		/// This is an independent auto-property, and nothing in this class keeps it in step with
		/// PlacementMode_Int. ToString logs only the integer form.
		/// </summary>
		[Obsolete]
		[DataMember(Order = 3)]
		public PlacementAreaPlacementMode PlacementMode { get; set; }
		[DataMember(Order = 9)]
		public PlacementRangeLimit CustomPlacementRangeLimit { get; set; }
		[DataMember(Order = 16)]
		public int PlacementMode_Int { get; set; }
		/// <summary>
		/// Keyed by an int per conveyor lane. The two lane dictionaries are separate, so a lane may
		/// appear in one and not the other.
		/// </summary>
		[DataMember(Order = 23)]
		public Dictionary<int, VacuumToolSetup> ConveyorLaneVacuumToolSetup { get; set; }
		[DataMember(Order = 31)]
		public Dictionary<int, ConveyorSupportToolSetup> ConveyorLaneSupportToolSetup { get; set; }
		#endregion Properties

		#region Miscellaneous methods
		public override string ToString()
		{
            StringBuilder sb = new StringBuilder();
			try
			{
		        sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("StopEdge: {0}, ", this.StopEdge);
				sb.AppendFormatSafe("PlacementMode_Int: {0}, ", PlacementMode_Int);
				sb.AppendFormatSafe("CustomPlacementRangeLimit: {0}, ", CustomPlacementRangeLimit);
				// Both dictionaries go through Log. If either throws, the catch drops the rest of
				// the line, so later fields go unlogged.
				sb.AppendFormatSafe("ConveyorLaneVacuumToolSetup: {0}, ", ConveyorLaneVacuumToolSetup.Log());
				sb.AppendFormatSafe("ConveyorLaneSupportToolSetup: {0}, ", ConveyorLaneSupportToolSetup.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}
		#endregion Miscellaneous methods

	}
}
