using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Service;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Helper;
using Cyretix.As.Oib.ServiceLocator.Contracts.Data;
using Cyretix.As.Oib.ServiceLocator.Contracts.Service;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects
{
	/// <summary>
	///     This class describes a service (client side)
	/// </summary>
	public class ServiceDescription
	{
		/// <summary>
		///     Default constructor
		/// </summary>
		public ServiceDescription()
		{
		}

		/// <summary>
		///     Constructor from data contract class.
		/// </summary>
		/// <param name="dcDescription"></param>
		internal ServiceDescription(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
		{
			Version = dcDescription.Version;
			ServiceVersion = dcDescription.ServiceVersion;
			ServiceName = dcDescription.ServiceName;
			Product = dcDescription.Product;
			OrderIndex = dcDescription.OrderIndex;
			OIBInternalService = dcDescription.OIBInternalService;
			ID = dcDescription.ID;
			HealthCheckEndpoint = dcDescription.HealthCheckEndpoint;
			Grouped = dcDescription.Grouped;
			FactoryElementId = dcDescription.FactoryElementId;
			EquipmentConnectorEndpoint = dcDescription.EquipmentConnectorEndpoint;
			Description = dcDescription.Description;
			GlobalService = dcDescription.GlobalService;
			// The endpoint list is shared with the data contract, not copied.
			MetadataEndpoints = dcDescription.MetadataEndpoints;
			DeactivateHealthCheck = dcDescription.DeactivateHealthCheck;
		}

		/// <summary>
		///     Version of the stored service entry.
		/// </summary>
		public int? Version { get; set; } = 0;

		/// <summary>
		///     The service name that has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public string ServiceName { get; set; }

		/// <summary>
		///     The service version that has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public string ServiceVersion { get; set; }

		/// <summary>
		///     The product that has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public string Product { get; set; }

		/// <summary>
		///     The description has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		///     The grouped that has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public bool Grouped { get; set; }

		/// <summary>
		///     The unique ID of the service that has been specified.
		/// </summary>
		public int? ID { get; set; }

		/// <summary>
		///     The equipment connector endpoint that has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public string EquipmentConnectorEndpoint { get; set; }

		/// <summary>
		///     The factory element Id has been passed to the <see cref="IServiceLocator.RegisterService" /> method.
		/// </summary>
		public int FactoryElementId { get; set; }

		/// <summary>
		///     Whether is a OIB internal service as  stored in the service locator.
		/// </summary>
		public bool OIBInternalService { get; set; }

		/// <summary>
		///     Whether is a OIB globalservice as  stored in the service locator.
		/// </summary>
		public bool GlobalService { get; set; }

		/// <summary>
		///     The health check endpoint that has been specified when registering the service.
		/// </summary>
		public string HealthCheckEndpoint { get; set; }

		/// <summary>
		///     Order index
		/// </summary>
		public int OrderIndex { get; set; }

		/// <summary>
		///     Contains the list of all configured metadata endpoint.
		/// </summary>
		public List<Uri> MetadataEndpoints { get; set; } = new List<Uri>();

		/// <summary>
		///     Maps service with factory layout instance
		/// </summary>
		public Isa95Base ConfiguredFactoryLayoutElement { get; set; }

		/// <summary>
		///     Overall health check avtive/deactive status
		/// </summary>
		public bool DeactivateHealthCheck { get; set; }

		/// <summary>
		///     The machine name is derived either from the first metadata endpoint or from the health check endpoint.
		///     If neither of these values exist it will return the string 'Unknown'.
		/// </summary>
		public string ComputerName
		{
			// Prefers the host of the first metadata endpoint, then the health check endpoint's
			// host. A malformed health check URI throws, and that is caught so "Unknown" comes
			// back instead.
			get
			{
				try
				{
					// A null or empty list moves on to the health check endpoint.
					if (null != MetadataEndpoints && 0 < MetadataEndpoints.Count)
						return MetadataEndpoints[0].Host;

					if (!string.IsNullOrEmpty(HealthCheckEndpoint))
					{
						var uri = new Uri(HealthCheckEndpoint);
						return uri.Host;
					}
				}
				catch
				{
					//ignore
				}
				return "Unknown";
			}
		}

		public override string ToString()
		{
			var result = new StringBuilder();
			try
			{
				result.AppendFormatSafe(" ServiceName: '{0}',", ServiceName);
				result.AppendFormatSafe(" ServiceVersion: '{0}',", ServiceVersion);
				result.AppendFormatSafe(" ID: '{0}',", ID);
				result.AppendFormatSafe(" ConfiguredFactoryLayoutElement: '{0}',", ConfiguredFactoryLayoutElement);
				result.AppendFormatSafe(" FactoryElementId: '{0}',", FactoryElementId);
				result.AppendFormatSafe(" Product: '{0}',", Product);
				result.AppendFormatSafe(" Description: '{0}',", Description);
				result.AppendFormatSafe(" EquipmentConnectorEndpoint: '{0}',", EquipmentConnectorEndpoint);
				result.AppendFormatSafe(" OIBInternalService: '{0}'", OIBInternalService);
				result.AppendFormatSafe(" Grouped: '{0}'", Grouped);
				result.AppendFormatSafe(" GlobalService: '{0}'", GlobalService);
				result.AppendFormatSafe(" HealthCheckEndpoint: '{0}'", HealthCheckEndpoint);
				result.AppendFormatSafe(" OrderIndex: '{0}'", OrderIndex);
				// A null MetadataEndpoints can throw here; the catch keeps the text built so far.
				result.AppendFormatSafe(" MetadataEndpoints: '{0}'", MetadataEndpoints.Log());
			}
			catch
			{
				// ignored
			}
			return result.ToString();
		}

		/// <summary>
		///     Creates a new <see cref="ServiceDescription" /> instance with the same content.
		/// </summary>
		/// <returns>A new constructed instance.</returns>
		public ServiceDescription Clone()
		{
			// The endpoint list is copied, but the layout element reference is shared. Version and
			// DeactivateHealthCheck are copied as well.
			return new ServiceDescription
			{
				ServiceName = ServiceName,
				ServiceVersion = ServiceVersion,
				ID = ID,
				ConfiguredFactoryLayoutElement = ConfiguredFactoryLayoutElement,
				FactoryElementId = FactoryElementId,
				Product = Product,
				Description = Description,
				EquipmentConnectorEndpoint = EquipmentConnectorEndpoint,
				OIBInternalService = OIBInternalService,
				Grouped = Grouped,
				GlobalService = GlobalService,
				HealthCheckEndpoint = HealthCheckEndpoint,
				OrderIndex = OrderIndex,
				MetadataEndpoints = new List<Uri>(MetadataEndpoints),
				Version = Version,
				DeactivateHealthCheck = DeactivateHealthCheck
			};
		}

		/// <summary>
		/// Conversion is delegated to ServiceLocator.ToDCServiceDescription.
		/// </summary>
		public Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToDataContract()
		{
			return ServiceLocator.ToDCServiceDescription(this);
		}

		/// <summary>
		///     Copies all content from the datacontract instance into the client instance.
		/// </summary>
		/// <param name="dcDescription">The datacontract of a serviceDescription with content to copy from on client side.</param>
		internal void UpdateFromService(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription dcDescription)
		{
			Version = dcDescription.Version;
			ServiceVersion = dcDescription.ServiceVersion;
			ServiceName = dcDescription.ServiceName;
			Product = dcDescription.Product;
			OrderIndex = dcDescription.OrderIndex;
			OIBInternalService = dcDescription.OIBInternalService;
			ID = dcDescription.ID;
			HealthCheckEndpoint = dcDescription.HealthCheckEndpoint;
			Grouped = dcDescription.Grouped;
			FactoryElementId = dcDescription.FactoryElementId;
			EquipmentConnectorEndpoint = dcDescription.EquipmentConnectorEndpoint;
			Description = dcDescription.Description;
			GlobalService = dcDescription.GlobalService;
			// Takes the contract's list reference as it is, which may be null.
			MetadataEndpoints = dcDescription.MetadataEndpoints;
			DeactivateHealthCheck = dcDescription.DeactivateHealthCheck;
		}
	}
}
