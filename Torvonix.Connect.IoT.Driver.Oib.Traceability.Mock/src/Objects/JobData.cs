using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// A object of complex type data used in interlocking events
	/// </summary>
	public class JobData
	{
		/// <summary>
		/// Name of the board
		/// </summary>
		public string BoardName { get; set; }

		/// <summary>
		/// Side of the board
		/// </summary>
		public string BoardSide { get; set; }

		/// <summary>
		/// Order ID
		/// </summary>
		public string OrderID { get; set; }

		/// <summary>
		/// Recipe
		/// </summary>
		public string Recipe { get; set; }

		/// <summary>
		/// Setup
		/// </summary>
		public string Setup { get; set; }

		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			BoardName,
			BoardSide,
			OrderID,
			Recipe,
			Setup
		};

		/// <summary>
		/// Constructor with subscription data
		/// </summary>
		/// <param name="job">Subscription data</param>
		public JobData(Job job)
		{
			// The source must not be null; the five string fields are copied unchanged.
			BoardName = job.BoardName;
			BoardSide = job.BoardSide;
			OrderID = job.OrderID;
			Recipe = job.Recipe;
			Setup = job.Setup;
		}
	}
}
