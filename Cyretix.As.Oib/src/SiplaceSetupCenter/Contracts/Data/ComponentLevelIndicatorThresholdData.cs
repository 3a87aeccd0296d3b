/*
 * Groups the threshold entries for one machine station, identified by machine id, station path,
 * station type and line path, and formats them for logging.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct for the new component level indicator threshold wizard settings
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class ComponentLevelIndicatorThresholdData
  {
    [DataMember]
    public string MachineId { get; set; }
    [DataMember]
    public string StationPath { get; set; }
    [DataMember]
    public string StationType { get; set; }
    [DataMember]
    public string LinePath { get; set; }
    /// <summary>
    /// With no Name or Order set, all five members are serialized alphabetically by property name.
    /// </summary>
    [DataMember]
    public List<ComponentLevelIndicatorThreshold> ComponentLevelIndicatorThresholds { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        sb.AppendFormatSafe("MachineId: '{0}', ", MachineId);
        sb.AppendFormatSafe(" StationPath: '{0}', ", StationPath);
        sb.AppendFormatSafe(" StationType: '{0}', ", StationType);
        sb.AppendFormatSafe(" LinePath: '{0}', ", LinePath);
        // The list goes through the Log extension rather than ToString; should that call throw,
        // the catch drops it and the result ends after LinePath.
        sb.AppendFormatSafe(" ComponentLevelIndicatorThresholds: '{0}', ", ComponentLevelIndicatorThresholds.Log());
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
