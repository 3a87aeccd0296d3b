/*
 * Extends a FeederLocation with a maintenance result state and a reason text.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
  /// <summary>
  /// Info about the feeder maintenance
  /// </summary>
  [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
  public class FeederMaintenanceStatusInfo : FeederLocation
  {
    [DataMember]
    public string Reason { get; set; }

    [DataMember]
    public int ResultState { get; set; }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();

      try
      {
        // The inherited location fields come first, then ResultState and Reason, matching the
        // serialized order in which base class members precede derived ones.
        sb.Append(base.ToString());
        sb.AppendFormatSafe(", ResultState: '{0}', ", ResultState);
        sb.AppendFormatSafe(", Reason: '{0}', ", Reason);
      }
      catch (Exception)
      {
      }
      return sb.ToString();
    }
  }
}
