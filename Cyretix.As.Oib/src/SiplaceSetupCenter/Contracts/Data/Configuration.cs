/*
 * Describes a host's configuration: host name and addresses, product and adapter versions, line
 * configurations, optional docking station, online verification and active scanner settings, and
 * whether the stock location service is active. ToString gathers them into one log line.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct for the machine configuration, with the hostname and a list of lineConfigurations
  /// </summary>
  [DataContract(Name = "Configuration", Namespace = Constants.NamespaceUriData)]
  public class Configuration
  {
    /// <summary>
    /// Members without Order are written first in alphabetical order of wire name, then Order 1
    /// through 4 follow, each group sorted alphabetically; adding a member with a higher Order
    /// keeps the existing sequence.
    /// </summary>
    [DataMember(Name = "DockingStationConfiguration", IsRequired = false)]
    public DockingStationConfiguration DockingStationConfiguration { get; set; }

    /// <summary>
    /// HostName and LineConfigurations are IsRequired, so deserializing a message that lacks either
    /// throws a SerializationException.
    /// </summary>
    [DataMember(Name = "HostName", IsRequired = true)]
    public string HostName { get; set; }

    [DataMember(Name = "LineConfigurations", IsRequired = true)]
    public List<LineConfiguration> LineConfigurations { get; set; }

    [DataMember(Name = "OnlineVerificationConfiguration", IsRequired = false, Order = 1)]
    public OnlineVerificationConfiguration OnlineVerificationConfiguration { get; set; }

    [DataMember(Name = "ProductVersion", IsRequired = false, Order = 1)]
    public string ProductVersion { get; set; }

    [DataMember(Order = 2)]
    public string AdapterVersion { get; set; }

    [DataMember(Order = 3)]
    public bool StockLocationServiceActive { get; set; }

    [DataMember(Order = 4)]
    public List<string> HostIpAddresses { get; set; }

    [DataMember(Order = 4)]
    public List<ActiveScannerConfiguration> ActiveScannerConfigurations { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("HostName: '{0}', ", HostName);
        sb.AppendFormatSafe(" ProductVersion: '{0}', ", ProductVersion);
        sb.AppendFormatSafe(" AdapterVersion: '{0}', ", AdapterVersion);
        // string.Join throws on a null HostIpAddresses list; the catch then ends the output here,
        // leaving out the five members below.
        sb.AppendFormatSafe(" HostIpAddresses: {0}, ", string.Join(", ", HostIpAddresses));
        sb.AppendFormatSafe(" ActiveScannerConfigurations: {0}, ", ActiveScannerConfigurations.Log());
        sb.AppendFormatSafe(" StockLocationServiceActive: '{0}', ", StockLocationServiceActive);
        sb.AppendFormatSafe(" OnlineVerificationConfiguration: '{0}', ", this.OnlineVerificationConfiguration);
        sb.AppendFormatSafe(" DockingStationConfiguration: '{0}', ", this.DockingStationConfiguration);
        sb.AppendFormatSafe(" LineConfigurations: '{0}', ", LineConfigurations.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
