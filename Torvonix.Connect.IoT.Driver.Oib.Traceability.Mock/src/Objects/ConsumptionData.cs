using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// Component consumption data
	/// </summary>
	public class ConsumptionData
	{
		/// <summary>
		/// Component access total
		/// </summary>
		public short AccessTotal { get; set; }
		/// <summary>
		/// Packaging UID
		/// </summary>
		public string PackagingUID { get; set; }
		/// <summary>
		/// reject ident
		/// </summary>
		public short RejectIdent { get; set; }
		/// <summary>
		/// reject vacuum
		/// </summary>
		public short RejectVacuum { get; set; }
		/// <summary>
		/// track empty
		/// </summary>
		public short TrackEmpty { get; set; }
		/// <summary>
		/// Component Id
		/// </summary>
		public string DmyId { get; set; }

		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			AccessTotal,
			PackagingUID,
			RejectIdent,
			RejectVacuum,
			TrackEmpty,
			DmyId
		};
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="consumption">Component data</param>
		public ConsumptionData(Consumption consumption)
		{
			// The short counters and the string identifiers are copied one to one; the constructor
			// dereferences consumption, so it must not be null.
			AccessTotal = consumption.AccessTotal;
			PackagingUID = consumption.PackagingUID;
			RejectIdent = consumption.RejectIdent;
			RejectVacuum = consumption.RejectVacuum;
			TrackEmpty = consumption.TrackEmpty;
			DmyId = consumption.DmyId;
		}
	}
}
