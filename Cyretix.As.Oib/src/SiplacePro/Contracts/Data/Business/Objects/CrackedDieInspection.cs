/*
 * Holds the settings of a cracked-die inspection as a WCF data contract. There is a master Enabled
 * flag and a count of measurements per measure cycle. Two optional limits each have their own
 * switch: a cycle at which measuring starts, and a threshold after which the station stops.
 * ToString lists all six values.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;


using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;



namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
	[DataContract(Name = "CrackedDieInspection", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
	public class CrackedDieInspection : NonServerObjectBase
	{
    #region Fields !!! All fields of this class are given by attribute information of schema file !!!

		[DataMember]
		public Boolean Enabled { get; set; }

		[DataMember]
		public Int32 MeasurementsPerMeasureCycle { get; set; }

		/// <summary>
		/// EnableStartMeasurement and EnableStopStation are kept apart from StartMeasurementCycle
		/// and StopStationAfter. This class does not tie a number to its flag, so a number is
		/// stored and serialized even while its flag is false.
		/// </summary>
		[DataMember]
		public Boolean EnableStartMeasurement { get; set; }

		[DataMember]
		public Int32 StartMeasurementCycle { get; set; }

		[DataMember]
		public Boolean EnableStopStation { get; set; }

		[DataMember]
		public Int32 StopStationAfter { get; set; }

		#endregion	// member variables
	
		#region Methods
	
		public override String
		ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The fields are appended in declaration order; if a step throws, the exception is
			// discarded and the text built so far is returned.
			try
			{
				sb.AppendFormatSafe("{0}, ", base.ToString());
				sb.AppendFormatSafe("Enabled: {0}, ", this.Enabled);
				sb.AppendFormatSafe("MeasurementsPerMeasureCycle: {0}, ", this.MeasurementsPerMeasureCycle);
				sb.AppendFormatSafe("EnableStartMeasurement: {0}, ", this.EnableStartMeasurement);
				sb.AppendFormatSafe("StartMeasurementCycle: {0}, ", this.StartMeasurementCycle);
				sb.AppendFormatSafe("EnableStopStation: {0}, ", this.EnableStopStation);
				sb.AppendFormatSafe("StopStationAfter: {0}, ", this.StopStationAfter);
			}
			catch
			{
			}
			return sb.ToString();
		}

        #endregion	//	Methods

	}
}
