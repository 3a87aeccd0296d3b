/*
 * Describes one registered service as a mutable property bag: its name and version, endpoints, the
 * factory element it is tied to, and its flags. ComputerName derives a host name from the
 * endpoints, Clone copies the instance, and ToDataContract hands the conversion to ServiceLocator.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects {
  public class ServiceDescription {
    public string ServiceName { get; set; }
    public string ServiceVersion {get; set;}
    /// <summary>
    /// This defaults to an empty list, so ComputerName and Clone work on a fresh instance.
    /// </summary>
    public List<Uri> MetadataEndpoints { get; set;} = new List<Uri>();
    public int? Version { get; set;} = 0;
    public int? ID { get; set; }
    public string EquipmentConnectorEndpoint { get; set; }
    public int FactoryElementId { get; set; }
    public string Product { get; set; }
    public string Description { get; set; }
    public bool OIBInternalService { get; set;}
    public bool Grouped { get; set; }
    public bool GlobalService { get; set;}
    public string HealthCheckEndpoint { get;set;}
    public int OrderIndex { get; set; }
    public Isa95Base ConfiguredFactoryLayoutElement { get; set; }
    public bool DeactivateHealthCheck { get; set; }
    public string ComputerName {
      get {
        try {
          // Just try to use the "first" one of the prefered MetadataEndpoints, otherwise use the HealthCheckEndpoint
          if(MetadataEndpoints != null && MetadataEndpoints.Count > 0) {
            return(MetadataEndpoints[0].Host);
          }
          else if(!string.IsNullOrEmpty(HealthCheckEndpoint)){
            // The Uri constructor throws on a relative or malformed string, and the catch below
            // turns that into "Unknown".
            var uri = new Uri(HealthCheckEndpoint);
            return(uri.Host);
          }
        }
        catch {
          // ignore since we don't want to fail!
        }
        return ("Unknown");
      }
    }

    #region ToString() override
    /// Output some key information about this instance for debugging purposes.
    /// </summary>
    /// <returns>A string with key instance information.</returns>
    public override string ToString() {
      var builder = new System.Text.StringBuilder();
      try {
        // Version and DeactivateHealthCheck are not printed. Any exception is swallowed, which
        // returns only the text appended up to that point.
        builder.AppendFormatSafe(" ServiceName: '{0}',", ServiceName);
        builder.AppendFormatSafe(" ServiceVersion: '{0}',", ServiceVersion);
        builder.AppendFormatSafe(" ID: '{0}',", ID);
        builder.AppendFormatSafe(" ConfiguredFactoryLayoutElement: '{0}',", ConfiguredFactoryLayoutElement);
        builder.AppendFormatSafe(" FactoryElementId: '{0}',", FactoryElementId);
        builder.AppendFormatSafe(" Product: '{0}',", Product);
        builder.AppendFormatSafe(" Description: '{0}',", Description);
        builder.AppendFormatSafe(" EquipmentConnectorEndpoint: '{0}',", EquipmentConnectorEndpoint);
        builder.AppendFormatSafe(" OIBInternalService: '{0}'", OIBInternalService);
        builder.AppendFormatSafe(" Grouped: '{0}'", Grouped);
        builder.AppendFormatSafe(" GlobalService: '{0}'", GlobalService);
        builder.AppendFormatSafe(" HealthCheckEndpoint: '{0}'", HealthCheckEndpoint);
        builder.AppendFormatSafe(" OrderIndex: '{0}'", OrderIndex);
        builder.AppendFormatSafe(" MetadataEndpoints: '{0}'", MetadataEndpoints.Log());
      }
      catch {
      }
      return(builder.ToString());
    }
    #endregion

    /// <summary>
    /// MetadataEndpoints must not be null here, because the List&lt;Uri&gt; copy constructor throws
    /// ArgumentNullException on null.
    /// </summary>
    public ServiceDescription Clone() {
      // MetadataEndpoints is copied into a new list, but ConfiguredFactoryLayoutElement is shared
      // with the original. Version and DeactivateHealthCheck are copied as well.
      return(new ServiceDescription { ServiceName = ServiceName, ServiceVersion = ServiceVersion, ID = ID, ConfiguredFactoryLayoutElement = ConfiguredFactoryLayoutElement, FactoryElementId=FactoryElementId, Product = Product, Description = Description, EquipmentConnectorEndpoint = EquipmentConnectorEndpoint, OIBInternalService = OIBInternalService, Grouped = Grouped, GlobalService = GlobalService, HealthCheckEndpoint = HealthCheckEndpoint, OrderIndex=OrderIndex, MetadataEndpoints = new List<Uri>(MetadataEndpoints), Version = Version, DeactivateHealthCheck = DeactivateHealthCheck});
    }

    public Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToDataContract() {
      // The mapping to the ServiceLocator data contract is done entirely by
      // ServiceLocator.ToDCServiceDescription.
      return(ServiceLocator.ToDCServiceDescription(this));
    }
  }
}
