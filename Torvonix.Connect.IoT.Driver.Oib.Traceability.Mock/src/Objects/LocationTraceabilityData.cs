using System;
using System.Collections.Generic;
using System.Linq;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// A object of complex type data used in interlocking events
	/// </summary>
	public class LocationTraceabilityData
	{
		/// <summary>
		/// Loc
		/// </summary>
		public Int32 Loc { get; set; }

		/// <summary>
		/// List of positions
		/// </summary>
		public List<PositionData> Positions { get; set; }

		/// <summary>
		/// Station
		/// </summary>
		public string Station { get; set; }

		/// <summary>
		/// Table Id
		/// </summary>
		public string TableID { get; set; }

		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			Loc,
			Positions,
			Station,
			TableID
		};

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="location">Subscription data for location</param>
		public LocationTraceabilityData(Location location)
		{
			Loc = location.Loc;
			Station = location.Station;
			TableID = location.TableID;
			// Unlike ErrorCodeData, Positions stays null when the source has no positions.
			if (location.Positions != null && location.Positions.Length != 0)
			{
				Positions = TraceabilityUtilities.LoadTraceabilityData<PositionData, Position>(location.Positions);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="location">Subscription data for location</param>
		/// <param name="componentTypeDataList">Component type list from transaction</param>
		public LocationTraceabilityData(Location location, List<ComponentTypeData> componentTypeDataList)
		{
			Loc = location.Loc;
			Station = location.Station;
			TableID = location.TableID;
			// Positions are built only if both the positions and a non-empty component type list
			// exist; otherwise Positions stays null even when positions are present.
			if (location.Positions != null && location.Positions.Length != 0 && componentTypeDataList != null && componentTypeDataList.Count > 0)
			{
				Positions = TraceabilityUtilities.LoadTraceabilityData<PositionData, Position, ComponentTypeData>(location.Positions, componentTypeDataList);
			}
		}
	}
}
