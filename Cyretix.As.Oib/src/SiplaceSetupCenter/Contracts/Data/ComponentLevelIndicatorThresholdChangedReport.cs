/*
 * Wraps one ComponentLevelIndicatorThresholdData as a report message; the class and its only
 * member are marked obsolete, so using them in code draws compiler warnings.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Data struct for the ComponentLevelIndicatorThresholdChangedReport (SiplaceSetupCenter >= 8.1)
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  [Obsolete("Please use the ConfigurationChangedReport for SetupCenter >= 8.1")]
  public class ComponentLevelIndicatorThresholdChangedReport
  {
    [DataMember, Obsolete]
    public ComponentLevelIndicatorThresholdData ComponentLevelIndicatorThresholdData { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      try
      {
        // If formatting throws, the empty catch swallows it and ToString returns whatever text was
        // appended before the failure.
        sb.AppendFormatSafe("ComponentLevelIndicatorThresholdData: '{0}', ", this.ComponentLevelIndicatorThresholdData);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
