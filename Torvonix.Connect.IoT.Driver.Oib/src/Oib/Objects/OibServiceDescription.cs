/*
 * Copies a configuration-manager service description into the driver's own description type. Each
 * metadata endpoint is turned into its string form, and the configured factory layout element is
 * rebuilt as a new Isa95Node whose enum object types are stored as integers. Every property keeps
 * a public setter, so callers can change the copy after construction without touching the source.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Objects
{
	/// <summary>
	/// The OIB service description class
	/// </summary>
	public class OibServiceDescription : IOibServiceDescription
	{
		#region Properties

		public string ServiceName { get; set; }

		public string ServiceVersion { get; set; }

		public string Product { get; set; }

		public string Description { get; set; }

		/// <summary>
		/// This is initialised here so the list is empty rather than null when the source has no
		/// metadata endpoints, because the constructor only appends to it.
		/// </summary>
		public List<string> MetadataEndpoints { get; set; } = new List<string>();

		public bool GlobalService { get; set; }

		public string HealthCheckEndpoint { get; set; }

		public IIsa95Node ConfiguredFactoryLayoutElement { get; set; }

		public string ComputerName { get; set; }

		#endregion

		public OibServiceDescription(ServiceDescription service)
		{
			this.ServiceName = service.ServiceName;
			this.ServiceVersion = service.ServiceVersion;
			this.Product = service.Product;
			this.Description = service.Description;
			// A null source endpoint collection is skipped, which leaves the list empty.
			if (service.MetadataEndpoints != null)
			{
				foreach (var metadataEndpoint in service.MetadataEndpoints)
				{
					MetadataEndpoints.Add(metadataEndpoint.ToString());
				}
			}
			this.GlobalService = service.GlobalService;
			this.HealthCheckEndpoint = service.HealthCheckEndpoint;
			// The source's ConfiguredFactoryLayoutElement is read without a null check, so it must
			// be present. The integer casts keep the enum's numeric values.
			this.ConfiguredFactoryLayoutElement = new Isa95Node()
			{
				Name = service.ConfiguredFactoryLayoutElement.Name,
				Path = service.ConfiguredFactoryLayoutElement.Path,
				Comment = service.ConfiguredFactoryLayoutElement.Comment,
				Description = service.ConfiguredFactoryLayoutElement.Comment,
				ObjectType = (int)service.ConfiguredFactoryLayoutElement.ObjectType,
				ObjectTypeBase = (int)service.ConfiguredFactoryLayoutElement.ObjectTypeBase,
				OID = service.ConfiguredFactoryLayoutElement.OID,
				ParentOID = service.ConfiguredFactoryLayoutElement.ParentOID
			};
			this.ComputerName = service.ComputerName;
		}
	}
}
