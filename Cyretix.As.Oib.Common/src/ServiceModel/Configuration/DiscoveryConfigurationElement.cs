using System.Configuration;

namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
  /// <summary>
  /// One discovery entry. ServiceConfiguration is its key in DiscoveryConfigurationCollection, and
  /// the value "*" makes the entry answer lookups for every name.
  /// </summary>
  public class DiscoveryConfigurationElement : ConfigurationElement
  {
    /// <summary>
    /// Configuration in web.config whose service states must be configured using default configuration
    /// Example: if 'default' then the service states in the web.config
    /// <oib>
    ///  <services>
    ///   <test-historian service-enabled="false" />
    ///  </services>
    /// </oib>
    /// are satisfied using the discovery configuration elements that reference 'default' as the value of "serviceConfigurationName"
    /// </summary>
    [ConfigurationProperty("serviceConfigurationName", DefaultValue = "", IsRequired = true)]
    public string ServiceConfiguration
    {
      get
      {
        // Required key; if the attribute is missing, loading fails, and the empty default only
        // applies to elements created in code.
        return (string)this["serviceConfigurationName"];
      }
      set
      {
        this["serviceConfigurationName"] = value;
      }
    }
    /// <summary>
    /// Value of ASMs service attribute: ssi:servicename
    /// Note: registration of a service MUST include ASMs service attrs
    /// </summary>
    [ConfigurationProperty("serviceName", DefaultValue = "", IsRequired = true)]
    public string ServiceName
    {
      get
      {
        // Required; if the attribute is missing from the element, loading fails.
        return (string)this["serviceName"];
      }
      set
      {
        this["serviceName"] = value;
      }
    }

    /// <summary>
    /// Value of ASMs service attribute:ssi:serviceversion
    /// Note: registration of a service MUST include ASMs service attrs
    /// </summary>
    [ConfigurationProperty("serviceVersion", DefaultValue = "", IsRequired = true)]
    public string ServiceVersion
    {
      get
      {
        // Required; if the attribute is missing from the element, loading fails.
        return (string)this["serviceVersion"];
      }
      set
      {
        this["serviceVersion"] = value;
      }
    }
    /// <summary>
    /// Value of ASMs service attribute:ssi:product
    /// Note: registration of a service MUST include ASMs service attrs
    /// </summary>
    [ConfigurationProperty("product", DefaultValue = "", IsRequired = true)]
    public string Product
    {
      get
      {
        // Required; if the attribute is missing from the element, loading fails.
        return (string)this["product"];
      }
      set
      {
        this["product"] = value;
      }
    }

    /// <summary>
    /// Value of ASMs service attribute:ssi:description
    /// Note: registration of a service MUST include ASMs service attrs
    /// </summary>
    [ConfigurationProperty("description", DefaultValue = "V1.0", IsRequired = true)]
    public string Description
    {
      get
      {
        // Required, so the "V1.0" default only applies to elements created in code.
        return (string)this["description"];
      }
      set
      {
        this["description"] = value;
      }
    }

    /// <summary>
    /// Required bool; the file must state it, and the string default "false" only applies to
    /// elements created in code.
    /// </summary>
    [ConfigurationProperty("grouped", DefaultValue = "false", IsRequired = true)]
    public bool Grouped
    {
      get
      {
        return (bool)this["grouped"];
      }
      set
      {
        this["grouped"] = value;
      }
    }

    /// <summary>
    /// Optional; reads as empty when absent. The all-lowercase attribute name must match the file
    /// exactly, because configuration attribute names are case-sensitive.
    /// </summary>
    [ConfigurationProperty("equipmentconnectorendpoint", DefaultValue = "", IsRequired = false)]
    public string EquipmentConnectorEndpoint
    {
      get
      {
        return (string)this["equipmentconnectorendpoint"];
      }
      set
      {
        this["equipmentconnectorendpoint"] = value;
      }
    }

    /// <summary>
    /// Optional and false when absent; the lowercase attribute name must match the file exactly.
    /// </summary>
    [ConfigurationProperty("implementsiequipmentconnector", DefaultValue = "false", IsRequired = false)]
    public bool ImplementsIEquipmentConnector
    {
      get
      {
        return (bool)this["implementsiequipmentconnector"];
      }
      set
      {
        this["implementsiequipmentconnector"] = value;
      }
    }

    /// <summary>
    /// Optional and false when absent; the lowercase attribute name must match the file exactly.
    /// </summary>
    [ConfigurationProperty("oibinternalservice", DefaultValue = "false", IsRequired = false)]
    public bool OIBInternalService
    {
      get
      {
        return (bool)this["oibinternalservice"];
      }
      set
      {
        this["oibinternalservice"] = value;
      }
    }

    /// <summary>
    /// Optional and false when absent; the lowercase attribute name must match the file exactly.
    /// </summary>
    [ConfigurationProperty("globalservice", DefaultValue = "false", IsRequired = false)]
    public bool GlobalService
    {
      get
      {
        return (bool)this["globalservice"];
      }
      set
      {
        this["globalservice"] = value;
      }
    }

    /// <summary>
    /// Unlike the lowercase names above, this attribute name is camelCase; the file must use the
    /// same case.
    /// </summary>
    [ConfigurationProperty("healthCheckEndpoint", DefaultValue = "", IsRequired = false)]
    public string HealthCheckEndpoint
    {
      get
      {
        return (string)this["healthCheckEndpoint"];
      }
      set
      {
        this["healthCheckEndpoint"] = value;
      }
    }

    /// <summary>
    /// The only default here given as a typed int rather than a string; it reads as 0 when absent.
    /// </summary>
    [ConfigurationProperty("orderIndex", DefaultValue = 0, IsRequired = false)]
    public int OrderIndex
    {
      get
      {
        return (int)this["orderIndex"];
      }
      set
      {
        this["orderIndex"] = value;
      }
    }

    /// <summary>
    /// Optional and false when absent; the camelCase attribute name must match the file exactly.
    /// </summary>
    [ConfigurationProperty("deactivateHealthCheck", DefaultValue = "false", IsRequired = false)]
    public bool DeactivateHealthCheck
    {
      get
      {
        return (bool)this["deactivateHealthCheck"];
      }
      set
      {
        this["deactivateHealthCheck"] = value;
      }
    }
  }
}
