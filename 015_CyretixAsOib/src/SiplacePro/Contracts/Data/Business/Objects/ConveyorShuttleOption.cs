using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract. Keep both int and long members, because older
	/// peers still send the int form.
	/// </summary>
	[DataContract(Name = "ConveyorShuttleOption", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorShuttleOption : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the LaneSettings property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember] public List<ShuttleLaneSetting> LaneSettings { get; set; }

		/// <summary>
		/// Holds the StaticShuttleOption property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember][Obsolete("Please use the new StaticShuttleOption_Long property instead.")] 
		public int StaticShuttleOption
		{
			// The getter narrows the long with an unchecked cast, so values outside the int range
			// wrap. For example, 4294967297 reads back as 1.
			get { return (int)StaticShuttleOption_Long; }
			// The setter widens the int to long without loss. The int member and the _Long member
			// therefore share one stored value.
			set{StaticShuttleOption_Long = value;}
		}

		/// <summary>
		/// Holds the ParentStationInLine property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember][Obsolete("Please use the new ParentStationInLine_Long property instead.")] 
		public int ParentStationInLine
		{
			// Same unchecked narrowing as StaticShuttleOption. A long of 2147483648 reads back as
			// -2147483648.
			get { return (int)ParentStationInLine_Long; }
			set{ParentStationInLine_Long = value;}
		}

		/// <summary>
		/// Holds the UseLaneSettingsOfNeighbourDevice property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember] public bool UseLaneSettingsOfNeighbourDevice { get; set; }

		/// <summary>
		/// Holds the StaticShuttleOption_Long property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember(Order= 26)] public long StaticShuttleOption_Long { get; set; }

		/// <summary>
		/// Holds the ParentStationInLine_Long property of the entity Conveyor Shuttle Option.		/// </summary>
		[DataMember(Order= 26)] public long ParentStationInLine_Long { get; set; }

		/// <summary>
		/// Logs only the _Long forms. The obsolete int views would repeat the same stored values,
		/// possibly truncated.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				// Log() is an extension method, so it is called even when LaneSettings is null. A
				// throw here ends the text at the previous pair.
				sb.AppendFormatSafe("{0}: {1}, ", "LaneSettings",LaneSettings.Log());
				sb.AppendFormatSafe("{0}: {1}, ", "StaticShuttleOption_Long",StaticShuttleOption_Long);
				sb.AppendFormatSafe("{0}: {1}, ", "ParentStationInLine_Long",ParentStationInLine_Long);
				sb.AppendFormatSafe("{0}: {1}, ", "UseLaneSettingsOfNeighbourDevice",UseLaneSettingsOfNeighbourDevice);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
