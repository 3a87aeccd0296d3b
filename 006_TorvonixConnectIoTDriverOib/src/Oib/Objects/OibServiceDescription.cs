/*
 * Copies a configuration manager service description into the driver's own IOibServiceDescription
 * shape. The metadata endpoint URIs become strings, and the configured factory layout element
 * becomes a new Isa95Node whose enum type fields are stored as integers. Everything is read once
 * in the constructor, so later changes to the source object's properties do not reach this copy.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Objects
{
    public class OibServiceDescription : IOibServiceDescription
    {
        public OibServiceDescription(ServiceDescription service)
        {
            ServiceName = service.ServiceName;
            ServiceVersion = service.ServiceVersion;
            Product = service.Product;
            Description = service.Description;
            // A null MetadataEndpoints leaves the list empty instead of throwing. The list already
            // exists at this point because the property initializer runs before the constructor
            // body.
            if (!(service.MetadataEndpoints is null))
            {
                foreach (var uri in service.MetadataEndpoints)
                {
                    MetadataEndpoints.Add(uri.ToString());
                }
            }

            GlobalService = service.GlobalService;
            HealthCheckEndpoint = service.HealthCheckEndpoint;
            // service.ConfiguredFactoryLayoutElement is read with no null check, so it must be
            // non-null or construction fails with a NullReferenceException.
            ConfiguredFactoryLayoutElement = new Isa95Node
            {
                Name = service.ConfiguredFactoryLayoutElement.Name,
                Path = service.ConfiguredFactoryLayoutElement.Path,
                Comment = service.ConfiguredFactoryLayoutElement.Comment,
                Description = service.ConfiguredFactoryLayoutElement.Comment,
                ObjectType = (int)service.ConfiguredFactoryLayoutElement.ObjectType,
                ObjectTypeBase = (int)service.ConfiguredFactoryLayoutElement.ObjectTypeBase,
                OID = service.ConfiguredFactoryLayoutElement.OID,
                ParentOID = service.ConfiguredFactoryLayoutElement.ParentOID,
            };
            ComputerName = service.ComputerName;
        }

        public string ServiceName { get; set; }
        public string ServiceVersion { get; set; }
        public string Product { get; set; }
        public string Description { get; set; }
        public bool GlobalService { get; set; }
        public string HealthCheckEndpoint { get; set; }
        public IIsa95Node ConfiguredFactoryLayoutElement { get; set; }
        public string ComputerName { get; set; }
        public List<string> MetadataEndpoints { get; set; } = new List<string>();
    }
}
