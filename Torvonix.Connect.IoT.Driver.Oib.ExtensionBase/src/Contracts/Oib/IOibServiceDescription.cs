/*
 * Settable record of a service: name, version, product, description, metadata endpoints, a global
 * flag, a health-check endpoint, the IIsa95Node it is configured on and the computer name.
 */
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    public interface IOibServiceDescription
    {
        string ServiceName { get; set; }
        string ServiceVersion { get; set; }
        string Product { get; set; }
        string Description { get; set; }
        List<string> MetadataEndpoints { get; set; }
        bool GlobalService { get; set; }
        string HealthCheckEndpoint { get; set; }
        IIsa95Node ConfiguredFactoryLayoutElement { get; set; }
        string ComputerName { get; set; }
    }
}
