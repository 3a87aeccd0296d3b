using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// A object of complex type data used in interlocking events
	/// </summary>
	public class ComponentTypeData
	{
		/// <summary>
		/// Component Id
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// Component Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Component PackForm
		/// </summary>
		public string PackForm { get; set; }

		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			Id,
			Name,
			PackForm
		};

		/// <summary>
		/// Constructor with subscription data
		/// </summary>
		/// <param name="componentType">Subscription data</param>
		public ComponentTypeData(ComponentType componentType)
		{
			// The source must not be null; each field is copied as is.
			Id = componentType.Id;
			Name = componentType.Name;
			PackForm = componentType.PackForm;
		}
	}
}
