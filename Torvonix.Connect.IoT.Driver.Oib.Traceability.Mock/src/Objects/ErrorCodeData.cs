using System.Collections.Generic;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// A object of complex type data used in interlocking events
	/// </summary>
	public class ErrorCodeData
	{
		/// <summary>
		/// Error level of this object
		/// </summary>
		public string ErrorLevel { get; set; }

		/// <summary>
		/// A list of error reasons
		/// </summary>
		public List<ReasonsData> ErrorReasons { get; set; }

		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			ErrorLevel,
			ErrorReasons
		};

		/// <summary>
		/// Constructor with subscription data
		/// </summary>
		/// <param name="errorCode">Subscription data</param>
		public ErrorCodeData(ErrorStruct errorCode)
		{
			ErrorLevel = errorCode.ErrorLevel;
			// ErrorReasons is never left null; a null or empty source array gives an empty list.
			ErrorReasons = new List<ReasonsData>();
			if (errorCode.ErrorReasons != null && errorCode.ErrorReasons.Length != 0)
			{
				// Each ReasonStruct is turned into ReasonsData through its single-argument
				// constructor.
				ErrorReasons = TraceabilityUtilities.LoadTraceabilityData<ReasonsData, ReasonStruct>(errorCode.ErrorReasons);
			}
		}
	}
}
