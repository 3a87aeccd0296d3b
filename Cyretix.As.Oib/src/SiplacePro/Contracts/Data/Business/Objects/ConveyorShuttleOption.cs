/*
 * Carries a conveyor's shuttle settings as a WCF data contract. It holds a list of lane settings,
 * a flag for taking lane settings from the neighbouring device, and two 64-bit values. Each 64-bit
 * value is also exposed through an obsolete Int32 wrapper that reads and writes the same storage.
 * ToString flattens all of it into one log line.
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
	[DataContract(Name = "ConveyorShuttleOption", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class ConveyorShuttleOption : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
        public List<ShuttleLaneSetting> LaneSettings { get; set; }

		/// <summary>
		/// The wrapper narrows the 64-bit value with an int cast, so only values inside the Int32
		/// range come back unchanged. Both the wrapper and its _Long property are serialized.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new StaticShuttleOption_Long property instead.")]
		public Int32 StaticShuttleOption { get { return (int)this.StaticShuttleOption_Long; } set { this.StaticShuttleOption_Long = value; } }

		[DataMember]
		[Obsolete("Please use the new ParentStationInLine_Long property instead.")]
		public Int32 ParentStationInLine { get { return (int)this.ParentStationInLine_Long; } set { this.ParentStationInLine_Long = value; } }

		[DataMember]
		public Boolean UseLaneSettingsOfNeighbourDevice { get; set; }

		/// <summary>
		/// Order 26 serializes the two _Long members after the unordered ones, such as
		/// LaneSettings, ParentStationInLine, StaticShuttleOption and
		/// UseLaneSettingsOfNeighbourDevice. On reading, they are set after the Int32 wrappers, so
		/// their values win when both elements are present.
		/// </summary>
		[DataMember(Order = 26)]
		public Int64 StaticShuttleOption_Long { get; set; }

		[DataMember(Order = 26)]
		public Int64 ParentStationInLine_Long { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// If any step throws, the exception is discarded and the text built so far is
			// returned, so a log line can end early instead of failing.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("LaneSettings: {0}, ", this.LaneSettings.Log());
				sb.AppendFormatSafe("StaticShuttleOption_Long: {0}, ", this.StaticShuttleOption_Long);
				sb.AppendFormatSafe("ParentStationInLine_Long: {0}, ", this.ParentStationInLine_Long);
				sb.AppendFormatSafe("UseLaneSettingsOfNeighbourDevice: {0}, ", this.UseLaneSettingsOfNeighbourDevice);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
