using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	/// <summary>
	/// Name and Namespace are the wire contract and must stay stable.
	/// </summary>
	[DataContract(Name = "CrackedDieInspection", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CrackedDieInspection : Architecture.BaseClasses.NonServerObjectBase
	{
		/// <summary>
		/// Holds the Enabled property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public bool Enabled { get; set; }

		/// <summary>
		/// Holds the MeasurementsPerMeasureCycle property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public int MeasurementsPerMeasureCycle { get; set; }

		/// <summary>
		/// Holds the EnableStartMeasurement property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public bool EnableStartMeasurement { get; set; }

		/// <summary>
		/// Holds the StartMeasurementCycle property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public int StartMeasurementCycle { get; set; }

		/// <summary>
		/// Holds the EnableStopStation property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public bool EnableStopStation { get; set; }

		/// <summary>
		/// Holds the StopStationAfter property of the entity Cracked Die Inspection.		/// </summary>
		[DataMember] public int StopStationAfter { get; set; }

		/// <summary>
		/// Prints each switch together with the count it enables. The flags and numbers are written
		/// as stored, with no check that they agree.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				// The base text comes first, so each record can be matched to its owner in the
				// log.
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("{0}: {1}, ", "Enabled",Enabled);
				sb.AppendFormatSafe("{0}: {1}, ", "MeasurementsPerMeasureCycle",MeasurementsPerMeasureCycle);
				sb.AppendFormatSafe("{0}: {1}, ", "EnableStartMeasurement",EnableStartMeasurement);
				sb.AppendFormatSafe("{0}: {1}, ", "StartMeasurementCycle",StartMeasurementCycle);
				sb.AppendFormatSafe("{0}: {1}, ", "EnableStopStation",EnableStopStation);
				sb.AppendFormatSafe("{0}: {1}, ", "StopStationAfter",StopStationAfter);
				
			}
			catch
			{
			}
			return sb.ToString();
		}
	}
}
