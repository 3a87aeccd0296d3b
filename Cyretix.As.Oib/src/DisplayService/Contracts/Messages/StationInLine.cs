using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
	/// <summary> Class to hold data for a station that is used in a line path. </summary>
	[ DataContract( Name = "StationInLine", Namespace = Cyretix.As.Oib.DisplayService.Contracts.Constants.NamespaceUriData ) ]
	public class StationInLine
	{
		/// <summary> Station OID as defined in the siplace device database. </summary>
		[ DataMember ]
		[ Obsolete( "Please use the new StationOID_Long property instead." ) ]
		public int StationOID;

		/// <summary> Complete path for the station. </summary>
		[ DataMember ]
		public string StationPath;

		/// <summary> Index of the station inside the line. </summary>
		[ DataMember ]
		public int IndexInLine;

		/// <summary> Type of the station, one of StationType in OIBMESBridgeBase. </summary>
		[ DataMember ]
		public int StationType { get; set; }

		/// <summary> StationOID as 64 Bit Long (Changed as 32 Bit Integer was not sufficient for pro) </summary>
		[ DataMember( Order = 26 ) ]
		public long StationOID_Long	{ get; set; }
	}
}
